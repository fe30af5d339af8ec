using UnityEngine;

public class E_Saw01 : MonoBehaviour {
    int control_counter = 0;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0,0,5);
        // Frames 0 to 19 move down 0.05 each, for a drop of 1.0. Frames 20 to 39 move up 0.05
        // each, for a rise of 1.0.
        if(control_counter < 20 ) {
            transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y-0.05f, 0);
        } else {
            transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y+0.05f, 0);            
        }
        control_counter++;
        // Wraps after 40 frames, so the bob repeats in place.
        if(control_counter == 40) {
            control_counter = 0;
        }
    }
}
