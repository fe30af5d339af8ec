using UnityEngine;

public class BirdFly : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Lives for 1 second while it rises to the right and spins 50 degrees per frame.
        Destroy(gameObject, 1);
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = new Vector3(transform.position.x + 11.8f*Time.deltaTime, transform.position.y + 8.8f*Time.deltaTime, 0);
        transform.Rotate(0, 0, -50);
    }
}
