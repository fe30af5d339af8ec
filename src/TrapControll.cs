/*
 * Spins the trap by speed_rotation degrees about z each physics step while rotationInStart is set;
 * a positive speed also mirrors it in y at start.
 */
using UnityEngine;

public class TrapControll : MonoBehaviour
{

    public bool rotationInStart;
    public float speed_rotation = -5;
    // Use this for initialization
    void Start()
    {
        if (speed_rotation > 0)
        {
            this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x, -this.gameObject.transform.localScale.y, 1);
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (rotationInStart)
        {
            this.gameObject.transform.Rotate(0, 0, speed_rotation);
        }


    }
}
