/*
 * Drives the player character through play, stage end and failure, using Hero_Game_State as a
 * state machine and End_Control_cnt as a per-frame timer for each non-play state. Damage and
 * pickup handling runs only in state 0: it changes the shared score in Global and counts down
 * Hero_Life. When life runs out it switches to state 2 and spawns a fail object, and reaching the
 * Finish_Line switches to state 1. Update then waits a fixed number of frames, shows Close_Button,
 * and leaves the scene by showing an interstitial or loading "GameCase 1", latching
 * Stage_End_ClicK_OK so this happens once. Per-level progress is kept as a '|'-separated string,
 * read and rewritten by the two helper methods, while the button scripts drive jumping, sliding
 * and gravity by writing this component's public fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hero : MonoBehaviour
{
    //광고 연결 포인트 
    public GameObject _ViewAd;

    /// <summary>
    /// Prefab spawned 0.3 above the hero each time a life is lost.
    /// </summary>
    public GameObject _LifeMinus;
    /// <summary>
    /// Its GRManger component is asked for a new map when a mode-6 run reaches the finish.
    /// </summary>
    public GameObject _GRmanager;
    /// <summary>
    /// Prefab spawned ahead of and above the hero, at (+1.3, +0.7), for each Good pickup.
    /// </summary>
    public GameObject _FlyObject;
    /// <summary>
    /// Spawned at (-10, 0) when life reaches zero; _Succes is spawned at the same point on a finish
    /// outside modes 5 and 6.
    /// </summary>
    public GameObject _Fail;

    public GameObject _Succes;
    public GameObject GetPoint;
    public GameObject LosePoint;

    public GameObject GoodEffect;
    public GameObject BadEffect;

    /// <summary>
    /// Also used by LButton, which zeroes its velocity and applies jump impulses.
    /// </summary>
    public Rigidbody2D rig;

    public AudioClip Touch_Sound;
    /// <summary>
    /// Played on a JumpBar bounce; the Get_ clips play on pickups and hits, and all of them play
    /// only when Global.SoundONOFF is 0.
    /// </summary>
    public AudioClip Platform_Sound;

    public AudioClip Get_Good_Sound;
    public AudioClip Get_Bad_Sound;



    /// <summary>
    /// 0 while the hero may start a jump; LButton sets it to 1 on the first jump, and landing on a
    /// PlatForm or JumpBar from above, or touching a solid Bad object, sets it back to 0.
    /// </summary>
    public int Jump_State;
    /// <summary>
    /// 1 after the first jump and 2 after the second; LButton allows the second jump only at 1, so
    /// at most two jumps happen between landings.
    /// </summary>
    public int Jump_Step;
    /// <summary>
    /// 1 while RButton is held; at or below y -2.5 a Vise contact does no damage only while this is
    /// 1.
    /// </summary>
    public int Sliding_Ok;

    public int JumpSlopeControl_counter;
    /// <summary>
    /// 1 for downward gravity, 0 for upward; MButton flips it together with Physics2D.gravity.
    /// </summary>
    public int gravity_dir;

    public Text scoreText;

    public GameObject _WarfIn;
    public float _WarfIn_X = -10f;
    public float _WarfIn_Y = -10f;

    public GameObject _WarfOut;
    public float _WarfOut_X = -10f;
    public float _WarfOut_Y = -10f;

    public int Hero_Control_Counter;
    /// <summary>
    /// Copied from Global.GravityRun_Hero_Life in Start and lowered by one per hit; at zero or
    /// below the hero fails.
    /// </summary>
    public int Hero_Life;



    public int Hero_line_Case;
    public int Hero_WarfIn_Case;
    public int Hero_WarfPut_Case;
    /// <summary>
    /// MButton flips gravity only while this is true and clears it afterwards, so each time it
    /// becomes true, one flip is allowed.
    /// </summary>
    public bool Stair_On;
    public int Combo_Count;
    public int LineCase;
    public int Hero_Game_State; //0: 평상시, 1: Stage Clear, 2: Fail, 3: Hero_ReBirth
    /// <summary>
    /// Counts Update frames spent in states 1, 2 and 3, so every delay here is in frames, not
    /// seconds; it is reset to 0 only by state 3 and by the mode-6 finish.
    /// </summary>
    public int End_Control_cnt;
    public int Get_Good_Count;

    public GameObject Close_Button;
    /// <summary>
    /// Latch that stops a stage end from showing an ad or loading a scene more than once.
    /// </summary>
    public bool Stage_End_ClicK_OK;

    // Use this for initialization

    void Awake()
    {
        // Physics2D.gravity is a global setting, so a flip left by MButton would otherwise carry
        // into this run; gravity and gravity_dir are reset together to keep them in step.
        rig = GetComponent<Rigidbody2D>();
        gravity_dir = 1;
        Physics2D.gravity = new Vector3(0, -9.8f, 0);
    }


    void Start()
    {
        Stage_End_ClicK_OK = false;

        End_Control_cnt = 0;
        Close_Button.SetActive(false);
        Hero_Life = Global.GravityRun_Hero_Life;



    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = "Score : " + Global.GravityRun_Point.ToString();

         

        switch (Hero_Game_State)
        {
            case 0: //기본 게임상태 입장
                break;
            case 1: //졸업 입장 Stage : 마감1 & 마감2

                //---------------------- 무한모드 
                if (Global.GravityRun_Game_Mode == 6)
                {
                    // In mode 6 the hero stays in the scene. After 36 frames (the counter goes
                    // from 1 to 36), a new map is built from a random level index from 0 to
                    // GravityRun_MaxLevel - 1, since the int Random.Range excludes the top.
                    // Monster spawning then restarts at index 0 and play resumes in state 0.
                    End_Control_cnt++;
                    if(End_Control_cnt > 35)
                    {
                        _GRmanager.GetComponent<GRManger>().MapdataCrateInfinate(Random.Range(0, Global.GravityRun_MaxLevel));
                        _GRmanager.GetComponent<GRManger>().Monster_Create_Index = 0;
                        End_Control_cnt = 0;
                        Hero_Game_State = 0;
                    }

                } else
                {

                    // True only on the first frame of the stage end, because the counter is raised
                    // right after; the sum of the two scores is saved, and InifinateMoney grows by
                    // one.
                    if (End_Control_cnt == 0)
                    {
                        PlayerPrefs.SetInt("DashPointNormal", Global.GravityRun_Point + Global.GravityRun_Point_Normal);

                        Global.GravityRun_InifinateMoney++;
                        PlayerPrefs.SetInt("InifinateMoney", Global.GravityRun_InifinateMoney);
                    }
                    End_Control_cnt++;
                    // From frame 101 the close button is visible; frame 120 advances
                    // automatically, and every other later frame waits for a key or touch, with
                    // both paths guarded by the latch.
                    if (End_Control_cnt > 100)
                    {
                        if (End_Control_cnt == 101)
                        {
                            Close_Button.SetActive(true);
                        }
                        if (End_Control_cnt == 120)
                        {
                            if (Stage_End_ClicK_OK == false && End_Control_cnt == 120)
                            {
                                // If the played level is the newest reached and the mode equals
                                // GravityRun_Next_Open_Stage, the next level is opened and saved
                                // and the mode returns to 0; if it is the newest but the mode
                                // differs, nothing changes. On an older level the mode becomes its
                                // stored value plus one, capped at 4: stored 2 gives 3, and stored
                                // 4 gives 4.
                                if (Global.GravityRun_Level == Global.GRCurrentLevel)
                                {
                                    if (Global.GravityRun_Game_Mode == Global.GravityRun_Next_Open_Stage)
                                    {
                                        Global.GravityRun_Level++;
                                        Global.GRCurrentLevel = Global.GravityRun_Level;
                                        PlayerPrefs.SetInt("DashStage", Global.GravityRun_Level);
                                        Global.GravityRun_Game_Mode = 0;
                                    }
                                }
                                else
                                {
                                    Global.GravityRun_Game_Mode = prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1;
                                    if (Global.GravityRun_Game_Mode >= 4)
                                    {
                                        Global.GravityRun_Game_Mode = 4;
                                    }
                                    
                                }

                                // With ads enabled and a network available, only the interstitial
                                // is shown and no scene is loaded here; otherwise "GameCase 1" is
                                // loaded directly.
                                if (Global.AD_OK)
                                {
                                    if (internet_on_h())
                                    {
                                        _ViewAd.GetComponent<ViewAd>().interstitial_RRR.Show();
                                    }
                                    else
                                    {
                                        SceneManager.LoadScene("GameCase 1");
                                    }
                                }
                                else
                                {
                                    SceneManager.LoadScene("GameCase 1");
                                }
                                // Set after either branch so a touch on a later frame cannot run
                                // the progression again.
                                Stage_End_ClicK_OK = true;
                            }

                            }
                            else
                        {
                            // 화면 터치 시 다음 스테이지 이동
                            if (Input.anyKeyDown && Stage_End_ClicK_OK == false)
                            {
                                // Same progression rule and exit as the frame-120 path, taken on
                                // the first key or touch while the latch is still clear.
                                if (Global.GravityRun_Level == Global.GRCurrentLevel)
                                {
                                    if (Global.GravityRun_Game_Mode == Global.GravityRun_Next_Open_Stage)
                                    {
                                        Global.GravityRun_Level++;
                                        Global.GRCurrentLevel = Global.GravityRun_Level;
                                        PlayerPrefs.SetInt("DashStage", Global.GravityRun_Level);
                                        Global.GravityRun_Game_Mode = 0;
                                    }
                                }
                                else
                                {
                                    Global.GravityRun_Game_Mode = prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1;
                                    if (Global.GravityRun_Game_Mode >= 4)
                                    {
                                        Global.GravityRun_Game_Mode = 4;
                                    }

                                }

                                if (Global.AD_OK)
                                {
                                    if (internet_on_h())
                                    {
                                        _ViewAd.GetComponent<ViewAd>().interstitial_RRR.Show();
                                    }
                                    else
                                    {
                                        SceneManager.LoadScene("GameCase 1");
                                    }
                                }
                                else
                                {
                                    SceneManager.LoadScene("GameCase 1");
                                }
                                Stage_End_ClicK_OK = true;

                            }


                        }


                    }



                }

                break;



            case 2: //Hero_Face Death
                // In mode 6, on the first fail frame, the score is saved as the best only if it
                // beats GravityRun_Point_Inifinate.
                if(Global.GravityRun_Game_Mode == 6)
                {
                    if (End_Control_cnt == 0)
                    {
                        if(Global.GravityRun_Point > Global.GravityRun_Point_Inifinate)
                        {
                            PlayerPrefs.SetInt("DashPointInifinate", Global.GravityRun_Point);
                        }
                    }
                    
                }
                
                End_Control_cnt++;
                // Once past frame 100, a key or touch leaves the scene, and the scene is left
                // automatically on frame 200; the latch lets only the first of these act.
                if (End_Control_cnt > 100)
                {
                    if (End_Control_cnt == 101)
                    {
                        Close_Button.SetActive(true);
                    }

                    // 화면 터치 시 다음 스테이지 이동
                    if (Input.anyKeyDown && Stage_End_ClicK_OK == false)
                    {
                        if (Global.AD_OK)
                        {
                            if (internet_on_h())
                            {
                                _ViewAd.GetComponent<ViewAd>().interstitial_RRR.Show();
                            }
                            else
                            {
                                SceneManager.LoadScene("GameCase 1");
                            }
                        }
                        else
                        {
                            SceneManager.LoadScene("GameCase 1");
                        }
                        Stage_End_ClicK_OK = true;
                    }


                    // At frame 200 the fail screen advances even without a touch, unless a touch
                    // already did.
                    if (End_Control_cnt == 200 && Stage_End_ClicK_OK == false) //이건 자동으로 팝업됨
                    {
                        if (Global.AD_OK)
                        {
                            if (internet_on_h())
                            {
                                _ViewAd.GetComponent<ViewAd>().interstitial_RRR.Show();
                            }
                            else
                            {
                                SceneManager.LoadScene("GameCase 1");
                            }
                        }
                        else
                        {
                            SceneManager.LoadScene("GameCase 1");
                        }
                        Stage_End_ClicK_OK = true;
                    }
                    
                }

                break;


            case 3:
                // While in state 3 all damage and pickup code is skipped, since it needs state 0;
                // on the 51st frame play resumes and the counter is cleared for the next timed
                // state.
                End_Control_cnt++;
                if (End_Control_cnt > 50)
                {
                    Hero_Game_State = 0;
                    End_Control_cnt = 0;
                }
                break;
        }

    }

    /// <summary>
    /// Returns true for either reachable value of Application.internetReachability and false for
    /// any other.
    /// </summary>
    public bool internet_on_h()
    {
        bool rtk = false;

        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                rtk = true;
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                rtk = true;
                break;
            default:
                rtk = false;
                break;
        }

        return rtk;
    }

    void OnTriggerEnter2D(Collider2D coll)
    {


        // Both checks need state 0, so pickups and hits after a finish, after a fail or during
        // state 3 are ignored.
        if (coll.gameObject.tag == "Good" && Hero_Game_State == 0)
        {
           Get_Good_Count++;
            
            // The pickup is hidden and its collider switched off rather than destroyed, so it
            // scores once and the pool can hand it out again.
            coll.gameObject.GetComponent<Renderer>().enabled = false;
            coll.enabled = false;

            Global.GravityRun_Point++;

            if (Global.SoundONOFF == 0)
            {
                AudioSource.PlayClipAtPoint(Get_Good_Sound, transform.position);
            }



            // The burst appears 0.3 to the right of the pickup, and the flying object starts ahead
            // of and above the hero.
            Instantiate(GoodEffect, new Vector2(coll.gameObject.transform.position.x + 0.3f, coll.gameObject.transform.position.y), Quaternion.identity);
            Instantiate(_FlyObject, new Vector2(this.gameObject.transform.position.x + 1.3f, this.gameObject.transform.position.y + 0.7f), Quaternion.identity);

        }
        if (coll.gameObject.tag == "Bad" && Hero_Game_State == 0)
        {
            // A Bad trigger is destroyed at once, so it can hurt only once.
            Destroy(coll.gameObject);
            Combo_Count = 0;

            // Lowering the score only while it is positive keeps it at zero or above.
            if (Global.GravityRun_Point > 0)
            {
                Global.GravityRun_Point--;
            }



            if (Global.SoundONOFF == 0)
            {
                AudioSource.PlayClipAtPoint(Get_Bad_Sound, this.transform.position);
            }
            Instantiate(BadEffect, new Vector2(coll.gameObject.transform.position.x + 0.3f, coll.gameObject.transform.position.y), Quaternion.identity);



            Instantiate(_LifeMinus, new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 0.3f), Quaternion.identity);
            Hero_Life--;
            // Example: with Hero_Life at 1, this hit makes it 0, so the state becomes 2 and the
            // fail object appears; later hits are ignored because the state is no longer 0.
            if (Hero_Life <= 0 && Hero_Game_State == 0)
            {
                Hero_Game_State = 2;

                Instantiate(_Fail, new Vector2(-10, 0), Quaternion.identity);
            }
        }
    }


    void OnCollisionEnter2D(Collision2D coll)
    {
        // Decides whether a Vise contact hurts: above y -2.5 it always does, and at or below it
        // only when not sliding, so at y -3 with Sliding_Ok at 1 the hero passes unharmed.
        bool Impact_On = false;

        if (coll.gameObject.tag == "Vise" && Hero_Game_State == 0)
        {


            if (this.transform.position.y > -2.5f)
            {
                Impact_On = true;

            }
            else
            {
                if (Sliding_Ok == 0)
                {
                    Impact_On = true;
                }

            }


            
        }

        if (Impact_On == true)
        {
            // A damaging Vise is destroyed, and its burst is placed at the hero rather than at the
            // obstacle.
            Destroy(coll.gameObject);
            Combo_Count = 0;

            if (Global.GravityRun_Point > 0)
            {
                Global.GravityRun_Point--;
            }



            if (Global.SoundONOFF == 0)
            {
                AudioSource.PlayClipAtPoint(Get_Bad_Sound, this.transform.position);
            }
            Instantiate(BadEffect, new Vector2(this.gameObject.transform.position.x + 0.3f, this.gameObject.transform.position.y), Quaternion.identity);





            Instantiate(_LifeMinus, new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 0.3f), Quaternion.identity);
            Hero_Life--;
            if (Hero_Life <= 0 && Hero_Game_State == 0)
            {
                Hero_Game_State = 2;

                Instantiate(_Fail, new Vector2(-10, 0), Quaternion.identity);
            }
        }


        // A solid Bad object also costs a point and a life but is left in place, and the jump
        // counters are cleared.
        if (coll.gameObject.tag == "Bad" && Hero_Game_State == 0)
        {
            Debug.Log(coll.gameObject.name);
            Jump_Step = 0;
            Jump_State = 0; //넉백으로 점프되는 버그 방지용 필수 !! 

            Combo_Count = 0;

            if (Global.GravityRun_Point > 0)
            {
                Global.GravityRun_Point--;
            }



            if (Global.SoundONOFF == 0)
            {
                AudioSource.PlayClipAtPoint(Get_Bad_Sound, this.transform.position);
            }
            Instantiate(BadEffect, new Vector2(coll.gameObject.transform.position.x + 0.3f, coll.gameObject.transform.position.y), Quaternion.identity);





            Instantiate(_LifeMinus, new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 0.3f), Quaternion.identity);
            Hero_Life--;
            if (Hero_Life <= 0 && Hero_Game_State == 0)
            {
                Hero_Game_State = 2;

                Instantiate(_Fail, new Vector2(-10, 0), Quaternion.identity);
            }


        }

        switch (coll.gameObject.tag)
        {

            case "JumpBar":

                // Counts only when the hero's y is above the bar's, so a contact from below does
                // not bounce.
                if (this.gameObject.transform.position.y > coll.gameObject.transform.position.y)
                {


                    if (Global.SoundONOFF == 0)
                    {
                        AudioSource.PlayClipAtPoint(Platform_Sound, this.transform.position);

                    }

                    Jump_Step = 0;
                    Jump_State = 0;
                    // Velocity is zeroed before the impulse so each bounce has the same height
                    // whatever the fall speed; 8.3 × 2 = 16.6 is well above LButton's 9.8 jump
                    // impulse, and the cleared counters make two jumps available again.
                    rig.velocity = Vector2.zero;
                    rig.AddForce(Vector2.up * 8.3f * 2, ForceMode2D.Impulse);
                }


                break;



            case "PlatForm":

                // Landing from above restores both jumps.
                if (this.gameObject.transform.position.y > coll.gameObject.transform.position.y)
                {
                    Jump_Step = 0;
                    Jump_State = 0;
                }



                break;



            case "Finish_Line":
                
                // In modes 6 and 5, reaching the line only starts state 1; Update handles the
                // rest.
                if (Global.GravityRun_Game_Mode == 6)   //무한모드 도착하면 다시 전체적으로 재생성 됨
                {
                    if (Hero_Game_State == 0)
                    {
                        Hero_Game_State = 1;
                    }
                }
                else if (Global.GravityRun_Game_Mode == 5)
                {
                    if (Hero_Game_State == 0)
                    {
                        Hero_Game_State = 1;
                        
                    }

                }
                else
                {
                    //마감 : 1단계 :마감1, 2단계, 마감3, Stage Clear , GameCase 1 로 이동
                    if (Hero_Game_State == 0)
                    {
                        // Progress is written only when the mode beats the stored value for this
                        // level; for example, stored "0|2|1" at level 1 with mode 3 becomes
                        // "0|3|1".
                        Hero_Game_State = 1;
                        if (Global.GravityRun_Game_Mode > prefscase_vs_stage_vs_point(Global.GravityRun_Level))
                        {
                            PlayerPrefs_Data_Modify(Global.GravityRun_Level);
                        }


                        Instantiate(_Succes, new Vector2(-10, 0), Quaternion.identity);
                    }
                }
                
                
                break;


        }
            


    }

    public void Go_Menu()
    {
        // Time.timeScale is global and survives the scene change, so it is reset to normal before
        // loading.
        Time.timeScale = 1f;
        SceneManager.LoadScene("Loading");



    }

    /// <summary>
    /// Splits the saved string on '|' and returns the entry at index stage as an int; with "3|1|0"
    /// and stage 1 it returns 1. A stage outside the list returns 0, and int.Parse throws if the
    /// entry is not an integer.
    /// </summary>
    public int prefscase_vs_stage_vs_point(int stage)
    {
        int k = 0;
        string stgvspoint = Global.DashRunSaveLevelArray;
        string[] splitedStg = stgvspoint.Split('|');

        for (int i = 0; i < splitedStg.Length; i++)
        {
            if (i == stage)
            {
                k = int.Parse(splitedStg[i].ToString());
            }



        }
        return k;


    }

    public void PlayerPrefs_Data_Modify(int stage)
    {
        // Replaces the entry at index stage with the current mode, joins the pieces back with '|'
        // without a trailing separator, and writes the result to both Global and PlayerPrefs; a
        // stage outside the list leaves the text unchanged, but it is still written.
        string stgvspoint = Global.DashRunSaveLevelArray;
        string[] splitedStg = stgvspoint.Split('|');

        for (int i = 0; i < splitedStg.Length; i++)
        {
            if (i == stage)
            {
                splitedStg[i] = Global.GravityRun_Game_Mode.ToString();
            }
        }

        string newFile = string.Empty;

        for (int i = 0; i < splitedStg.Length; i++)
        {
            if (i != splitedStg.Length - 1)
            {
                newFile = newFile + splitedStg[i] + "|";
            }
            else
            {
                newFile = newFile + splitedStg[i];
            }
        }

        Global.DashRunSaveLevelArray = newFile;
        PlayerPrefs.SetString("DashRunSaveLevelArray", Global.DashRunSaveLevelArray);
    }

    public void Close_Button_Click()
    {
        // Keeps the current timeScale in Global before going to "GameCase 1", whereas Go_Menu
        // resets it to 1.
        Global.GravityRun_TimeScale = Time.timeScale;
        SceneManager.LoadScene("GameCase 1");

    }


}
