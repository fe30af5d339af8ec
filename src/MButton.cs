/*
 * On a click or tap of this object's collider, plays a tap sound and, only while the Hero's
 * Stair_On is true, reverses global 2D gravity between -9.8 and +9.8 on y, records the direction
 * in gravity_dir and clears Stair_On.
 */
using UnityEngine;

public class MButton : MonoBehaviour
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

    }

    void OnMouseDown()
    {
        Debug.Log("중력 전환 Touch!!!");

        if (Global.SoundONOFF == 0)
        {
            AudioSource.PlayClipAtPoint(Touch_Sound, this.transform.position);
        }

        if (_Hero.Stair_On == true)
        {


            if (_Hero.gravity_dir == 0)
            {
                _Hero.gravity_dir = 1;
                Physics2D.gravity = new Vector3(0, -9.8f, 0);
            }
            else
            {

                _Hero.gravity_dir = 0;
                Physics2D.gravity = new Vector3(0, 9.8f, 0);
            }

            _Hero.Stair_On = false;
        }

    }

}
