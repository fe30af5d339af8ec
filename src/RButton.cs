/*
 * While this object's collider is held, the Hero is 0.1 shorter in y and Sliding_Ok is 1, letting
 * it pass low Vise obstacles; release restores both, and each press and release plays the tap
 * sound when SoundONOFF is 0.
 */
using UnityEngine;

public class RButton : MonoBehaviour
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
        if (Global.SoundONOFF == 0)
        {
            AudioSource.PlayClipAtPoint(Touch_Sound, this.transform.position);
        }

        // The scale change is relative, so each press must be paired with a release to return to
        // the original height.
        _Hero.transform.localScale = _Hero.transform.localScale - new Vector3(0, 0.1f, 0);
        _Hero.Sliding_Ok = 1;
        Debug.Log(_Hero.Sliding_Ok);



    }

    void OnMouseUp()
    {
        if (Global.SoundONOFF == 0)
        {
            AudioSource.PlayClipAtPoint(Touch_Sound, this.transform.position);
        }

        _Hero.transform.localScale = _Hero.transform.localScale + new Vector3(0, 0.1f, 0);
        _Hero.Sliding_Ok = 0;
        Debug.Log(_Hero.Sliding_Ok);
    }

    private void Slide_Action()
    {
        _Hero.Sliding_Ok = 1;
    }
}
