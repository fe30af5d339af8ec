/*
 * Runs one round of the runner stage. A frame counter shows Ready, then Go, and then starts one
 * spawner coroutine chosen by Global.GravityRun_Game_Mode. That spawner either reads a level grid
 * from a Resources text file and emits one nine-cell column every 0.15 seconds, or picks a random
 * obstacle pattern every 1.8 seconds. Every spawn goes through SettingEnemy, which turns a cell
 * code into either a pooled object or a fresh Instantiate. Four MemoryPools with parallel slot
 * arrays hold platforms, birds, large saws and pins; Start must build them before the first
 * Update, which returns any object that has passed a left x limit.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class GRManger : MonoBehaviour
{
    public GameObject Plat_Forms2;
    /// <summary>
    /// Slot array paired with Pool_PlatForm: a null entry is a free slot, and a non-null one is a
    /// live platform that Pool_PlatForm_Remove_Obj still watches. Its length, set in
    /// Pool_PlatForm_Pool_Create, caps how many platforms can be out at once.
    /// </summary>
    GameObject[] Plat_Forms_P;

    public GameObject GoodBird;
    /// <summary>
    /// Slot array for pooled birds, with 30 entries and the same rule that null means free.
    /// </summary>
    GameObject[] GoodBird_P;

    public GameObject Large_Saw;
    /// <summary>
    /// Slot array for pooled large saws, with 40 entries and the same rule that null means free.
    /// </summary>
    GameObject[] Large_Saw_P;

    public GameObject Pin02;
    /// <summary>
    /// Slot array for pooled pins, with 40 entries and the same rule that null means free.
    /// </summary>
    GameObject[] Pin02_P;

    /// <summary>
    /// Set only when OnApplicationPause froze time, so a resume restores the time scale only after
    /// a pause that this component handled.
    /// </summary>
    public bool bPaused;

    [HideInInspector]
    public GameObject _Ready;

    [HideInInspector]
    public GameObject _Go;

    public GameObject Plat_Forms;
    public GameObject Finish_Line;
    public GameObject Jump_Bar;

    public GameObject BadFlant;
    public GameObject RingObj;

    public GameObject E_Saw01;
    public GameObject E_Vise01;
    public GameObject E_Pendulum03;
    public GameObject E_Pendulum03_2;
    public GameObject E_Pendulum04;
    public GameObject E_Pin;
    public GameObject E_Pin02;

    public GameObject GoodPlant;
    public GameObject GoodPlant2;
    public GameObject GoodPlant3;
    public GameObject GoodPlant4;
    public GameObject GoodPlant5;
    public GameObject GoodPlant6;

    [HideInInspector]
    public SpriteRenderer B_Renderer;
    public Hero _Hero;
    public Line1 _Line1;
    public Line2 _Line2;

    /// <summary>
    /// 워프 게이트
    /// </summary>
    public GameObject _WarfIn;
    public GameObject _WarfOut;
    public Text _guiTime;
    public float _timeCnt;
    public int _timeCnt2;
    public Text _guiGetGood;
    public Text _guiLevel;
    public Text _guiHeroLife;
    public Text _guiPrecessPercent;

    /// <summary>
    /// Level grid in row-major order: cell (column c, row r) sits at c + r * MapSizeX. With
    /// MapSizeX 200, column 5 of row 2 is index 405. Each value is a code passed to SettingEnemy.
    /// </summary>
    public int[] Map_Value;
    public int Monster_Create_Control_Count;
    /// <summary>
    /// Next grid column to spawn; OnGUI also uses it for the progress percentage.
    /// </summary>
    public int Monster_Create_Index;

    MemoryPool Pool_PlatForm = new MemoryPool();
    public float Create_Time = 0.1f;

    public int hours, minute, second, MapSize, MapSizeX, MapSizeY;

    /// <summary>
    /// Count of grid cells holding codes 3 through 9, added to by each map loader.
    /// </summary>
    public int Total_Good_Count;

    string leaderboard = "YOUR_LEADERBOARD_ID";
    string achievement1 = "YOUR_ACHIEVEMENT_1_ID";
    string achievement2 = "YOUR_ACHIEVEMENT_2_ID";
    string achievement3 = "YOUR_ACHIEVEMENT_3_ID";
    string achievement4 = "YOUR_ACHIEVEMENT_4_ID";
    string achievement5 = "YOUR_ACHIEVEMENT_5_ID";

    MemoryPool Pool_GoodBird = new MemoryPool();
    MemoryPool Pool_Large_Saw = new MemoryPool();
    MemoryPool Pool_Pin02 = new MemoryPool();

    int currentTextNumber;
    AudioSource audio;
    string map_data, total_string;

    /// <summary>
    /// Frame counter for the Ready/Go intro; Update pins it at 400 once it passes 350.
    /// </summary>
    public int GRManger_Counter;
    /// <summary>
    /// Guards the one-time map load and spawner start at frame 350.
    /// </summary>
    public bool GRManger_Load_ok;
    /// <summary>
    /// Deconstruct Memotypool
    /// </summary>
    void OnApplicationQuit()
    {
        // Releases each pool on quit, pairing with the Create calls made in Start.
        Pool_PlatForm_Pool_Dispose();
        Pool_GoodBird_Pool_Dispose();
        Pool_Large_Saw_Pool_Dispose();
        Pool_Pin02_Pool_Dispose();
    }
    // Use this for initialization
    void Start()
    {
        // Pools and their slot arrays must exist before the first Update, which walks all four
        // slot arrays every frame.
        Pool_PlatForm_Pool_Create();
        Pool_GoodBird_Pool_Create();
        Pool_Large_Saw_Pool_Create();
        Pool_Pin02_Pool_Create();

        GRManger_Counter = 0;
        GRManger_Load_ok = false;
        _Ready.SetActive(false);
        _Go.SetActive(false);
        // The background is found by object name, so the scene must contain an object called Bg2
        // with a SpriteRenderer.
        B_Renderer = GameObject.Find("Bg2").GetComponent<SpriteRenderer>();

        // Random.Range with int arguments excludes the upper bound, so ran is 0 through 15 and one
        // of the sixteen numbered cases picks the background tint.
        int ran = UnityEngine.Random.Range(0, 16);
        switch (ran)
        {
            default:
                B_Renderer.material.color = new Color32(34, 234, 61, 255);
                break;
            case 0:
                B_Renderer.material.color = new Color32(249, 202, 4, 255);
                break;
            case 1:
                B_Renderer.material.color = new Color32(97, 246, 11, 255);
                break;
            case 2:
                B_Renderer.material.color = new Color32(234, 34, 47, 255);
                break;
            case 3:
                B_Renderer.material.color = new Color32(34, 127, 234, 255);
                break;
            case 4:
                B_Renderer.material.color = new Color32(34, 234, 61, 255);
                break;
            case 5:
                B_Renderer.material.color = new Color32(234, 97, 34, 255);
                break;

            case 6:
                B_Renderer.material.color = new Color32(0, 188, 133, 255);  //녹색
                break;

            case 7:
                B_Renderer.material.color = new Color32(10, 200, 227, 255);
                break;

            case 8:
                B_Renderer.material.color = new Color32(227, 10, 120, 255); //핑크색
                break;

            case 9:
                B_Renderer.material.color = new Color32(171, 26, 161, 255);   //보라색
                break;

            case 10:
                B_Renderer.material.color = new Color32(175, 162, 240, 255);
                break;

            case 11:
                B_Renderer.material.color = new Color32(214, 150, 255, 255);    //아가연보라
                break;

            case 12:
                B_Renderer.material.color = new Color32(150, 177, 255, 255);
                break;

            case 13:
                B_Renderer.material.color = new Color32(150, 255, 246, 255);    //하늘
                break;

            case 14:
                B_Renderer.material.color = new Color32(223, 255, 150, 255);    //연두
                break;

            case 15:
                B_Renderer.material.color = new Color32(246, 231, 146, 255);    //살구
                break;

        }


        // The AudioSource is found by name, and this component reads Global.SoundONOFF only here,
        // at start.
        audio = GameObject.Find("Audio Source").GetComponent<AudioSource>();
        if (Global.SoundONOFF == (int)Global.SoundValue.OFF)
            audio.mute = true;

        // Clears the round score kept in Global before play begins.
        Global.GravityRun_Point = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // Counts frames, not seconds, so the intro timing depends on frame rate. At 60 fps, Ready
        // appears after about 2.1 s and Go after about 4.2 s.
        GRManger_Counter++;
        if(GRManger_Counter == 125)
        {
            _Ready.SetActive(true);
        }
        if(GRManger_Counter == 250)
        {
            _Ready.SetActive(false);
            _Go.SetActive(true);
        }
        // At frame 350 the intro ends and the spawner for the current mode starts; the Load_ok
        // flag keeps this from running twice.
        if(GRManger_Counter == 350)
        {
            _Go.SetActive(false);
            if(GRManger_Load_ok == false)
            {
                // Modes below 5 play the stored level Global.GravityRun_Level, mode 5 uses random
                // patterns with no map file, and mode 6 plays a randomly chosen stored level.
                if(Global.GravityRun_Game_Mode < 5)
                {
                    MapdataCrate();
                    StartCoroutine(CreatePlayObject());
                }
                else if(Global.GravityRun_Game_Mode == 5)
                {
                    StartCoroutine(CreatePlayObject_Infinite());
                }
                else if(Global.GravityRun_Game_Mode == 6)
                {
                    // Integer Random.Range excludes the maximum, so with GravityRun_MaxLevel 10
                    // the index is 0 to 9 and the file loaded is Dash_Run_1 to Dash_Run_10.
                    MapdataCrateInfinate(UnityEngine.Random.Range(0, Global.GravityRun_MaxLevel));

                    StartCoroutine(CreatePlayObject());
                }
                // Set for every mode, so a mode above 6 starts no spawner and the load is not
                // tried again.
                GRManger_Load_ok = true;
            }

        }
        // Pinning the counter at 400 stops the equality checks above from firing again and keeps
        // the int from growing without limit.
        if (GRManger_Counter > 350)
            GRManger_Counter = 400;
        
        // Pool cleanup runs every frame, including during the intro, when every slot is still
        // empty.
        Pool_PlatForm_Remove_Obj();
        Pool_Large_Saw_Remove_Obj();
        Pool_Pin02_Remove_Obj();
        Pool_GoodBird_Remove_Obj();
    }
    void OnApplicationPause(bool pause)
    {
        // A time scale of 0 also halts the spawner coroutines, because WaitForSeconds counts
        // scaled time.
        if (pause)
        {
            bPaused = true;
            Time.timeScale = 0f;
        }
        else
        {
            // Restores the player's chosen speed from Global.GravityRun_TimeScale rather than 1,
            // and only when this component was the one that froze time.
            if (bPaused)
            {
                bPaused = false;
                Time.timeScale = Global.GravityRun_TimeScale;
            }
        }
    }
    void OnGUI()
    {
        if (Global.GravityRun_Game_Mode == 5)
        {
            _guiLevel.text = "Exercise";
        }
        else if (Global.GravityRun_Game_Mode == 6)
        {
            _guiLevel.text = "Rank";
        }
        else {

            // Progress uses integer division: with Monster_Create_Index 50 and MapSizeX 200 it
            // shows 25%, and it reaches 100% once every column has been spawned.
            if (Monster_Create_Index > 0)
                _guiLevel.text = "Stage : " + (Global.GravityRun_Level + 1).ToString() + "(" + (Monster_Create_Index * 100 / (MapSizeX)).ToString() + "%)";
            else
                _guiLevel.text = "Stage : " + (Global.GravityRun_Level + 1).ToString() + "(0%)";
        }

        // The life text is refreshed on every GUI event, so _Hero must be assigned for OnGUI to
        // run.
        _guiHeroLife.text = "Life :  " + _Hero.Hero_Life.ToString();
    }

    /// <summary>
    /// 전체 몬스터
    /// </summary>
    /// <param name="PlantsCnt">몬스터 번호</param>
    /// <param name="PosX">위치x</param>
    /// <param name="PosY">위치y</param>
    public void SettingEnemy(int PlantsCnt, float PosX, float PosY)
    {

        // Codes that are not listed, including 0, spawn nothing. Pooled types (1, 3 to 8, 11, 17)
        // reuse objects and are skipped when their slots are full, while the rest are new
        // instances. Apart from code 1, every type is shifted 1.0 to the right plus its own
        // vertical offset.
        switch (PlantsCnt)
        {

            // Platforms are the one type placed at exactly the given position, with no offset.
            case 1:
                Pool_PlatForm_New_Obj(PosX, PosY);
                break;

            case 2:
                Instantiate(BadFlant, new Vector2(PosX + 1.0f, PosY - 0.4f), Quaternion.identity);
                break;

            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                // Six codes share the bird, and each one sits 0.3 below the given y.
                Pool_GoodBird_New_Obj(PosX + 1.0f, PosY - 0.3f);
                break;

            case 11:
                Pool_Large_Saw_New_Obj(PosX + 1.0f, PosY + 0.1f); break;
            case 12:
                Instantiate(E_Vise01, new Vector2(PosX + 1.0f, PosY), Quaternion.identity);
                break;

            case 13:

                Instantiate(E_Pendulum03, new Vector2(PosX + 1.0f, PosY + 1.0f), Quaternion.identity);
                break;
            case 14:
                Instantiate(E_Pendulum04, new Vector2(PosX + 1.0f, PosY + 1.0f), Quaternion.identity);
                break;

            case 15:

                Instantiate(E_Pendulum03_2, new Vector2(PosX + 1.0f, PosY - 1.0f), Quaternion.identity);
                break;

            case 16:

                Instantiate(E_Pin, new Vector2(PosX + 1.0f, PosY - 1.0f), Quaternion.identity);
                break;
            case 17:
                Pool_Pin02_New_Obj(PosX + 1.0f, PosY - 0.1f);
                break;

            case 18:
                Instantiate(RingObj, new Vector2(PosX + 1.0f, PosY + 0.2f), Quaternion.identity);
                break;

            case 29:
                Instantiate(Jump_Bar, new Vector2(PosX + 1.0f, PosY - 0.8f), Quaternion.identity);
                break;


            case 30:
                Instantiate(Finish_Line, new Vector2(PosX + 1.0f, PosY), Quaternion.identity);
                break;

            default:
                break;

        }

    }
    /// <summary>
    /// Every 0.15 seconds of scaled time, spawns one grid column at x = 14. It reads nine rows at a
    /// stride of MapSizeX and places row 0 at y 4.86 down to row 8 at -3.14, in steps of 1. After
    /// the last column the loop keeps waiting but spawns nothing, and it never ends by itself.
    /// </summary>
    IEnumerator CreatePlayObject()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.15f);

            // Map_Value must hold at least 9 * MapSizeX entries, since row 8 is read at
            // Monster_Create_Index + 8 * MapSizeX.
            if (Monster_Create_Index < MapSizeX)
            {

                SettingEnemy(Map_Value[Monster_Create_Index + 0 * MapSizeX], 14.0f, 4.86f); //2

                SettingEnemy(Map_Value[Monster_Create_Index + 1 * MapSizeX], 14.0f, 3.86f);     //3

                SettingEnemy(Map_Value[Monster_Create_Index + 2 * MapSizeX], 14.0f, 2.86f);     //4

                SettingEnemy(Map_Value[Monster_Create_Index + 3 * MapSizeX], 14.0f, 1.86f);    //5

                SettingEnemy(Map_Value[Monster_Create_Index + 4 * MapSizeX], 14.0f, (float)(0.86));   //6

                SettingEnemy(Map_Value[Monster_Create_Index + 5 * MapSizeX], 14.0f, (float)(-0.14));  //7

                SettingEnemy(Map_Value[Monster_Create_Index + 6 * MapSizeX], 14.0f, (float)(-1.14));  //8

                SettingEnemy(Map_Value[Monster_Create_Index + 7 * MapSizeX], 14.0f, -2.14f);    //9

                SettingEnemy(Map_Value[Monster_Create_Index + 8 * MapSizeX], 14.0f, -3.14f);    //10

                Monster_Create_Index++;
            }

        }
    }
    /// <summary>
    /// Every 1.8 seconds picks one of seven patterns, since Random.Range(0, 7) yields 0 to 6.
    /// Pieces are spaced along x from the spawn line at 14.0, and SettingEnemy then adds its own
    /// per-code offset.
    /// </summary>
    IEnumerator CreatePlayObject_Infinite()
    {

        while (true)
        {

            yield return new WaitForSeconds(1.8f);

            int enemy_value = UnityEngine.Random.Range(0, 7);

            switch (enemy_value)
            {

                default:

                    for (int i = 0; i < 1; i++)
                        SettingEnemy(11, 14.0f + 1.3f * i, -1.94f);

                    break;

                case 0:

                    // Range(0, 2) + 1 gives 1 or 2 large saws, 1.3 apart.
                    int saw_count = UnityEngine.Random.Range(0, 2) + 1;
                    for (int i = 0; i < saw_count; i++)
                        SettingEnemy(11, 14.0f + 1.3f * i, -1.94f);

                    break;

                case 1:

                    // Gives 1 to 3 pins, 1.3 apart, all at the same height.
                    int pin_count = UnityEngine.Random.Range(0, 3) + 1;
                    for (int i = 0; i < pin_count; i++)
                        SettingEnemy(16, 14.0f + 1.3f * i, -1.94f);

                    break;

                case 2:

                    int pin2_count = UnityEngine.Random.Range(0, 3) + 1;
                    // Pin02 rows start at x 10.0, four units left of the other patterns.
                    for (int i = 0; i < pin2_count; i++)
                        SettingEnemy(17, 10.0f + 1.3f * i, -2.14f);

                    break;

                case 3:

                    int mini_saw_count = UnityEngine.Random.Range(0, 3) + 1;
                    for (int i = 0; i < mini_saw_count; i++)
                    {
                        SettingEnemy(2, 14.0f + 1.7f * i, -2.14f);
                        // Only the second piece (i == 1) can get a copy one unit higher, with a
                        // one-in-two chance, so the extra one needs a count of at least 2.
                        if ((i == 1) && (UnityEngine.Random.Range(0, 2) == 0))
                        {
                            SettingEnemy(2, 14.0f + 1.7f * i, (float)(-1.14));
                        }
                    }
                    break;

                case 4:
                    int Pendulum_count = UnityEngine.Random.Range(0, 3) + 1;
                    for (int i = 0; i < Pendulum_count; i++)
                    {
                        // Each pendulum is paired with a platform at the same x. After
                        // SettingEnemy's offsets, the pendulum lands at y 1.86, the platform's own
                        // height, one unit to its right.
                        SettingEnemy(1, 14.0f + 1.5f * i, 1.86f);
                        SettingEnemy(13, 14.0f + 1.5f * i, 0.86f);
                    }
                    break;

                case 5:
                    // Gives 1 to 5 vises, 2.0 apart.
                    int vise_count = UnityEngine.Random.Range(0, 5) + 1;
                    for (int i = 0; i < vise_count; i++)
                        SettingEnemy(12, 14.0f + 2.0f * i, 0.86f);

                    break;

                case 6:
                    int Jump_bar_count = UnityEngine.Random.Range(0, 2) + 1;
                    for (int i = 0; i < Jump_bar_count; i++)
                    {
                        SettingEnemy(29, 14.0f + 1.3f * i, -2.24f);
                    }
                    // After the jump bars come three pins or three large saws, 1.3 apart. With 2
                    // jump bars at 14.0 and 15.3, the follow-ups are requested at 17.9, 19.2 and
                    // 20.5, before SettingEnemy's offset.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        SettingEnemy(16, 14.0f + 1.3f * Jump_bar_count + 1.300f, -1.94f);
                        SettingEnemy(16, 14.0f + 1.3f * Jump_bar_count + 2.600f, -1.94f);
                        SettingEnemy(16, 14.0f + 1.3f * Jump_bar_count + 3.900f, -1.94f);
                    }
                    else
                    {
                        SettingEnemy(11, 14.0f + 1.3f * Jump_bar_count + 1.300f, -1.94f);
                        SettingEnemy(11, 14.0f + 1.3f * Jump_bar_count + 2.600f, -1.94f);
                        SettingEnemy(11, 14.0f + 1.3f * Jump_bar_count + 3.900f, -1.94f);
                    }
                    break;



            }
        }
    }

    /// <summary>
    /// Reads a TextAsset from a Resources folder and rebuilds it line by line, with \n between
    /// lines. ReadLine strips \r\n and \r, so "a\r\nb\r\n" comes back as "a\nb" with no trailing
    /// newline.
    /// </summary>
    public string LoadTextFile(string fileName)
    {
        string Buffer = string.Empty;
        string TotalBuffer = string.Empty;
        StringReader StringRea = null;
        // fileName is a Resources path given without a file extension.
        TextAsset textAsset = (TextAsset)Resources.Load(fileName, typeof(TextAsset));

        StringRea = new StringReader(textAsset.text);

        if (StringRea == null)
        {
            //Script file not found
        }
        else
        {
            Buffer = StringRea.ReadLine();
            while (Buffer != null)
            {
                TotalBuffer = TotalBuffer + Buffer;
                Buffer = StringRea.ReadLine();
                if (Buffer != null)
                    TotalBuffer = TotalBuffer + "\n";
            }
        }

        return TotalBuffer;

    }
    public void MapdataCrate()
    {

        map_data = LoadTextFile("Dash_Run_" + (Global.GravityRun_Level + 1).ToString());

        string[] linedata = map_data.Split('\n');
        string[] templine;
        templine = linedata[1].Split('=');
        MapSizeX = int.Parse(templine[1]);
        templine = linedata[2].Split('=');
        MapSizeY = int.Parse(templine[1]);
        Map_Value = new int[MapSizeX * MapSizeY];

        // The nine rows are joined with no separator, so values are split on commas alone.
        for (int i = 0; i < (9); i++)
        {
            total_string = total_string + linedata[12 + i];
        }

        string[] linedata2 = total_string.Split(',');
        // The piece before the first comma is skipped, and piece i + 1 goes to cell i. Joined text
        // "x,1,0,30" gives cells 1, 0 and 30. The file must not hold more values than MapSizeX *
        // MapSizeY.
        for (int i = 0; i < linedata2.Length - 1; i++)
        {
            Map_Value[i] = int.Parse(linedata2[i + 1]);
        }


        for (int i = 0; i < MapSizeX * MapSizeY; i++)
        {
            // The grid's count of codes 3 through 9 is added on top of any value Total_Good_Count
            // already holds.
            if ((Map_Value[i] >= 3) && (Map_Value[i] < 10))
                Total_Good_Count++;
        }


    }
    /// <summary>
    /// Same parsing as MapdataCrate, but for an explicit file index; for example, index 4 loads
    /// Dash_Run_5. It clears the size fields and text buffers first, so text from an earlier load
    /// is not joined into this grid.
    /// </summary>
    public void MapdataCrateInfinate(int index)
    {

        MapSizeX = 0;
        MapSizeY = 0;
        total_string = string.Empty;
        map_data = string.Empty;

        map_data = LoadTextFile("Dash_Run_" + (index + 1).ToString());

        string[] linedata = map_data.Split('\n');
        string[] templine;
        templine = linedata[1].Split('=');

        MapSizeX = int.Parse(templine[1]);

        templine = linedata[2].Split('=');
        MapSizeY = int.Parse(templine[1]);

        Map_Value = new int[MapSizeX * MapSizeY];

        for (int i = 0; i < (9); i++)
            total_string = total_string + linedata[12 + i];

        string[] linedata2 = total_string.Split(',');
        for (int i = 0; i < linedata2.Length - 1; i++)
            Map_Value[i] = int.Parse(linedata2[i + 1]);

        for (int i = 0; i < MapSizeX * MapSizeY; i++)
        {
            if (Map_Value[i] >= 3 && Map_Value[i] < 10)
            {
                Total_Good_Count++;
            }
        }
        Debug.Log("Dash_Run_" + (index + 1).ToString() + " Loaded");

    }
    /// <summary>
    /// 유저 랭킹 보드
    /// </summary>
    public void LeaderBoard()
    {
        // Each Social call in this group is skipped, with no message, when the local user is not
        // signed in.
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }

    /// <summary>
    /// Casts Social.Active to the Google Play Games platform to open one board by id, so the active
    /// social platform must be PlayGamesPlatform.
    /// </summary>
    public void Show_Specific_Leaderboard()
    {
        if (Social.localUser.authenticated)
        {
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
        }
    }

    public void LeaderBoard_Point_Send(int score)
    {
        if (Social.localUser.authenticated)
        {
            // The callback runs when the report completes, and only a successful report opens the
            // leaderboard screen.
            Social.ReportScore(score, leaderboard, (bool success) =>
            {
                if (success)
                {
                    ((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
                }
                else
                {
                }

            });
        }
    }


    /// <summary>
    /// A progress of 100 reports the achievement as fully complete; the callback, like those of the
    /// four methods below, only writes a log line.
    /// </summary>
    public void Unlock_Achievement1()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement1, 100, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }

            });
        }
    }
    public void Unlock_Achievement2()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement2, 100, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }

            });
        }
    }
    public void Unlock_Achievement3()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement3, 100, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }

            });
        }
    }
    public void Unlock_Achievement4()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement4, 100, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }

            });
        }
    }
    public void Unlock_Achievement5()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement5, 100, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }

            });
        }
    }
    public void Show_Achievement_List()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
    }


    

    /// <summary>
    /// Pre-creates 30 birds and a slot array of the same size; the slot array's length caps how
    /// many birds New_Obj hands out.
    /// </summary>
    public void Pool_GoodBird_Pool_Create()
    {

        int poolCnt = 30;

        Pool_GoodBird.Create(GoodBird, poolCnt);

        GoodBird_P = new GameObject[poolCnt];

        for (int i = 0; i < GoodBird_P.Length; i++)
        {
            GoodBird_P[i] = null;
        }
    }
    public void Pool_GoodBird_Pool_Dispose()
    {
        Pool_GoodBird.Dispose();
    }
    /// <summary>
    /// Takes the first free slot. When all 30 are taken, the request is dropped and no bird
    /// appears.
    /// </summary>
    public void Pool_GoodBird_New_Obj(float PosX, float PosY)
    {
        for (int i = 0; i < GoodBird_P.Length; i++)
        {
            if (GoodBird_P[i] == null)
            {
                GoodBird_P[i] = Pool_GoodBird.NewItem();
                GoodBird_P[i].transform.position = new Vector2(PosX, PosY);
                break;
            }
        }
    }
    /// <summary>
    /// Returns any bird whose x is below -10 and frees its slot for reuse.
    /// </summary>
    public void Pool_GoodBird_Remove_Obj()
    {
        for (int i = 0; i < GoodBird_P.Length; i++)
        {
            if (GoodBird_P[i])
            {
                // Renderer and collider are re-enabled before the object returns to the pool, so a
                // reused bird comes back visible and collectable.
                if ((GoodBird_P[i].transform.position.x < -10f))
                {
                    GoodBird_P[i].gameObject.GetComponent<Renderer>().enabled = true;
                    GoodBird_P[i].gameObject.GetComponent<Collider2D>().enabled = true;
                    Pool_GoodBird.RemoveItem(GoodBird_P[i]);
                    GoodBird_P[i] = null;
                }
            }
        }
    }

    
    /// <summary>
    /// Platforms get 60 slots, twice the bird count.
    /// </summary>
    public void Pool_PlatForm_Pool_Create()
    {

        int poolCnt = 60;

        Pool_PlatForm.Create(Plat_Forms2, poolCnt);

        Plat_Forms_P = new GameObject[poolCnt];

        for (int i = 0; i < Plat_Forms_P.Length; i++)
        {
            Plat_Forms_P[i] = null;
        }
    }
    public void Pool_PlatForm_Pool_Dispose()
    {
        Pool_PlatForm.Dispose();
    }
    /// <summary>
    /// Takes the first free platform slot; when all 60 are in use, the platform is not spawned.
    /// </summary>
    public void Pool_PlatForm_New_Obj(float PosX, float PosY)
    {
        for (int i = 0; i < Plat_Forms_P.Length; i++)
        {
            if (Plat_Forms_P[i] == null)
            {
                Plat_Forms_P[i] = Pool_PlatForm.NewItem();
                Plat_Forms_P[i].transform.position = new Vector2(PosX, PosY);
                break;
            }
        }
    }
    /// <summary>
    /// Platforms are returned once x is below -12, two units further left than birds.
    /// </summary>
    public void Pool_PlatForm_Remove_Obj()
    {
        for (int i = 0; i < Plat_Forms_P.Length; i++)
        {
            if (Plat_Forms_P[i])
            {
                if ((Plat_Forms_P[i].transform.position.x < -12f))
                {
                    Pool_PlatForm.RemoveItem(Plat_Forms_P[i]);
                    Plat_Forms_P[i] = null;

                }
            }
        }
    }

    public void Pool_Pin02_Pool_Create()
    {

        int poolCnt = 40;

        Pool_Pin02.Create(Pin02, poolCnt);

        Pin02_P = new GameObject[poolCnt];

        for (int i = 0; i < Pin02_P.Length; i++)
        {
            Pin02_P[i] = null;
        }
    }
    public void Pool_Pin02_Pool_Dispose()
    {
        Pool_Pin02.Dispose();
    }
    /// <summary>
    /// Takes the first free pin slot; when all 40 are in use, the pin is not spawned.
    /// </summary>
    public void Pool_Pin02_New_Obj(float PosX, float PosY)
    {
        for (int i = 0; i < Pin02_P.Length; i++)
        {
            if (Pin02_P[i] == null)
            {
                Pin02_P[i] = Pool_Pin02.NewItem();
                Pin02_P[i].transform.position = new Vector2(PosX, PosY);
                break;
            }
        }
    }
    /// <summary>
    /// Pins are returned once x is below -11.
    /// </summary>
    public void Pool_Pin02_Remove_Obj()
    {
        for (int i = 0; i < Pin02_P.Length; i++)
        {
            if (Pin02_P[i])
            {
                if ((Pin02_P[i].transform.position.x < -11f))
                {
                    Pool_Pin02.RemoveItem(Pin02_P[i]);
                    Pin02_P[i] = null;
                }
            }
        }
    }

    public void Pool_Large_Saw_Pool_Create()
    {

        int poolCnt = 40;

        Pool_Large_Saw.Create(Large_Saw, poolCnt);

        Large_Saw_P = new GameObject[poolCnt];

        for (int i = 0; i < Large_Saw_P.Length; i++)
        {
            Large_Saw_P[i] = null;
        }
    }
    public void Pool_Large_Saw_Pool_Dispose()
    {
        Pool_Large_Saw.Dispose();
    }
    /// <summary>
    /// Takes the first free large-saw slot; when all 40 are in use, the saw is not spawned.
    /// </summary>
    public void Pool_Large_Saw_New_Obj(float PosX, float PosY)
    {
        for (int i = 0; i < Large_Saw_P.Length; i++)
        {
            if (Large_Saw_P[i] == null)
            {
                Large_Saw_P[i] = Pool_Large_Saw.NewItem();
                Large_Saw_P[i].transform.position = new Vector2(PosX, PosY);
                break;
            }
        }
    }
    /// <summary>
    /// Large saws are also returned once x is below -11.
    /// </summary>
    public void Pool_Large_Saw_Remove_Obj()
    {
        for (int i = 0; i < Large_Saw_P.Length; i++)
        {
            if (Large_Saw_P[i])
            {
                if ((Large_Saw_P[i].transform.position.x < -11f))
                {
                    Pool_Large_Saw.RemoveItem(Large_Saw_P[i]);
                    Large_Saw_P[i] = null;
                }
            }
        }
    }

}
