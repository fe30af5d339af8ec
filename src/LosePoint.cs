using UnityEngine;

public class LosePoint : MonoBehaviour {

    // Use this for initialization
	void Start () 
    {
        Destroy(gameObject, 2.0f);
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Drifts right at 6 and up at 8 units per second until it is destroyed.
        transform.Translate(Time.deltaTime * 6, Time.deltaTime * 8 , 0);
    }
}
