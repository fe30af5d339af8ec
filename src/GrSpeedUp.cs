using UnityEngine;
using UnityEngine.UI;

public class GrSpeedUp : MonoBehaviour
{

    public Text _text;
    // Use this for initialization
    void Start()
    {
        // Shows the current speed when the button appears.
        _text.text = Global.GravityRun_TimeScale.ToString();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        // Raises the speed in 0.1 steps up to about 1.4 or 1.5, because of float drift.
        if (Global.GravityRun_TimeScale<1.4f)
        {
            Global.GravityRun_TimeScale += 0.1f;
        }
        _text.text = Global.GravityRun_TimeScale.ToString();
    }
}
