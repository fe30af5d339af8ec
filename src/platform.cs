using UnityEngine;

/// <summary>
/// Platform that scrolls left at the shared world speed of 10.8 units per second.
/// </summary>
public class platform : MonoBehaviour
{
    public SpriteRenderer B_Renderer;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(Vector2.left * 10.8f * Time.deltaTime);

        

    }
}
