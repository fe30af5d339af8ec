/*
 * Slides its object right by half a unit per frame for its first 20 frames, then holds still, and
 * destroys it after five seconds.
 */
using UnityEngine;

public class Mission_Clear : MonoBehaviour {

    private int frame_count1;

    void Start()
    {
        Destroy(gameObject, 5f);
    }


    void Update()
    {
        frame_count1++;
        if (frame_count1 > 20)
        {



        }
        else
        {
            this.transform.Translate(Vector2.right * 0.5f);
        }
    }


}
