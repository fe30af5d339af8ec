using UnityEngine;
using UnityEngine.UI;

public class GrSpeedDown : MonoBehaviour
{

    public Text _text;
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
        // Lowers the speed in 0.1 steps, but not once it reaches 0.9 or below, because of float
        // drift.
        if (Global.GravityRun_TimeScale > 0.9f)
        {
            Global.GravityRun_TimeScale -= 0.1f;
        }
        _text.text = Global.GravityRun_TimeScale.ToString();
    }
}
