using UnityEngine;

/// <summary>
/// Pop-up effect that grows for its first 6 frames and disappears after 0.5 seconds.
/// </summary>
public class GreatShow : MonoBehaviour
{
    public int control_frame;
    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        control_frame++;
        // Growth stops after six steps, adding 0.6 to each axis in total.
        if (control_frame < 7)
        {
            this.gameObject.transform.localScale = this.gameObject.transform.localScale + new Vector3(0.1f, 0.1f, 0);
        }


    }
}
