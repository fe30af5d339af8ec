using UnityEngine;

/// <summary>
/// Short floating marker shown when a life is lost; it rises and grows for 0.3 seconds.
/// </summary>
public class LifeMinus : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(Vector2.up * 5.8f * Time.deltaTime);
        this.transform.localScale = this.transform.localScale + new Vector3(0.01f, 0.01f, 0);
    }
}
