/*
 * On click, while the mode is below 5 and the level is above 0, lowers Global.GravityRun_Level by
 * one and shows it one-based. The number is dark-tagged when the new level exceeds GRCurrentLevel;
 * for example, current 2 and level 5 shows a dark "5".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StageMoveDown : MonoBehaviour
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
            if (Global.GravityRun_Level > 0)
            {
                if (Global.GravityRun_Level - 1 <= Global.GRCurrentLevel)
                {
                    Global.GravityRun_Level--;
                    _textStage.text = (Global.GravityRun_Level + 1).ToString();
                }
                else
                {
                    Global.GravityRun_Level--;
                    _textStage.text = "<color=#232323>" + (Global.GravityRun_Level + 1).ToString() + "</color>";
                }

            }
        }

    }


}
