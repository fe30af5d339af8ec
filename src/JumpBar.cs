using UnityEngine;



/// <summary>
/// Spring pad that scrolls left at the shared world speed and pulses its height on a 20-frame
/// cycle.
/// </summary>
public class JumpBar : MonoBehaviour
{
    private int control_counter;

    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 3);

    }

    // Update is called once per frame
    void Update()
    {

        // Frames 0-9 shrink y by 0.02 each, frames 10-19 grow it by 0.02, so the height returns to
        // its start each cycle.
        if(control_counter < 10)
        {
            this.transform.localScale = this.transform.localScale + new Vector3(0, -0.02f, 0);
        } else
        {
            this.transform.localScale = this.transform.localScale + new Vector3(0, 0.02f, 0);
        }
        

        this.transform.position = new Vector3(this.transform.position.x - 10.8f * Time.deltaTime, this.transform.position.y, 0);

        control_counter++;
        if (control_counter == 20)
        {
            control_counter = 0;
        }

     }



}
