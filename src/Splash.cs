using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Start screen that signs in to the game service, then loads the menu on any key or touch.
/// </summary>
public class Splash : MonoBehaviour
{
    public bool Social_Load_Ok;
    // Use this for initialization
    void Start()
    {
        Social_Load_Ok = false;
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the Social platform, so it must run before the Authenticate
        // call.
        PlayGamesPlatform.Activate();
        GPGS_Login();


    }

    // Update is called once per frame
    void Update()
    {
        if(Social_Load_Ok == true)
        {
            if (Input.anyKeyDown)
            {
                SceneManager.LoadScene("GameCase 1");
            }
        }

        

    }

    public void GPGS_Login()
    {

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((success) => {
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
        // Set right after the request, not in the callback, so the player can continue before
        // sign-in finishes, when it fails, or when already signed in.
        Social_Load_Ok = true;
    }


}
