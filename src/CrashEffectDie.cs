using UnityEngine;

public class CrashEffectDie : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Removed after half a second, so the effect shows only briefly.
        Destroy(gameObject, 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
