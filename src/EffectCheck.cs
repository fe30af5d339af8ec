/*
 * Destroys its own game object 0.3 seconds after Start; Update does nothing.
 */
using UnityEngine;

public class EffectCheck : MonoBehaviour {

    void Start()
    {
        Destroy(gameObject, 0.3f );
    }

    void Update()
    {

    }

}
