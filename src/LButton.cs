/*
 * Reads the first touch each frame and, when it begins on the left half of the screen, plays a tap
 * sound if SoundONOFF is 0 and makes the linked Hero jump through its jump fields and rigidbody.
 */
using UnityEngine;

public class LButton : MonoBehaviour
{
    public Hero _Hero;
    public AudioClip Touch_Sound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        int fingercnt = Input.touchCount;

        if (fingercnt >= 1)
        {
            Touch _touch = Input.GetTouch(0);
            if (_touch.position.x <= Screen.width / 2)
            {
                if (_touch.phase == TouchPhase.Began)
                {
                    if (Global.SoundONOFF == 0)
                    {
                        AudioSource.PlayClipAtPoint(Touch_Sound, this.transform.position);
                    }
                    Jump_Action();
                }
            }
        }



    }

    /// <summary>
    /// State 0 starts the first jump, and state 1 with step 1 starts the second; zeroing velocity
    /// first gives every jump the same 9.8 impulse height.
    /// </summary>
    private void Jump_Action()
    {
        if (_Hero.Jump_State == 0)
        {
            _Hero.Jump_Step = 1;
            _Hero.Jump_State = 1;
            _Hero.rig.velocity = Vector2.zero;
            _Hero.rig.AddForce(Vector2.up * 9.8f, ForceMode2D.Impulse);
        }
        else if (_Hero.Jump_State == 1 && _Hero.Jump_Step == 1)
        {
            _Hero.Jump_Step = 2;
            _Hero.rig.velocity = Vector2.zero;
            _Hero.rig.AddForce(Vector2.up * 9.8f, ForceMode2D.Impulse);

        }





    }

}
