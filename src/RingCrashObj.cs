using UnityEngine;

/// <summary>
/// Scrolls left with the world and removes itself after 2.5 seconds.
/// </summary>
public class RingCrashObj : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 2.5f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.position = new Vector3(this.transform.position.x - 10.8f * Time.deltaTime, this.transform.position.y, 0);
    }
}
