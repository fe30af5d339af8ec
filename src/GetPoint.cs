/*
 * Moves its object right and up at 8 units per second on its local axes, and destroys it after two
 * seconds.
 */
using UnityEngine;

public class GetPoint : MonoBehaviour {

    void Start()
    {
        Destroy(gameObject, 2.0f );
    }

    void Update()
    {
        transform.Translate(Time.deltaTime * 8, Time.deltaTime * 8 , 0);
    }

    void LateUpdate() {
        
    }


}
