using UnityEngine;

/// <summary>
/// Warp entry marker that scrolls with the world and is removed after 2 seconds.
/// </summary>
public class WarfIn : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 2.0f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(Vector2.left * 10.8f * Time.deltaTime);
    }
}
