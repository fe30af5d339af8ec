/*
 * Holds static state that any script can read or write across scenes: sign-in details, each game's
 * levels, points, modes and time scales, save strings, the screen size in world units, and a
 * color. Nothing here loads or saves these values; other code must set them.
 */
using UnityEngine;

public static class Global
{
    public static string _id = ""; //GPGS
    public static string _user_name = ""; //GPGS
    public static bool AD_OK = true;

    public static int GameCase = 0;

    public static int GameLevel = 1;    // 실행 게임 레벨

    // Jump Left Right Game Var
    public static int JumpLR_Point = 0;

    // Gravity Run Game Var
    public static int GravityRun_Point = 0;
    public static int GravityRun_Point_Normal = 0;
    public static int GravityRun_Point_Inifinate = 0;
    public static int GravityRun_InifinateMoney = 0;
    public static int GravityRun_Level = 0;
    public static float GravityRun_TimeScale = 1.0f;
    public static string GravityRunSavePointArray = "";
    public static int GRStarted = 0;
    public static int GRCurrentLevel = 0;
    public static int GravityRun_Hero_Life = 0;
    public static int GravityRun_Game_Mode = 0;
    public static int GravityRun_Infinite_Open_Stage = 0;
    public static int GravityRun_Next_Open_Stage = 0;
    public static int GravityRun_MaxLevel = 119;

    // Dash Run Game Var
    public static string DashRunGameData = "";
    public static string DashRunSaveLevelArray = "";

    // Choice Game Var
    public static int ChoiceGameLevel = 1;
    public static int ChoiceGameInnerLevel = 1;

    // Jump Slope Game Var
    public static float JumpSlopeTimeScale = 1.0f;
    public static int JumpSlopeGameType = 0;
    public static int JumpSlope6GameType = 0;
    public static int JumpSlopeLevel = 0;
    public static int JumpShootingType = 0;
    public static int JumpShootingInterval = 15;
    public static int JumpSlopeGravity = 0;
    public static int JumpSlopeBossCreateTime = 500;
    public static string JumpSlopeSaveDataArray = "";

    // Screen size
    public static float height = 2.0f * Camera.main.orthographicSize;
    public static float width = height * Camera.main.aspect;

    // Digit Choice Game
    public static int DigitValue = 0;
    public static int DigitChoiceCount = 0;

    // Board Check Game
    public static int BoardCheckType2_Level = 0;

    // Board Check1 Game
    public static int BoardCheck1_Level = 0;

    // Pair Game
    public static int PairGame_Level = 0;
    public static int PairGame_Theme = 0;
    public static int PairGame_Ani_On = 0;

    // Drop Block
    public static int DropBlock_Level = 0;
    public static int DropBlock_FlyBlockKind = 0;

    /// <summary>
    /// Red, green and blue start at 255 but alpha starts at 1.0, so the color channels and alpha
    /// use different scales.
    /// </summary>
    public static float RGB_R = 255;
    public static float RGB_G = 255;
    public static float RGB_B = 255;
    public static float RGB_A = 1.0f;   // Alpha( 불투명도 )

    // Bound Game Var
    public static int BoundGameLevel = 0;
    public static int BoundGameCanGoLevel = 0;
    public static int BoundGameCurrentLevel = 0;
    public static int BoundGameLevelMax = 144;
    public static int BoundGameMode = 0;
    public static int BoundGamePoint = 0;
    public static int BoundGamePositionMode = 0;
    public static int BoundGameStarted = 0;

    // Sound On/Off
    public static int SoundONOFF = 0;   // Sound 0 은 On, 1은 Off
    /// <summary>
    /// SoundONOFF stays an int, so comparing it with these members needs a cast to int.
    /// </summary>
    public enum SoundValue { ON = 0, OFF = 1 }


    /// <summary>
    /// There is one point string per mode; like the other Array-named strings, they start empty, so
    /// code that reads them must handle an empty value.
    /// </summary>
    public static string EasyModePointArray = "";
    public static string HardModePointArray = "";
    public static string Extra1ModePointArray = "";
    public static string Extra2ModePointArray = "";

    public static int Stage_Vs_EasyPoint = 0;  // 시배우기 점수 표시
    public static int Stage_Vs_HardPoint = 0;
    public static int Stage_Vs_Extra1Point = 0;
    public static int Stage_Vs_Extra2Point = 0;
    public static int Game_Try_Count = 0;      // 도전 횟수

}
