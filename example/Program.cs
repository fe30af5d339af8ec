/*
 * Runs the game from the console. Main builds the first scene through Start, then passes each
 * input line to Run until input ends or Quit is set. Run turns a command into engine input: frames
 * to step, a touch or key for the next frame, a message or contact delivered inside a frame, or
 * the network state and sign-in account. Quit is set by the application's quitting event, which
 * Start subscribes.
 */
using System;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Starts the game on the stand-ins and passes the player's commands, one a line.
/// </summary>
public static class Host
{
    public static bool Quit;

    /// <summary>
    /// Names that show reports when an active object carries them, since Find skips inactive
    /// objects; the two (Clone) names are those Instantiate gives copies.
    /// </summary>
    static readonly string[] Panels = {
        "PopupExit", "PopupNetwork", "PopupStageIn_Ok", "PopupInfiniteIn_Ok", "PopupInfiniteOOM_Ok", "PopupGPGS_Ok",
        "PopupUnityAds_Ok", "Ready", "Go", "Close_Button", "Success(Clone)", "Fail(Clone)" };

    public static void Main(string[] args)
    {
        Engine.UsePrefsFile("playerprefs.json");
        Start(args.Length > 0 ? args[0] : "Splash");
        string line;
        while (!Quit && (line = Console.ReadLine()) != null)
        {
            // Blank lines are skipped here, so Run always gets at least one word.
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // A failing command, such as one with a missing or unparsable argument, is printed
                // and the loop goes on.
                Console.WriteLine("error: " + e);
            }
        }
    }

    public static void Start(string firstScene)
    {
        Quit = false;
        Engine.SceneBuilder = Scenes.Build;
        Application.quitting += () => Quit = true;
        // LoadScene only requests the load; EndOfFrame builds the scene and runs Awake before the
        // first command is read.
        SceneManager.LoadScene(firstScene);
        Engine.EndOfFrame();
    }

    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "frames":
                for (int i = int.Parse(w[1]); i > 0 && !Quit; i--)
                    Engine.Frame();
                break;
            case "tap":
                Engine.Tap(float.Parse(w[1]));
                break;
            case "key":
                // With no name, KeyCode.None is still set, which Input counts as a key press.
                Engine.Key(w.Length > 1 ? Enum.Parse<KeyCode>(w[1], true) : KeyCode.None);
                break;
            case "send":
                // Send and contact run inside one frame, after FixedUpdate and before Update; the
                // optional integer becomes the message argument.
                Engine.Frame(() => Send(w[1], w[2], w.Length > 3 ? int.Parse(w[3]) : null));
                break;
            case "contact":
                Engine.Frame(() => Contact(w[1]));
                break;
            case "net":
                Application.internetReachability = w[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                break;
            case "account":
                // The account is used at the next sign-in; account p1 gives id id-p1.
                PlayGamesPlatform.Account = new Account("id-" + w[1], w[1]);
                break;
            case "show":
                Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
                foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>())
                    Console.WriteLine(t.gameObject.name + ": " + t.text);
                Console.WriteLine("panels: " + string.Join(", ", Panels.Where(p => GameObject.Find(p) != null)));
                break;
            default:
                Console.WriteLine("commands: frames N, tap X, key [NAME], send OBJECT METHOD [INT], contact TAG, net on|off, account NAME, show");
                break;
        }
    }

    // As a UI button or a click does, inside one frame.
    static void Send(string name, string method, object arg)
    {
        GameObject target = GameObject.Find(name);
        if (target == null)
            Console.WriteLine("no active object " + name);
        else
            target.SendMessage(method, arg);
    }

    // The physics stand-in: the hero touches the nearest live object with that tag whose collider is on.
    static void Contact(string tag)
    {
        // Objects with no collider count too, since a missing one gives null, which is not false;
        // the nearest is picked by squared distance.
        GameObject hero = GameObject.Find("Hero");
        GameObject other = hero == null ? null : GameObject.FindGameObjectsWithTag(tag)
            .Where(o => o.GetComponent<Collider2D>()?.enabled != false).OrderBy(o => Distance(o, hero)).FirstOrDefault();
        if (other == null)
        {
            Console.WriteLine("nothing tagged " + tag + " to touch");
            return;
        }
        Collider2D collider = other.GetComponent<Collider2D>();
        // A trigger collider gets OnTriggerEnter2D with that collider; any other collider, or
        // none, gets OnCollisionEnter2D.
        if (collider != null && collider.isTrigger)
            hero.SendMessage("OnTriggerEnter2D", collider);
        else
            hero.SendMessage("OnCollisionEnter2D", new Collision2D(other));
    }

    static float Distance(GameObject a, GameObject b)
    {
        Vector3 d = a.transform.position - b.transform.position;
        // Squared distance in the plane, which is enough for ordering: an offset of (3, 4) gives
        // 25.
        return d.x * d.x + d.y * d.y;
    }
}
