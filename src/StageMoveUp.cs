/*
 * On click, while the mode is below 5 and the level is below GravityRun_MaxLevel, raises the level
 * by one and shows it one-based. The number is plain if the old level was below GRCurrentLevel and
 * dark-tagged otherwise; for example, current 3 and level 3 shows a dark "5".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StageMoveUp : MonoBehaviour
{
    public Text _textStage;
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
        if (Global.GravityRun_Game_Mode < 5)
        {
            if (Global.GravityRun_Level < Global.GravityRun_MaxLevel)
            {
                if (Global.GravityRun_Level < Global.GRCurrentLevel)
                {
                    Global.GravityRun_Level++;
                    _textStage.text = (Global.GravityRun_Level + 1).ToString();
                }
                else
                {
                    Global.GravityRun_Level++;
                    _textStage.text = "<color=#232323>" + (Global.GravityRun_Level + 1).ToString() + "</color>";
                }

            }
        }

    }
}
