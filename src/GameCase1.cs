/*
 * Drives the start menu. On Start it loads saved progress from PlayerPrefs into Global, restores
 * the sound and speed labels and tints the background at random. When Global.AD_OK is set it also
 * sets up AdMob and Unity Ads, and it always activates Google Play Games. Per-stage progress lives
 * in Global.DashRunSaveLevelArray, a '|'-joined string of integers: prefscase_vs_stage_vs_point
 * reads it, and PlayerPrefs_Data_Modify rewrites and saves it. A stage's stored value plus one is
 * the highest numbered mode that stage unlocks. Button handlers change stage, mode and speed in
 * Global and guard entry with popups, and Game_Start loads the GravityRun scene at the chosen
 * speed.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class GameCase1 : MonoBehaviour {

    public UnityEngine.UI.Text _id;
    public UnityEngine.UI.Text _user_name;

    //================================================
    public BannerView bannerView;

    /// <summary>
    /// Leaderboard ID used both to report the score in Global.GravityRun_Point_Inifinate and to
    /// open that one board.
    /// </summary>
    private string leaderboard_dashrun = "LEADERBOARD_ID_PLACEHOLDER";
    /// <summary>
    /// Achievement IDs unlocked in full by Unlock_Achievement1 to Unlock_Achievement5, one ID per
    /// method in this order.
    /// </summary>
    private string achievement_100 = "ACHIEVEMENT_100_ID_PLACEHOLDER";
    private string achievement_200 = "ACHIEVEMENT_200_ID_PLACEHOLDER";
    private string achievement_300 = "ACHIEVEMENT_300_ID_PLACEHOLDER";
    private string achievement_400 = "ACHIEVEMENT_400_ID_PLACEHOLDER";
    private string achievement_500 = "ACHIEVEMENT_500_ID_PLACEHOLDER";
    //================================================
    public Text _text;

    public Text _textStage_2;
    public Text _textSound;

    /// <summary>
    /// Seven mode labels indexed by game mode 0 to 6; Game_Mode and Start_Game_Mode colour the
    /// selected one red and the rest white.
    /// </summary>
    public UnityEngine.UI.Text[] Game_Mode_Text = new UnityEngine.UI.Text[7];
    public string[] Level_Text = new string[7] {
                                                                      "I",
                                                                      "II",
                                                                      "III",
                                                                      "IV",
                                                                      "V",
                                                                      "Exercise",
                                                                      "Rank-Mode",
                                                                      };

    
    /// <summary>
    /// Indexed by a stage's stored value plus one: a stored -1 gives index 0, "Not Completed", and
    /// stored 0 to 4 give "Completed".
    /// </summary>
    public string[] Level_Text_2 = new string[6] {
                                                                      "Not Completed",
                                                                      "Completed",
                                                                      "Completed",
                                                                      "Completed",
                                                                      "Completed",
                                                                      "Completed",
                                                                      };

    /// <summary>
    /// Set in Start from the object named Bg2; its material colour is picked at random on each
    /// Start.
    /// </summary>
    public SpriteRenderer B_Renderer;
    /// <summary>
    /// Every popup is hidden in Start and again before each mode or stage change, so only the
    /// latest message stays visible.
    /// </summary>
    public GameObject PopupExit;
    public GameObject PopupNetwork;
    public GameObject PopupStageIn_Ok;
    public GameObject PopupInfiniteIn_Ok;
    public GameObject PopupInfiniteOOM_Ok;
    public GameObject PopupGPGS_Ok;
    public GameObject PopupUnityAds_Ok;
    /// <summary>
    /// Set to true once a finished Unity ad has paid its reward. ShowUnityAds clears it before each
    /// show, so repeated Finished results before the next show add nothing.
    /// </summary>
    public bool unity_ads_callback_commit_ok;
    
    
    /// <summary>
    /// Shows "[$-money] : points" for the infinite mode; it is written in Start and again whenever
    /// an ad reward is paid.
    /// </summary>
    public UnityEngine.UI.Text _InfinatePoint;
    public UnityEngine.UI.Text _InfinateMoney;
    public UnityEngine.UI.Text _text_Clear_Level;
    
    /// <summary>
    /// The component on the scene object named "Audio Source", found in Start; Sound_On_Off mutes
    /// and unmutes it.
    /// </summary>
    private AudioSource audio;

    /// <summary>
    /// Creates a new smart-size banner at the bottom of the screen, loads it with a request
    /// carrying no extra options and shows it. Each call replaces the reference in bannerView, and
    /// OnDisable and OnDestroy act on that latest banner.
    /// </summary>
    public void Google_Ad_RequestBanner()
    {
        bannerView = new BannerView("ADMOB_BANNER_UNIT_ID_PLACEHOLDER", AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest.Builder builder = new AdRequest.Builder();
        AdRequest request = builder.Build();
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    //=======================================================
    void OnDisable()
    {
        // Start creates the banner only when Global.AD_OK is set, so the same flag guards this
        // Hide.
        if (Global.AD_OK)
        {
            bannerView.Hide();
        }
    }

    void OnDestroy()
    {
        // Start builds a new banner on every menu load, so the old one is released with the menu.
        if (Global.AD_OK)
        {
            bannerView.Destroy();
        }
    }
    
//=============================================================

    public void GPGS_Login()
    {
        // Sign-in starts only when nobody is signed in yet; the result arrives later through the
        // callback, not when this method returns.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(success =>
            {
                // On success the platform's user id and display name are copied into Global; on
                // failure only a log line is written and Global keeps its old values.
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                    Global._id = Social.localUser.id;
                    Global._user_name = Social.localUser.userName;
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }
            });
        }
    }

    public void Logout()
    {
        // The cast relies on Start having called PlayGamesPlatform.Activate, which makes Play
        // Games the active Social platform; sign-out is skipped when nobody is signed in.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
        }
    }

    /// <summary>
    /// Order matters here. The progress string must be in Global before prefscase_vs_stage_vs_point
    /// is called, and Global.GravityRun_Game_Mode must be set before Start_Game_Mode highlights it.
    /// </summary>
    void Start() 
	{   
        unity_ads_callback_commit_ok = false;
//================================================
        if (Global.AD_OK)
        {
            // Banner and Unity Ads are set up only with Global.AD_OK; the popups and handlers
            // below work either way.
            Google_Ad_RequestBanner();
            InitUnityAds();
        }
//================================================
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the active Social platform, which the casts in Logout,
        // Show_Specific_Leaderboard and LeaderBoard_Point_Send depend on.
        PlayGamesPlatform.Activate();
//================================================

        if(Global.GRStarted == 0)
        {
            // This block runs only while Global.GRStarted is 0 and then sets it to 1, so later
            // Start calls keep the stage already held in Global instead of reading it again.
            if (PlayerPrefs.HasKey("DashStage"))
            {
                Global.GRCurrentLevel = PlayerPrefs.GetInt("DashStage");
                // A saved stage above GravityRun_MaxLevel is cut down to it; for example, saved
                // 120 with a maximum of 99 gives 99 for both GRCurrentLevel and the selected
                // stage.
                if(Global.GRCurrentLevel > Global.GravityRun_MaxLevel)
                {
                    Global.GRCurrentLevel = Global.GravityRun_MaxLevel;
                }
                Global.GravityRun_Level = Global.GRCurrentLevel;
            }
            else
            {
                // With no save, the key is created as 0 and stage 0 is selected; GRCurrentLevel is
                // not assigned on this path.
                PlayerPrefs.SetInt("DashStage", 0);
                Global.GravityRun_Level = 0;
            }
            Global.GRStarted = 1;
        }

//================================================
        PopupExit.SetActive(false);
        PopupNetwork.SetActive(false);
        PopupStageIn_Ok.SetActive(false);
        PopupInfiniteIn_Ok.SetActive(false);
        PopupInfiniteOOM_Ok.SetActive(false);
        PopupGPGS_Ok.SetActive(false);
        PopupUnityAds_Ok.SetActive(false);
//================================================
        B_Renderer = GameObject.Find("Bg2").GetComponent<SpriteRenderer>();
        // Random.Range with int arguments excludes the upper bound, so num runs from 0 to 15 and
        // picks one of the 16 listed tints.
        int num = Random.Range(0, 16);
        switch (num)
        {
            default: B_Renderer.material.color = new Color32(34, 234, 61, 255); break;
            case 0: B_Renderer.material.color = new Color32(249, 202, 4, 255); break;
            case 1: B_Renderer.material.color = new Color32(97, 246, 11, 255); break;
            case 2: B_Renderer.material.color = new Color32(234, 34, 47, 255); break;
            case 3: B_Renderer.material.color = new Color32(34, 127, 234, 255); break;
            case 4: B_Renderer.material.color = new Color32(34, 234, 61, 255); break;
            case 5: B_Renderer.material.color = new Color32(234, 97, 34, 255); break;
            case 6: B_Renderer.material.color = new Color32(0, 188, 133, 255); break;
            case 7: B_Renderer.material.color = new Color32(10, 200, 227, 255); break;
            case 8: B_Renderer.material.color = new Color32(227, 10, 120, 255); break;
            case 9: B_Renderer.material.color = new Color32(171, 26, 161, 255); break;
            case 10: B_Renderer.material.color = new Color32(175, 162, 240, 255); break;
            case 11: B_Renderer.material.color = new Color32(214, 150, 255, 255); break;
            case 12: B_Renderer.material.color = new Color32(150, 177, 255, 255); break;
            case 13: B_Renderer.material.color = new Color32(150, 255, 246, 255); break;
            case 14: B_Renderer.material.color = new Color32(223, 255, 150, 255); break;
            case 15: B_Renderer.material.color = new Color32(246, 231, 146, 255); break;
        }
        audio = GameObject.Find("Audio Source").GetComponent<AudioSource>();
        //==============sound on - off ==================================================
        if (Global.SoundONOFF == 1)
        {

            // A SoundONOFF value of 1 means sound off, so the shared audio source is muted; the
            // label below shows the same state.
            audio.mute = true;
        }
        //=============================================
        if (Global.SoundONOFF == 0)
        {
            _textSound.text = "<color=#07FB24> Sound On </color>";
        }
        else
        {
            _textSound.text = "<color=#FBF3F3> Sound Off </color>";
        }
        //===============Level-mode-exercise-==============================
        string Temp_DashRunSaveLevelArray = string.Empty;
        // Builds 199 "-1" entries and the slot-199 marker 100 joined by '|', with no separator
        // after the last one, e.g. "-1|-1|...|100", so a new array never takes the one-time reset.
        for (int i = 0; i < 200; i++)
        {
            if (i != 199)
            {
                Temp_DashRunSaveLevelArray = Temp_DashRunSaveLevelArray + "-1" + "|";
            }
            else
            {
                Temp_DashRunSaveLevelArray = Temp_DashRunSaveLevelArray + "100";
            }
        }
        // Each of the three counters below is read from PlayerPrefs when present; otherwise it is
        // saved as 0 so later reads find the key.
        if (PlayerPrefs.HasKey("DashPointNormal"))
        {
            Global.GravityRun_Point_Normal = PlayerPrefs.GetInt("DashPointNormal");
        }
        else
        {
            PlayerPrefs.SetInt("DashPointNormal", 0);
            Global.GravityRun_Point_Normal = 0;
        }

        // Key names are matched exactly as spelled here, so renaming one would stop existing saves
        // from being read.
        if (PlayerPrefs.HasKey("InifinateMoney"))
        {
            Global.GravityRun_InifinateMoney = PlayerPrefs.GetInt("InifinateMoney");
        }
        else
        {
            PlayerPrefs.SetInt("InifinateMoney", 0);
            Global.GravityRun_InifinateMoney = 0;
        }

        if (PlayerPrefs.HasKey("DashPointInifinate"))
        {
            Global.GravityRun_Point_Inifinate = PlayerPrefs.GetInt("DashPointInifinate");
        }
        else
        {
            PlayerPrefs.SetInt("DashPointInifinate", 0);
            Global.GravityRun_Point_Inifinate = 0;
        }


        // An existing progress string is loaded as it is; without one, the fresh 200-entry string
        // built above is both saved and put into Global.
        if (PlayerPrefs.HasKey("DashRunSaveLevelArray"))
        {
            Global.DashRunSaveLevelArray = PlayerPrefs.GetString("DashRunSaveLevelArray");
            // One-time check: if slot 199 still reads -1 instead of the marker 100, the selected
            // stage's entry is reset to -1 when it holds a completed value. Slot 199 is then set
            // to 100 so the check never repeats for this save. A string with fewer than 200
            // entries reads 0 here, not -1, and so skips the check.
            if (prefscase_vs_stage_vs_point(199) == -1)
            {
                if (prefscase_vs_stage_vs_point(Global.GravityRun_Level) > -1)
                {
                    PlayerPrefs_Data_Modify(Global.GravityRun_Level, -1);
                }
                PlayerPrefs_Data_Modify(199, 100);
                Debug.Log("Check Completed!!");
            }
        }
        else
        {
            PlayerPrefs.SetString("DashRunSaveLevelArray", Temp_DashRunSaveLevelArray);
            Global.DashRunSaveLevelArray = Temp_DashRunSaveLevelArray;
        }
        // The first mode shown is the stage's stored value plus one; for example, stored -1
        // selects mode 0 and stored 1 selects mode 2. Start_Game_Mode then caps it at 3.
        Global.GravityRun_Game_Mode = prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1;
        Start_Game_Mode();
        _text.text = Global.GravityRun_TimeScale.ToString();
        // Stages are shown one-based, so level 0 with a maximum of 99 reads "1/100".
        _textStage_2.text = (Global.GravityRun_Level + 1).ToString() + "/" + (Global.GravityRun_MaxLevel + 1).ToString();
        _InfinatePoint.text = "[$-" + Global.GravityRun_InifinateMoney.ToString() + "] : " + Global.GravityRun_Point_Inifinate.ToString();

        // Game_Mode lets Rank-Mode (index 6) open only when GRCurrentLevel is at least this value.
        // Global.GravityRun_Next_Open_Stage is reset to 0 on every Start.
        Global.GravityRun_Infinite_Open_Stage = 50;
        Global.GravityRun_Next_Open_Stage = 0;



    }

    //==========================================================
    public void InitUnityAds()
    {
        // Starts Unity Ads for this game ID with test mode off; Start calls it only when
        // Global.AD_OK is set.
        Advertisement.Initialize("UNITY_ADS_GAME_ID_PLACEHOLDER" , false);
    }

    public bool CheckAds()
    {
        // True when Unity Ads has an ad ready for the default placement.
        return Advertisement.IsReady();
    }

    //==========================================================
    public void ShowUnityAds()
    {
        // Cleared first so this show's reward can be credited exactly once in OnShowResult.
        unity_ads_callback_commit_ok = false;
        // With no network route the network popup shows; with a route but no ad ready, the Unity
        // Ads popup shows instead.
        if (internet_connect())
        {
            if (Advertisement.IsReady())
            {
                
                ShowOptions options = new ShowOptions();
                options.resultCallback = (OnShowResult);
                // A null placement ID shows the default placement, and OnShowResult receives how
                // the viewing ended.
                Advertisement.Show(null,options);
            }
            else
            {
                PopupUnityAds_Ok.SetActive(true);
            }

        }
        else
        {
            PopupNetwork.SetActive(true);
        }
    }

    //==============================================

    public static void OnShowResult(ShowResult ret)
    {
        // Static so it can serve as the result callback; it finds the menu component again through
        // the object named "GameCase1". Only a finished ad pays: two units of InifinateMoney,
        // saved at once and shown in the label, so for example 3 becomes 5. Skipped and failed ads
        // change nothing.
        switch (ret)
        {
            case ShowResult.Finished:
                {
                    if (GameObject.Find("GameCase1").GetComponent<GameCase1>().unity_ads_callback_commit_ok == false)
                    {

                        Global.GravityRun_InifinateMoney += 2;
                        PlayerPrefs.SetInt("InifinateMoney", Global.GravityRun_InifinateMoney);
                        GameObject.Find("GameCase1").GetComponent<GameCase1>()._InfinatePoint.text = "[$-" + Global.GravityRun_InifinateMoney.ToString() + "] : " + Global.GravityRun_Point_Inifinate.ToString();
                        GameObject.Find("GameCase1").GetComponent<GameCase1>().unity_ads_callback_commit_ok = true;
                    }
                }
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;

            default: break;
        }
    }
    

    //=================================================================
    
    public bool internet_connect()
    {
        // True when Unity reports reachability over a local area network or mobile carrier data,
        // and false otherwise.
        bool check = false;

        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                {
                    check = true;
                    break;
                }
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                {
                    check = true;
                    break;
                }
            default:
                {
                    check = false;
                    break;
                }

        }
        return check;
    }
    //=======================================================
	public void Sound_On_Off()
	{
        // Toggles between 0 (unmuted, green "Sound On") and 1 (muted, white "Sound Off"); the
        // value is kept in Global only and is not written to PlayerPrefs here.
        if (Global.SoundONOFF == 0)
        {
            Global.SoundONOFF = 1;
            _textSound.text = "<color=#FBF3F3> Sound Off </color>";
            audio.mute = true;
        }
        else
        {
            Global.SoundONOFF = 0;
            _textSound.text = "<color=#07FB24> Sound On </color>";
            audio.mute = false;
        }
	}
	//=======================================================
    public void Mode_Vs_Life()
    {
        // Modes 0 to 4 start with 3 lives and modes 5 and 6 with 5; any other mode value leaves
        // Global.GravityRun_Hero_Life unchanged.
        switch (Global.GravityRun_Game_Mode)
        {
            case 0: Global.GravityRun_Hero_Life = 3; break;
            case 1: Global.GravityRun_Hero_Life = 3; break;
            case 2: Global.GravityRun_Hero_Life = 3; break;
            case 3: Global.GravityRun_Hero_Life = 3; break;
            case 4: Global.GravityRun_Hero_Life = 3; break;
            case 5: Global.GravityRun_Hero_Life = 5; break;
            case 6: Global.GravityRun_Hero_Life = 5; break;
        }
    }

    //======================================================
    public void Game_Mode(int index)
    {
        // All popups close first, so an earlier refusal message disappears when a new mode is
        // picked.
        PopupExit.SetActive(false);
        PopupNetwork.SetActive(false);
        PopupStageIn_Ok.SetActive(false);
        PopupInfiniteIn_Ok.SetActive(false);
        PopupInfiniteOOM_Ok.SetActive(false);
        PopupGPGS_Ok.SetActive(false);
        PopupUnityAds_Ok.SetActive(false);

        if (index == 6)
        {
            // Rank-Mode needs GRCurrentLevel of at least Global.GravityRun_Infinite_Open_Stage (50
            // after Start) and at least one unit of InifinateMoney. Each failed check shows its
            // own popup and leaves the current mode unchanged.
            if (Global.GRCurrentLevel < Global.GravityRun_Infinite_Open_Stage)
            {
                PopupInfiniteIn_Ok.SetActive(true);
                return;
            }
            if (Global.GravityRun_InifinateMoney < 1)
            {
                PopupInfiniteOOM_Ok.SetActive(true);
                return;
            }
        }

        //============================================================
        if (index < 5)
        {

            // A numbered mode is allowed up to the stage's stored value plus one, so stored -1
            // allows only mode 0 and stored 1 allows modes 0 to 2. A refused mode returns at once,
            // without touching lives or the highlight.
            if (prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1 + 1 > index)
            {
                Global.GravityRun_Game_Mode = index;
            }
            else
            {
                return;
            }

        }
        else
        {
            // Exercise (5), and Rank-Mode (6) once it passes the checks above, are set without any
            // per-stage check.
            Global.GravityRun_Game_Mode = index;
        }
        //============================================================
        Mode_Vs_Life();
        // Colours the chosen label red and the other six white; every one of the seven
        // Game_Mode_Text entries must be assigned.
        for (int i = 0; i < 7; i++)
        {
            if (i == index)
            {
                Game_Mode_Text[i].text = "<color=#FF0000>" + Level_Text[i] + "</color>";
            }
            else
            {
                Game_Mode_Text[i].text = "<color=#FFFFFF>" + Level_Text[i] + "</color>";
            }
        }
    }

    public void Start_Game_Mode()
    {
        // Caps the opening mode at 3, so a stage stored as 3 or more opens on mode IV, while
        // Game_Mode can still select V when the stored value is at least 3.
        if (Global.GravityRun_Game_Mode >= 3)
        {
            Global.GravityRun_Game_Mode = 3;
        }

        Mode_Vs_Life();
        for (int i = 0; i < 7; i++)
        {
            if (i == Global.GravityRun_Game_Mode)
            {
                Game_Mode_Text[i].text = "<color=#FF0000>" + Level_Text[i] + "</color>";
            }
            else
            {
                Game_Mode_Text[i].text = "<color=#FFFFFF>" + Level_Text[i] + "</color>";
            }
        }
        // The completion label is indexed by the stored value plus one, not by the capped mode.
        _text_Clear_Level.text = "<color=#FFFFFF>[ " + Level_Text_2[prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1].ToString() + " ]</color>";

    }
    

	//=======================================================
		public void Game_Start()
	{
        // Numbered modes re-check the unlock rule from Game_Mode: the stored value plus one must
        // be at least the mode, so stored 0 allows modes 0 and 1. Otherwise the stage popup shows
        // and no scene loads.
        if (Global.GravityRun_Game_Mode < 5)
        {
            if (prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1 >= Global.GravityRun_Game_Mode)
            {
                Time.timeScale = Global.GravityRun_TimeScale;
                UnityEngine.SceneManagement.SceneManager.LoadScene("GravityRun");
            }
            else
            {
                PopupStageIn_Ok.SetActive(true);
            }
        }
        else
        {
            // Rank-Mode spends one InifinateMoney per start and saves it at once; the balance was
            // checked in Game_Mode when the mode was picked.
            if (Global.GravityRun_Game_Mode == 6)
            {
                Global.GravityRun_InifinateMoney--;
                PlayerPrefs.SetInt("InifinateMoney", Global.GravityRun_InifinateMoney);
            }
            // Time.timeScale takes the chosen speed before the GravityRun scene loads.
            Time.timeScale = Global.GravityRun_TimeScale;
            UnityEngine.SceneManagement.SceneManager.LoadScene("GravityRun");
        }
	}
	//===============================================
    void Update()
    {

        // Escape, which the Android back button also sends, opens the exit confirmation rather
        // than quitting directly.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PopupExit.SetActive(true);
        }
       
    }

    //==========================================
    //==========================================
    public void PopupExit_Ok()
    {
        PopupExit.SetActive(false);
        Application.Quit();  // exit app
    }

    /// <summary>
    /// This and each handler below close a single popup and do nothing else.
    /// </summary>
    public void PopupExit_No()
    {
        PopupExit.SetActive(false);
    }

    public void PopupNetwork_Ok()
    {
        PopupNetwork.SetActive(false);
    }

    public void StageInCan_Ok()
    {
        PopupStageIn_Ok.SetActive(false);
    }

    public void InfiniteInCan_Ok()
    {
        PopupInfiniteIn_Ok.SetActive(false);
    }

    public void InfiniteInOOMCan_Ok()
    {
        PopupInfiniteOOM_Ok.SetActive(false);
    }

    public void PopupGPGSCan_Ok()
    {
        PopupGPGS_Ok.SetActive(false);
    }
    
    public void PopupUnityAdsCan_Ok()
    {
        PopupUnityAds_Ok.SetActive(false);
    }


    //==================================================
	public void Speed_up()
	{
		// Speed rises by 0.1 per press only while it is below 1.4; the label is refreshed either
		// way.
		if(Global.GravityRun_TimeScale < 1.4f)
		{
			Global.GravityRun_TimeScale += 0.1f;	
		}
		_text.text = Global.GravityRun_TimeScale.ToString();
	}
	
	//==========================================================
	public void Speed_dwon()
	{
		// Speed falls by 0.1 per press only while it is above 0.9; Game_Start copies the result
		// into Time.timeScale.
		if(Global.GravityRun_TimeScale > 0.9f)
        {
            Global.GravityRun_TimeScale -= 0.1f;	
		}
		_text.text = Global.GravityRun_TimeScale.ToString();
	}
	//============Stage-up====================================
	public void Stage_up()
	{
        PopupExit.SetActive(false);
        PopupNetwork.SetActive(false);
        PopupStageIn_Ok.SetActive(false);
        PopupInfiniteIn_Ok.SetActive(false);
        PopupInfiniteOOM_Ok.SetActive(false);
        PopupGPGS_Ok.SetActive(false);
        PopupUnityAds_Ok.SetActive(false);
        
        // Moves up one stage only while below GravityRun_MaxLevel and only as far as
        // GRCurrentLevel; for example, level 4 with GRCurrentLevel 4 stays at 4.
        if (Global.GravityRun_Level < Global.GravityRun_MaxLevel)
        {
            if (Global.GravityRun_Level < Global.GRCurrentLevel)
            {
                Global.GravityRun_Level++;
                // The new stage's mode is its stored value plus one, capped at 3, and then goes
                // through Game_Mode, which sets lives and the highlight.
                Global.GravityRun_Game_Mode = prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1;

                if (Global.GravityRun_Game_Mode >= 3)
                {
                    Global.GravityRun_Game_Mode = 3;
                }
                Game_Mode(Global.GravityRun_Game_Mode);
                _textStage_2.text = (Global.GravityRun_Level + 1).ToString() + "/" + (Global.GravityRun_MaxLevel + 1).ToString();
                _text_Clear_Level.text = "<color=#FFFFFF>[ " + Level_Text_2[prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1].ToString() + " ]</color>";

            }
        }
	}
	//============Stage-down===================================
	public void Stage_down()
	{
        PopupExit.SetActive(false);
        PopupNetwork.SetActive(false);
        PopupStageIn_Ok.SetActive(false);
        PopupInfiniteIn_Ok.SetActive(false);
        PopupInfiniteOOM_Ok.SetActive(false);
        PopupGPGS_Ok.SetActive(false);
        PopupUnityAds_Ok.SetActive(false);

        // Steps down one stage while above 0, then updates mode, lives and labels the same way as
        // Stage_up.
        if (Global.GravityRun_Level > 0)
        {
            if (Global.GravityRun_Level - 1 <= Global.GRCurrentLevel)
            {
                Global.GravityRun_Level--;
                Global.GravityRun_Game_Mode = prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1;

                if (Global.GravityRun_Game_Mode >= 3)
                {
                    Global.GravityRun_Game_Mode = 3;
                }
                Game_Mode(Global.GravityRun_Game_Mode);
                _textStage_2.text = (Global.GravityRun_Level + 1).ToString() + "/" + (Global.GravityRun_MaxLevel + 1).ToString();
                _text_Clear_Level.text = "<color=#FFFFFF>[ " + Level_Text_2[prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1].ToString() + " ]</color>";
            }
           
        }
	}

    /// <summary>
    /// Re-applies the mode, lives and labels for the stage already selected, without changing the
    /// stage.
    /// </summary>
    public void Stage_Current()
    {
        PopupExit.SetActive(false);
        PopupNetwork.SetActive(false);
        PopupStageIn_Ok.SetActive(false);
        PopupInfiniteIn_Ok.SetActive(false);
        PopupInfiniteOOM_Ok.SetActive(false);
        PopupGPGS_Ok.SetActive(false);
        PopupUnityAds_Ok.SetActive(false);

        // Same cap at 3 as Stage_up and Stage_down before calling Game_Mode.
        Global.GravityRun_Game_Mode = prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1;
        if (Global.GravityRun_Game_Mode >= 3)
        {
            Global.GravityRun_Game_Mode = 3;
        }
        Game_Mode(Global.GravityRun_Game_Mode);
        _textStage_2.text = (Global.GravityRun_Level + 1).ToString() + "/" + (Global.GravityRun_MaxLevel + 1).ToString();
        _text_Clear_Level.text = "<color=#FFFFFF>[ " + Level_Text_2[prefscase_vs_stage_vs_point(Global.GravityRun_Level) + 1].ToString() + " ]</color>";
    }


    //========================================================
    
	public int prefscase_vs_stage_vs_point(int stage)
    {
        // Returns the integer stored for a stage in the '|'-separated string; for example,
        // "-1|2|100" with stage 1 gives 2. A stage outside the entries returns 0, and an entry
        // that is not an integer makes int.Parse throw.
        int ret_value = 0;
        string array_get = Global.DashRunSaveLevelArray;
        string[] split_array = array_get.Split('|');

        for (int get = 0; get < split_array.Length; get++)
        {
            if (get == stage)
            {
                ret_value = int.Parse(split_array[get]);
            }
        }
        return ret_value;
    }

    //========================================================
    
	public void PlayerPrefs_Data_Modify(int stage, int update_value)
    {
        // Replaces one stage's entry and joins the entries back with '|' and no trailing
        // separator, so "-1|-1|100" with (1, 2) becomes "-1|2|100". The result is put into Global
        // and PlayerPrefs; a stage outside the entries writes the string back unchanged.
        string array_get = Global.DashRunSaveLevelArray;
        string[] split_array = array_get.Split('|');

        for (int get = 0; get < split_array.Length; get++)
        {
            if (get == stage)
            {
                split_array[get] = update_value.ToString();
            }
        }
        //==================================================================

        string Temp_array = string.Empty;
        for (int i = 0; i < split_array.Length; i++)
        {
            if (i != split_array.Length - 1)
            {
                Temp_array = Temp_array + split_array[i] + "|";
            }
            else
            {
                Temp_array = Temp_array + split_array[i];
            }
        }
        Global.DashRunSaveLevelArray = Temp_array;
        PlayerPrefs.SetString("DashRunSaveLevelArray", Global.DashRunSaveLevelArray);
    }

    public void ShowLeaderBoard()
    {
        // Opens the platform's leaderboard list only when signed in; otherwise nothing happens.
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }

    }
    
    public void Show_Specific_Leaderboard()
    {
        // Opens only the leaderboard_dashrun board through the Play Games cast, and does nothing
        // when signed out.
        if (Social.localUser.authenticated)
        {
            
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard_dashrun);
            
        }

    }
    
    public void LeaderBoard_Point_Send()
    {
        if (Social.localUser.authenticated)
        {

            // Submits the infinite-mode points. On success the board opens, on failure nothing is
            // shown, and when signed out the Play Games popup appears instead.
            Social.ReportScore(Global.GravityRun_Point_Inifinate, leaderboard_dashrun, success =>
            {
                if (success)
                {
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard_dashrun);
                }
                else
                {

                }

            });
        }
        else
        {
            PopupGPGS_Ok.SetActive(true);
        }
    }
//================================================================

    public void Unlock_Achievement1()
    {
        // Reporting 100.0 progress unlocks achievement_100 outright, and the result is only
        // logged; Unlock_Achievement2 to 5 do the same for their own IDs.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement_100, 100.0, success =>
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
    //================================================================

    public void Unlock_Achievement2()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement_200, 100.0, success =>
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

    //================================================================
    
    public void Unlock_Achievement3()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement_300, 100.0, success =>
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

    //============================================================
    
    public void Unlock_Achievement4()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement_400, 100.0, success =>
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
    //==========================================================
    
    public void Unlock_Achievement5()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievement_500, 100.0, success =>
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
            // Opens the achievements list only when signed in; otherwise nothing happens.
            Social.ShowAchievementsUI();
        }

    }
}
