using UnityEngine;

public class E_Saw01 : MonoBehaviour {
    int control_counter = 0;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0,0,5);
        // Frames 0 to 19 move down 0.05 each, for a drop of 1.0. Frames 20 to 40 move up 0.05
        // each, for a rise of 1.05.
        if(control_counter < 20 ) {
            transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y-0.05f, 0);
        } else {
            transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y+0.05f, 0);            
        }
        control_counter++;
        // Wraps after 41 frames, so the bob repeats.
        if(control_counter == 41) {
            control_counter = 0;
        }
    }
}
