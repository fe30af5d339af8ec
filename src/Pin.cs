/*
 * A spike that scrolls left at 10.8 units per second, starting at y 9 and destroyed after 3
 * seconds. Once x is below 14 it also drops 0.2 per frame, a step not scaled by deltaTime, until
 * it touches a PlatForm or GRoad, after which it only scrolls.
 */
using UnityEngine;

public class Pin : MonoBehaviour
{

    /// <summary>
    /// Set by the first PlatForm or GRoad contact and never cleared, so the drop stops for good.
    /// </summary>
    bool move_stop;
    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 3);
        this.transform.position = new Vector3(this.transform.position.x, 9, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (this.transform.position.x < 14)
        {
            if (move_stop == false)
            {
                this.transform.position = new Vector3(this.transform.position.x - 10.8f * Time.deltaTime, this.transform.position.y - 0.2f, 0);
            }
            else
            {
                this.transform.position = new Vector3(this.transform.position.x - 10.8f * Time.deltaTime, this.transform.position.y, 0);
            }

        }
        else
        {
            this.transform.position = new Vector3(this.transform.position.x - 10.8f * Time.deltaTime, this.transform.position.y, 0);
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        switch (coll.gameObject.tag)
        {

            case "PlatForm":
                move_stop = true;
                break;

            case "GRoad":
                move_stop = true;
                break;
        }
    }
}
