/*
 * Builds the objects of each scene when the engine loads it, after the old scene is destroyed and
 * before Awake runs on the new objects. Build picks a builder by scene name and wires each
 * script's fields to the Text, panel and prefab objects it needs; an unknown name only logs and
 * leaves the scene empty. Scene objects can be found by name and are updated each frame, while
 * prefabs stay out of the scene until Instantiate copies them in.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects with their components and inspector values, as the scene files
/// would: the objects that a script finds by name or holds in a public field, and nothing else.
/// </summary>
public static class Scenes
{
    public static void Build(string name)
    {
        switch (name)
        {
            case "Splash":
                Add<Splash>("Splash");
                break;
            case "GPGS":
                GPGS gpgs = Add<GPGS>("GPGS");
                gpgs._id = Add<Text>("Id");
                gpgs._user_name = Add<Text>("UserName");
                break;
            case "GameCase 1":
                Menu();
                break;
            case "GravityRun":
                Run();
                break;
            default:
                Debug.Log("Scene \"" + name + "\" has no objects in this project");
                break;
        }
    }

    /// <summary>
    /// Each new object starts with its Transform, so the added component comes second.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void Menu()
    {
        GameCase1 menu = Add<GameCase1>("GameCase1");
        menu._id = Add<Text>("Id");
        menu._user_name = Add<Text>("UserName");
        menu._text = Add<Text>("Speed");
        menu._textStage_2 = Add<Text>("Stage");
        menu._textSound = Add<Text>("Sound");
        // Assumes Game_Mode_Text and Level_Text hold at least seven entries; each mode text is
        // named after its level label.
        for (int i = 0; i < 7; i++)
            menu.Game_Mode_Text[i] = Add<Text>("Mode " + menu.Level_Text[i]);
        menu._InfinatePoint = Add<Text>("Rank");
        menu._InfinateMoney = Add<Text>("Money");
        menu._text_Clear_Level = Add<Text>("Clear");
        // Popups are plain objects, active when built, so Find and Host's show list see them until
        // something deactivates them.
        menu.PopupExit = new GameObject("PopupExit");
        menu.PopupNetwork = new GameObject("PopupNetwork");
        menu.PopupStageIn_Ok = new GameObject("PopupStageIn_Ok");
        menu.PopupInfiniteIn_Ok = new GameObject("PopupInfiniteIn_Ok");
        menu.PopupInfiniteOOM_Ok = new GameObject("PopupInfiniteOOM_Ok");
        menu.PopupGPGS_Ok = new GameObject("PopupGPGS_Ok");
        menu.PopupUnityAds_Ok = new GameObject("PopupUnityAds_Ok");
        Add<SpriteRenderer>("Bg2");
        Add<AudioSource>("Audio Source");
        // The stage and speed buttons write to the same Text objects as the menu.
        Add<StageMoveUp>("StageMoveUp")._textStage = menu._textStage_2;
        Add<StageMoveDown>("StageMoveDown")._textStage = menu._textStage_2;
        Add<GrSpeedUp>("GrSpeedUp")._text = menu._text;
        Add<GrSpeedDown>("GrSpeedDown")._text = menu._text;
        Add<GrStart>("GrStart");
    }

    static void Run()
    {
        GRManger manager = Add<GRManger>("GRManger");
        // Tag Player and a non-trigger collider; Host.Contact finds this object by the name Hero.
        GameObject heroObject = new GameObject("Hero") { tag = "Player" };
        heroObject.transform.position = new Vector2(-5f, -2.14f);
        heroObject.AddComponent<Rigidbody2D>();
        heroObject.AddComponent<Collider2D>();
        Hero hero = heroObject.AddComponent<Hero>();

        manager._Hero = hero;
        manager._Ready = new GameObject("Ready");
        manager._Go = new GameObject("Go");
        manager._Line1 = Add<Line1>("Line1");
        manager._Line2 = Add<Line2>("Line2");
        manager._guiLevel = Add<Text>("Level");
        manager._guiHeroLife = Add<Text>("Life");
        // The tags decide what contact can reach: for example, contact Bad picks the nearest
        // active copy tagged Bad. GoodBird, BadFlant and RingObj have trigger colliders, so their
        // contacts arrive as OnTriggerEnter2D.
        manager.Plat_Forms2 = Prefab<platform>("Plat_Forms2", "PlatForm");
        manager.GoodBird = Prefab<GoodPlant>("GoodBird", "Good", true);
        manager.GoodBird.AddComponent<SpriteRenderer>();
        manager.Large_Saw = Prefab<E_N_Saw01>("Large_Saw", "Bad");
        manager.Pin02 = Prefab<Pin02>("Pin02", "Bad");
        manager.BadFlant = Prefab<BadFlant>("BadFlant", "Bad", true);
        manager.E_Vise01 = Prefab<E_Vise01>("E_Vise01", "Vise");
        // Three pendulum slots share the E_Pendulum01 script under different names.
        manager.E_Pendulum03 = Prefab<E_Pendulum01>("E_Pendulum03", "Bad");
        manager.E_Pendulum03_2 = Prefab<E_Pendulum01>("E_Pendulum03_2", "Bad");
        manager.E_Pendulum04 = Prefab<E_Pendulum01>("E_Pendulum04", "Bad");
        manager.E_Pin = Prefab<Pin>("E_Pin", "Bad");
        manager.RingObj = Prefab<RingCrashObj>("RingObj", "Bad", true);
        manager.Jump_Bar = Prefab<JumpBar>("Jump_Bar", "JumpBar");
        manager.Finish_Line = Prefab<platform>("Finish_Line", "Finish_Line");

        hero._GRmanager = manager.gameObject;
        hero._ViewAd = Add<ViewAd>("ViewAd").gameObject;
        hero.scoreText = Add<Text>("Score");
        hero.Close_Button = new GameObject("Close_Button");
        hero.GoodEffect = Prefab<EffectCheck>("GoodEffect");
        hero.BadEffect = Prefab<CrashEffectDie>("BadEffect");
        hero._FlyObject = Prefab<BirdFly>("FlyObject");
        hero._LifeMinus = Prefab<LifeMinus>("LifeMinus");
        // Copies of these come out named Success(Clone) and Fail(Clone), which Host's show list
        // looks for.
        hero._Succes = Prefab<Mission_Clear>("Success");
        hero._Fail = Prefab<Mission_Failed>("Fail");

        Add<LButton>("LButton")._Hero = hero;
        Add<MButton>("MButton")._Hero = hero;
        Add<RButton>("RButton")._Hero = hero;
        Add<GrGoMenu>("GrGoMenu");
        Add<SpriteRenderer>("Bg2");
        Add<AudioSource>("Audio Source");
    }

    // An out-of-scene original with its script, tag and collider.
    static GameObject Prefab<T>(string name, string tag = "Untagged", bool trigger = false) where T : Component, new()
    {
        // Kept out of the scene, so neither Find nor the frame loop sees the original.
        GameObject prefab = Engine.Prefab(name);
        prefab.tag = tag;
        prefab.AddComponent<T>();
        // Added after the script, so the components are Transform, script, collider; with trigger
        // false, contacts arrive as OnCollisionEnter2D.
        prefab.AddComponent<Collider2D>().isTrigger = trigger;
        return prefab;
    }
}
