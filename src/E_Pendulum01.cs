using UnityEngine;

public class E_Pendulum01 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Removed after 4 seconds.
        Destroy(gameObject, 4.0f);
    }
	
	// Update is called once per frame
	void Update () {
        // Uses the shared scroll speed of 10.8 units per second.
        transform.position = new Vector3(transform.position.x-10.8f*Time.deltaTime, transform.position.y, 0);
    }
}
