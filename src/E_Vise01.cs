/*
 * Keeps moving the object left at 10.8 units per second. It starts at height 12 and is destroyed
 * after 3 seconds. Once its x drops below 6, it falls for a few frames.
 */
using UnityEngine;

public class E_Vise01 : MonoBehaviour {
    int control_counter = 0;

	// Use this for initialization
	void Start () {
        Destroy(gameObject, 3.0f);
        transform.position = new Vector3(transform.position.x, 12.0f, 0);
    }
	
	// Update is called once per frame
	void Update () {
        if(transform.position.x < 6) {
            // Each of the first 7 frames left of x 6 drops it by 1 unit, so from height 12 it
            // stops at 5 and then only scrolls.
            if(control_counter < 7) {
                transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y - 1, 0);
            } else {
                transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y, 0);
            }
            control_counter++;
        } else {
            transform.position = new Vector3(transform.position.x-10.8f * Time.deltaTime, transform.position.y, 0);
        }
    }
}
