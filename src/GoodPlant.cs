using UnityEngine;

public class GoodPlant : MonoBehaviour {
    public GameObject GetPoint;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Scrolls left at the same 10.8 units per second as the obstacles, so it keeps pace with
        // them.
        transform.Translate(Vector2.left * 10.8f * Time.deltaTime);
    }
}
