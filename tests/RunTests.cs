using UnityEngine;
using Xunit;

public class RunTests : Play
{
    static int Tagged(params string[] tags)
    {
        int count = 0;
        foreach (string tag in tags)
            count += GameObject.FindGameObjectsWithTag(tag).Length;
        return count;
    }

    [Fact]
    public void Run_shows_Ready_then_Go_then_spawns_a_map_column_every_015_seconds_with_its_HUD()
    {
        Run();
        Do("frames 123");
        Assert.False(Shown("Ready"));
        Do("frames 1");
        Assert.True(Shown("Ready"));
        Do("frames 125");
        Assert.False(Shown("Ready"));
        Assert.True(Shown("Go"));
        Do("frames 100");
        Assert.False(Shown("Go"));
        Assert.Equal(20, Manager.MapSizeX);
        Assert.Equal(0, Tagged("PlatForm"));
        Do("frames 90");
        Assert.InRange(Manager.Monster_Create_Index, 9, 10);
        Assert.True(Tagged("PlatForm") >= Manager.Monster_Create_Index);
        Assert.Equal("Stage : 1(" + Manager.Monster_Create_Index * 100 / 20 + "%)", Text("Level"));
        Assert.Equal("Life :  3", Text("Life"));
        Assert.Equal("Score : 0", Text("Score"));
    }

    [Fact]
    public void Exercise_spawns_a_random_pattern_every_18_seconds()
    {
        Run(5);
        Do("frames 349");
        Assert.Equal("Exercise", Text("Level"));
        Assert.Equal(0, Tagged("Bad", "Vise", "JumpBar", "PlatForm"));
        Do("frames 110");
        Assert.NotEqual(0, Tagged("Bad", "Vise", "JumpBar", "PlatForm"));
        Assert.Null(Manager.Map_Value);
    }

    [Fact]
    public void Rank_run_plays_a_random_map_and_rebuilds_it_after_the_finish_line()
    {
        PlayerPrefs.SetInt("DashStage", 50);
        PlayerPrefs.SetInt("InifinateMoney", 1);
        Hero hero = Run(6);
        Do("frames 420");
        Assert.Equal("Rank", Text("Level"));
        Assert.True(Manager.Monster_Create_Index > 5);
        Touch(Manager.Finish_Line);
        Assert.Equal(1, hero.Hero_Game_State);
        Assert.False(Shown("Success(Clone)"));
        Do("frames 35");
        Assert.Equal(0, hero.Hero_Game_State);
        Assert.InRange(Manager.Monster_Create_Index, 0, 1);
        Assert.Equal("GravityRun", Scene);
    }

    [Fact]
    public void Rank_best_score_is_saved_on_death_only_when_beaten()
    {
        PlayerPrefs.SetInt("DashStage", 50);
        PlayerPrefs.SetInt("InifinateMoney", 2);
        PlayerPrefs.SetInt("DashPointInifinate", 3);
        Hero hero = Run(6);
        Global.GravityRun_Point = 9;
        for (int i = 0; i < 5; i++)
            Touch(Manager.Large_Saw);
        Assert.Equal(2, hero.Hero_Game_State);
        Assert.Equal(4, PlayerPrefs.GetInt("DashPointInifinate"));
        Run(6);
        Global.GravityRun_Point = 6;
        for (int i = 0; i < 5; i++)
            Touch(Manager.Large_Saw);
        Assert.Equal(4, PlayerPrefs.GetInt("DashPointInifinate"));
    }

    [Fact]
    public void Touch_on_the_left_half_jumps_and_once_more_in_the_air_RButton_slides_MButton_flips_gravity_when_armed()
    {
        Hero hero = Run();
        Do("tap 1000", "frames 1");
        Assert.Equal(0, hero.Jump_State);
        Do("tap 100", "frames 1");
        Assert.Equal(1, hero.Jump_Step);
        Assert.Equal(9.8f, hero.rig.velocity.y);
        Do("tap 100", "frames 1");
        Assert.Equal(2, hero.Jump_Step);
        hero.rig.velocity = Vector2.zero;
        Do("tap 100", "frames 1");
        Assert.Equal(0f, hero.rig.velocity.y);

        Do("send RButton OnMouseDown");
        Assert.Equal(1, hero.Sliding_Ok);
        Assert.Equal(0.9f, hero.transform.localScale.y, 3);
        Do("send RButton OnMouseUp");
        Assert.Equal(0, hero.Sliding_Ok);
        Assert.Equal(1f, hero.transform.localScale.y, 3);

        Do("send MButton OnMouseDown");
        Assert.Equal(-9.8f, Physics2D.gravity.y);
        hero.Stair_On = true;
        Do("send MButton OnMouseDown");
        Assert.Equal(9.8f, Physics2D.gravity.y);
        Assert.False(hero.Stair_On);
    }

    [Fact]
    public void Good_item_scores_and_hides_bad_hits_cost_a_point_and_a_life_with_the_bad_effect_until_death()
    {
        Hero hero = Run();
        GameObject bird = Touch(Manager.GoodBird);
        Assert.Equal(1, Global.GravityRun_Point);
        Assert.False(bird.GetComponent<Renderer>().enabled);
        Assert.Single(Object.FindObjectsOfType<EffectCheck>());
        Touch(Manager.BadFlant);
        Assert.Equal(0, Global.GravityRun_Point);
        Assert.Equal(2, hero.Hero_Life);
        Assert.Single(Object.FindObjectsOfType<CrashEffectDie>());
        Assert.Single(Object.FindObjectsOfType<LifeMinus>());
        Touch(Manager.Large_Saw);
        Assert.Equal(0, Global.GravityRun_Point);
        Assert.Equal(1, hero.Hero_Life);
        Touch(Manager.E_Vise01);
        Assert.Equal(3, Object.FindObjectsOfType<CrashEffectDie>().Length);
        Assert.Single(Object.FindObjectsOfType<EffectCheck>());
        Assert.Equal(2, hero.Hero_Game_State);
        Assert.True(Shown("Fail(Clone)"));
        Touch(Manager.GoodBird);
        Assert.Equal(0, Global.GravityRun_Point);
    }

    [Fact]
    public void Jump_bar_bounces_and_a_platform_restores_jumps_only_from_above()
    {
        Hero hero = Run();
        Do("tap 100", "frames 1", "tap 100", "frames 1");
        Touch(Manager.Plat_Forms2, 1f);
        Touch(Manager.Jump_Bar, 1f);
        Assert.Equal(2, hero.Jump_Step);
        Touch(Manager.Plat_Forms2, -1f);
        Assert.Equal(0, hero.Jump_Step);
        Assert.Equal(0, hero.Jump_State);
        Touch(Manager.Jump_Bar, -1f);
        Assert.Equal(16.6f, hero.rig.velocity.y, 3);
    }

    [Fact]
    public void Vise_below_y_minus_25_spares_a_sliding_hero_only()
    {
        Hero hero = Run();
        hero.transform.position = new Vector2(-5f, -3f);
        Do("send RButton OnMouseDown");
        Touch(Manager.E_Vise01);
        Assert.Equal(3, hero.Hero_Life);
        Do("send RButton OnMouseUp");
        Touch(Manager.E_Vise01);
        Assert.Equal(2, hero.Hero_Life);
    }

    [Fact]
    public void Rebirth_state_ignores_hits_for_51_frames()
    {
        Hero hero = Run();
        hero.Hero_Game_State = 3;
        Touch(Manager.Large_Saw);
        Assert.Equal(3, hero.Hero_Life);
        Do("frames 49");
        Assert.Equal(3, hero.Hero_Game_State);
        Do("frames 1");
        Assert.Equal(0, hero.Hero_Game_State);
    }

    [Fact]
    public void Finish_line_shows_success_saves_pays_and_at_frame_120_unlocks_the_next_stage_in_the_menu()
    {
        Hero hero = Run();
        int interstitials = 0;
        Get<ViewAd>("ViewAd").interstitial_RRR.OnAdClosed += (sender, args) => interstitials++;
        Touch(Manager.GoodBird);
        Touch(Manager.Finish_Line);
        Assert.True(Shown("Success(Clone)"));
        Assert.Equal(0, hero.prefscase_vs_stage_vs_point(0));
        Assert.Equal(1, PlayerPrefs.GetInt("DashPointNormal"));
        Assert.Equal(1, PlayerPrefs.GetInt("InifinateMoney"));
        Do("frames 99");
        Assert.False(Shown("Close_Button"));
        Do("frames 1");
        Assert.True(Shown("Close_Button"));
        Do("frames 18");
        Assert.Equal("GravityRun", Scene);
        Do("frames 1");
        Assert.Equal("GameCase 1", Scene);
        Assert.Equal(0, interstitials);
        Assert.Equal(1, PlayerPrefs.GetInt("DashStage"));
        Do("frames 1");
        Assert.Equal("2/120", Text("Stage"));
        Assert.Equal("[$-1] : 0", Text("Rank"));
    }

    [Fact]
    public void Online_clear_shows_the_interstitial_whose_close_returns_to_the_menu()
    {
        Run();
        int interstitials = 0;
        Get<ViewAd>("ViewAd").interstitial_RRR.OnAdClosed += (sender, args) => interstitials++;
        Do("net on");
        Touch(Manager.Finish_Line);
        Until(() => Scene == "GameCase 1");
        Assert.Equal(1, interstitials);
    }

    [Fact]
    public void Clearing_an_older_stage_on_a_touch_selects_its_next_difficulty_up_to_V_and_unlocks_nothing()
    {
        PlayerPrefs.SetInt("DashStage", 3);
        PlayerPrefs.SetString("DashRunSaveLevelArray", Save(1, 3));
        Menu();
        Do("send GameCase1 Stage_down", "send GameCase1 Stage_down", "send GameCase1 Game_Mode 4", "send GameCase1 Game_Start", "frames 1");
        Hero hero = Get<Hero>("Hero");
        Touch(Manager.Finish_Line);
        Assert.Equal(4, hero.prefscase_vs_stage_vs_point(1));
        Do("frames 100", "tap 1000", "frames 1");
        Assert.Equal("GameCase 1", Scene);
        Assert.Equal(4, Global.GravityRun_Game_Mode);
        Assert.Equal(3, Global.GRCurrentLevel);
        Assert.Equal(3, PlayerPrefs.GetInt("DashStage"));
    }

    [Fact]
    public void Clearing_the_newest_stage_on_a_harder_difficulty_unlocks_nothing()
    {
        PlayerPrefs.SetString("DashRunSaveLevelArray", Save(0, 0));
        Hero hero = Run(1);
        Touch(Manager.Finish_Line);
        Until(() => Scene == "GameCase 1");
        Assert.Equal(1, hero.prefscase_vs_stage_vs_point(0));
        Assert.Equal(0, Global.GRCurrentLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("DashStage"));
    }

    [Fact]
    public void Failed_run_returns_to_the_menu_on_a_touch_after_frame_100_or_by_itself_at_200()
    {
        Hero hero = Run();
        hero.Hero_Life = 1;
        Touch(Manager.Large_Saw);
        Do("tap 1000", "frames 99");
        Assert.Equal("GravityRun", Scene);
        Do("tap 1000", "frames 1");
        Assert.Equal("GameCase 1", Scene);

        Do("frames 1");
        hero = Run();
        hero.Hero_Life = 1;
        Touch(Manager.Large_Saw);
        Do("frames 198");
        Assert.Equal("GravityRun", Scene);
        Do("frames 1");
        Assert.Equal("GameCase 1", Scene);
    }

    [Fact]
    public void Close_button_and_GrGoMenu_return_to_the_menu_keeping_the_speed_and_Go_Menu_opens_Loading()
    {
        Menu();
        Do("send GameCase1 Speed_up", "send GameCase1 Game_Start", "send Hero Close_Button_Click");
        Assert.Equal("GameCase 1", Scene);
        Assert.Equal(1.1f, Global.GravityRun_TimeScale, 3);
        Do("send GrStart OnMouseDown", "send GrGoMenu OnMouseDown");
        Assert.Equal("GameCase 1", Scene);
        Do("send GrStart OnMouseDown", "send Hero Go_Menu");
        Assert.Equal("Loading", Scene);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Pause_stops_time_and_resume_restores_the_chosen_speed()
    {
        Menu();
        Do("send GameCase1 Speed_up", "send GameCase1 Game_Start", "frames 1");
        Time.timeScale = 0.5f;
        Do("send GRManger OnApplicationPause 0");
        Assert.Equal(0.5f, Time.timeScale);
        Do("send GRManger OnApplicationPause 1");
        Assert.Equal(0f, Time.timeScale);
        Do("send GRManger OnApplicationPause 0");
        Assert.Equal(1.1f, Time.timeScale, 3);
    }
}
