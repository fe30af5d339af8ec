using UnityEngine;

public class BadFlant : MonoBehaviour {
    public GameObject LosePoint;

	// Use this for initialization
	void Start () {
        // Removed after 2.5 seconds, so it never needs to be culled off screen.
        Destroy(gameObject, 2.5f);
    }
	
	// Update is called once per frame
	void Update () {
        transform.position = new Vector3(transform.position.x-10.8f*Time.deltaTime, transform.position.y, 0);
        // Spins 5 degrees per frame, so the spin speed depends on the frame rate.
        transform.Rotate(0, 0, 5);
    }
}
