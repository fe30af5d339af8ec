using UnityEngine;

public class E_N_Saw01 : MonoBehaviour {

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        // Scrolls left at 10.8 units per second and keeps its z value.
        transform.position = new Vector3(transform.position.x-10.8f*Time.deltaTime, transform.position.y, transform.position.z);
    }
}
