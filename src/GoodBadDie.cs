using UnityEngine;

public class GoodBadDie : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		// Destroys itself 2.5 s after spawning.
		Destroy(gameObject, 2.5f);
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
