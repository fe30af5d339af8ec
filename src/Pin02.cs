using UnityEngine;

/// <summary>
/// Static hazard that only scrolls left at the shared world speed.
/// </summary>
public class Pin02 : MonoBehaviour
{

    private int control_counter;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        this.transform.position = new Vector3(this.transform.position.x - 10.8f * Time.deltaTime, this.transform.position.y, this.transform.position.z);


    }
}
