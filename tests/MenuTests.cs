using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void First_menu_start_writes_defaults_and_shows_stage_speed_money_mode_and_labels()
    {
        GameCase1 menu = Menu();
        Assert.Equal(0, PlayerPrefs.GetInt("DashStage"));
        Assert.True(PlayerPrefs.HasKey("DashPointNormal"));
        Assert.Equal(0, PlayerPrefs.GetInt("DashPointNormal"));
        Assert.True(PlayerPrefs.HasKey("InifinateMoney") && PlayerPrefs.HasKey("DashPointInifinate"));
        Assert.Equal(Save(-1, 0), PlayerPrefs.GetString("DashRunSaveLevelArray"));
        Assert.Equal("1/120", Text("Stage"));
        Assert.Equal("1", Text("Speed"));
        Assert.Equal("[$-0] : 0", Text("Rank"));
        Assert.Equal("<color=#FF0000>I</color>", Text("Mode I"));
        Assert.Equal("<color=#FFFFFF>II</color>", Text("Mode II"));
        Assert.Equal("<color=#FFFFFF>[ Not Completed ]</color>", Text("Clear"));
        Assert.Equal("<color=#07FB24> Sound On </color>", Text("Sound"));
        Assert.Equal(1f, Get<SpriteRenderer>("Bg2").material.color.a);
        Assert.NotNull(menu.bannerView);
        Assert.False(Shown("PopupExit"));
    }

    [Fact]
    public void Saved_progress_is_restored_once_per_launch_and_clamped_to_the_last_stage()
    {
        PlayerPrefs.SetInt("DashStage", 7);
        PlayerPrefs.SetInt("InifinateMoney", 3);
        PlayerPrefs.SetInt("DashPointInifinate", 42);
        PlayerPrefs.SetString("DashRunSaveLevelArray", Save(7, 1));
        Menu();
        Assert.Equal("8/120", Text("Stage"));
        Assert.Equal("[$-3] : 42", Text("Rank"));
        Assert.Equal("<color=#FF0000>III</color>", Text("Mode III"));
        Assert.Equal("<color=#FFFFFF>[ Completed ]</color>", Text("Clear"));
        PlayerPrefs.SetInt("DashStage", 500);
        Menu();
        Assert.Equal("8/120", Text("Stage"));
        Global.GRStarted = 0;
        Menu();
        Assert.Equal("120/120", Text("Stage"));
    }

    [Fact]
    public void Slot_199_resets_the_current_stage_entry_once()
    {
        PlayerPrefs.SetString("DashRunSaveLevelArray", Save(0, 2, -1));
        GameCase1 menu = Menu();
        Assert.Equal(-1, menu.prefscase_vs_stage_vs_point(0));
        Assert.Equal(100, menu.prefscase_vs_stage_vs_point(199));
        menu.PlayerPrefs_Data_Modify(0, 2);
        Assert.Equal(2, Menu().prefscase_vs_stage_vs_point(0));
    }

    [Fact]
    public void A_new_save_skips_the_slot_199_reset_so_a_clear_closed_before_the_unlock_stays()
    {
        Run();
        Touch(Manager.Finish_Line);
        Do("frames 101", "send Hero Close_Button_Click", "frames 1");
        Assert.Equal("<color=#FFFFFF>[ Completed ]</color>", Text("Clear"));
        Global.GRStarted = 0;
        Menu();
        Assert.Equal("<color=#FFFFFF>[ Completed ]</color>", Text("Clear"));
    }

    [Fact]
    public void Save_array_reads_and_writes_one_entry_and_ignores_stages_outside_it()
    {
        GameCase1 menu = Menu();
        menu.PlayerPrefs_Data_Modify(3, 2);
        Assert.Equal(2, menu.prefscase_vs_stage_vs_point(3));
        Assert.Equal(Save(3, 2), PlayerPrefs.GetString("DashRunSaveLevelArray"));
        menu.PlayerPrefs_Data_Modify(250, 4);
        Assert.Equal(Save(3, 2), Global.DashRunSaveLevelArray);
        Assert.Equal(0, menu.prefscase_vs_stage_vs_point(250));

        Hero hero = new GameObject("Hero").AddComponent<Hero>();
        Global.GravityRun_Game_Mode = 4;
        hero.PlayerPrefs_Data_Modify(5);
        Assert.Equal(4, hero.prefscase_vs_stage_vs_point(5));
        Assert.Equal(2, hero.prefscase_vs_stage_vs_point(3));
        Assert.Equal(0, hero.prefscase_vs_stage_vs_point(-1));
        Assert.Equal(Global.DashRunSaveLevelArray, PlayerPrefs.GetString("DashRunSaveLevelArray"));
    }

    [Fact]
    public void Sound_toggle_switches_label_and_mute_and_a_muted_game_stays_muted_in_the_run()
    {
        Menu();
        Do("send GameCase1 Sound_On_Off");
        Assert.Equal("<color=#FBF3F3> Sound Off </color>", Text("Sound"));
        Assert.True(Get<AudioSource>("Audio Source").mute);
        Do("send GameCase1 Game_Start", "frames 1");
        Assert.True(Get<AudioSource>("Audio Source").mute);
        Menu();
        Assert.True(Get<AudioSource>("Audio Source").mute);
        Do("send GameCase1 Sound_On_Off");
        Assert.Equal("<color=#07FB24> Sound On </color>", Text("Sound"));
        Assert.False(Get<AudioSource>("Audio Source").mute);
    }

    [Fact]
    public void Speed_moves_in_tenths_between_about_09_and_14()
    {
        Menu();
        Do("send GameCase1 Speed_up");
        Assert.Equal(1.1f, Global.GravityRun_TimeScale, 3);
        Assert.Equal(Global.GravityRun_TimeScale.ToString(), Text("Speed"));
        Do("send GrSpeedDown OnMouseDown");
        Assert.Equal(1.0f, Global.GravityRun_TimeScale, 3);
        for (int i = 0; i < 10; i++)
            Do("send GrSpeedUp OnMouseDown");
        Assert.InRange(Global.GravityRun_TimeScale, 1.39f, 1.51f);
        for (int i = 0; i < 10; i++)
            Do("send GameCase1 Speed_dwon");
        Assert.InRange(Global.GravityRun_TimeScale, 0.79f, 0.91f);
        Assert.Equal(Global.GravityRun_TimeScale.ToString(), Text("Speed"));
    }

    [Fact]
    public void Stage_select_moves_only_up_to_the_highest_unlocked_stage()
    {
        PlayerPrefs.SetInt("DashStage", 2);
        Menu();
        Do("send GameCase1 Stage_up");
        Assert.Equal("3/120", Text("Stage"));
        Do("send GameCase1 Stage_down", "send GameCase1 Stage_down", "send GameCase1 Stage_down");
        Assert.Equal("1/120", Text("Stage"));
        Do("send GameCase1 Stage_up", "send GameCase1 Stage_Current");
        Assert.Equal("2/120", Text("Stage"));
        Do("send StageMoveUp OnMouseDown");
        Assert.Equal("3", Text("Stage"));
        Do("send StageMoveUp OnMouseDown");
        Assert.Equal("<color=#232323>4</color>", Text("Stage"));
        Do("send StageMoveDown OnMouseDown");
        Assert.Equal("3", Text("Stage"));
    }

    [Fact]
    public void Rank_mode_needs_stage_50_and_money_and_a_difficulty_needs_the_one_before_it()
    {
        GameCase1 menu = Menu();
        Do("send GameCase1 Game_Mode 6");
        Assert.True(Shown("PopupInfiniteIn_Ok"));
        Assert.Equal(0, Global.GravityRun_Game_Mode);
        Global.GRCurrentLevel = 50;
        Do("send GameCase1 Game_Mode 6");
        Assert.True(Shown("PopupInfiniteOOM_Ok"));
        Assert.False(Shown("PopupInfiniteIn_Ok"));
        Global.GravityRun_InifinateMoney = 1;
        Do("send GameCase1 Game_Mode 6");
        Assert.Equal(6, Global.GravityRun_Game_Mode);
        Assert.Equal(5, Global.GravityRun_Hero_Life);
        Assert.Equal("<color=#FF0000>Rank-Mode</color>", Text("Mode Rank-Mode"));
        Do("send GameCase1 Game_Mode 1");
        Assert.Equal(6, Global.GravityRun_Game_Mode);
        menu.PlayerPrefs_Data_Modify(0, 0);
        Do("send GameCase1 Game_Mode 1");
        Assert.Equal(1, Global.GravityRun_Game_Mode);
        Assert.Equal(3, Global.GravityRun_Hero_Life);
        Do("send GameCase1 Game_Mode 5");
        Assert.Equal("<color=#FF0000>Exercise</color>", Text("Mode Exercise"));
    }

    [Fact]
    public void Rank_run_spends_one_money_and_starts_at_the_chosen_speed()
    {
        PlayerPrefs.SetInt("DashStage", 50);
        PlayerPrefs.SetInt("InifinateMoney", 2);
        Menu();
        Do("send GameCase1 Speed_up", "send GameCase1 Game_Mode 6", "send GameCase1 Game_Start");
        Assert.Equal("GravityRun", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("InifinateMoney"));
        Assert.Equal(1.1f, Time.timeScale, 3);
    }

    [Fact]
    public void Start_on_a_locked_difficulty_shows_its_popup_while_GrStart_starts_the_run()
    {
        PlayerPrefs.SetInt("DashStage", 1);
        PlayerPrefs.SetString("DashRunSaveLevelArray", Save(0, 2));
        Menu();
        Do("send GameCase1 Stage_down", "send StageMoveUp OnMouseDown", "send GameCase1 Game_Start");
        Assert.Equal(3, Global.GravityRun_Game_Mode);
        Assert.True(Shown("PopupStageIn_Ok"));
        Assert.Equal("GameCase 1", Scene);
        Do("send GrStart OnMouseDown");
        Assert.Equal("GravityRun", Scene);
    }

    [Fact]
    public void Finished_video_pays_two_money_once_and_saves_it()
    {
        Menu();
        Do("net on", "send GameCase1 ShowUnityAds");
        Assert.Equal(2, PlayerPrefs.GetInt("InifinateMoney"));
        Assert.Equal("[$-2] : 0", Text("Rank"));
        GameCase1.OnShowResult(ShowResult.Finished);
        Assert.Equal(2, Global.GravityRun_InifinateMoney);
    }

    [Fact]
    public void Video_needs_a_network_and_a_ready_ad_service()
    {
        Global.AD_OK = false;
        GameCase1 menu = Menu();
        Assert.Null(menu.bannerView);
        Do("send GameCase1 ShowUnityAds");
        Assert.True(Shown("PopupNetwork"));
        Do("net on", "send GameCase1 ShowUnityAds");
        Assert.True(Shown("PopupUnityAds_Ok"));
        Assert.Equal(0, Global.GravityRun_InifinateMoney);
    }

    // What sending the score, unlocking achievements 1 to 5 and showing them prints.
    static string Reported(string manager, string score) =>
        Printed(Enumerable.Range(1, 5).Select(i => "send " + manager + " Unlock_Achievement" + i)
            .Prepend("send " + manager + " LeaderBoard_Point_Send" + score).Append("send " + manager + " Show_Achievement_List").ToArray());

    [Fact]
    public void Signed_in_player_sends_the_rank_best_unlocks_achievements_and_signs_out()
    {
        PlayerPrefs.SetInt("DashPointInifinate", 42);
        Menu();
        Do("account ann", "send GameCase1 GPGS_Login");
        string shown = Reported("GameCase1", "");
        Assert.Contains("Leaderboard LEADERBOARD_ID_PLACEHOLDER: 42", shown);
        for (int i = 1; i <= 5; i++)
            Assert.Contains("Achievement ACHIEVEMENT_" + i + "00_ID_PLACEHOLDER: 100%", shown);
        Assert.False(Shown("PopupGPGS_Ok"));
        Do("send GameCase1 Logout", "send GameCase1 LeaderBoard_Point_Send");
        Assert.True(Shown("PopupGPGS_Ok"));
    }

    [Fact]
    public void Run_reports_scores_and_achievements_only_while_signed_in()
    {
        Do("account ann");
        Run();
        Assert.DoesNotContain("Leaderboard", Printed("send GRManger LeaderBoard_Point_Send 77"));
        Social.localUser.Authenticate(success => { });
        string shown = Reported("GRManger", " 77");
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 77", shown);
        for (int i = 1; i <= 5; i++)
            Assert.Contains("Achievement YOUR_ACHIEVEMENT_" + i + "_ID: 100%", shown);
    }

    [Fact]
    public void Back_key_opens_the_exit_popup_No_closes_it_and_OK_quits()
    {
        Menu();
        Do("key Escape", "frames 1");
        Assert.True(Shown("PopupExit"));
        Do("send GameCase1 PopupExit_No", "key", "frames 1");
        Assert.False(Shown("PopupExit"));
        Do("key Escape", "frames 1", "send GameCase1 PopupExit_Ok");
        Assert.False(Shown("PopupExit"));
        Assert.True(Host.Quit);
    }

    [Fact]
    public void Each_popup_close_button_hides_its_popup()
    {
        GameCase1 menu = Menu();
        (GameObject popup, string close)[] buttons = {
            (menu.PopupNetwork, "PopupNetwork_Ok"), (menu.PopupStageIn_Ok, "StageInCan_Ok"),
            (menu.PopupInfiniteIn_Ok, "InfiniteInCan_Ok"), (menu.PopupInfiniteOOM_Ok, "InfiniteInOOMCan_Ok"),
            (menu.PopupGPGS_Ok, "PopupGPGSCan_Ok"), (menu.PopupUnityAds_Ok, "PopupUnityAdsCan_Ok") };
        foreach (var (popup, close) in buttons)
        {
            popup.SetActive(true);
            Do("send GameCase1 " + close);
            Assert.False(popup.activeSelf);
        }
    }
}
