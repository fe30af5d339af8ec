/*
 * Turns on the Google Play Games platform with debug logging, signs the user in at startup, then
 * loads the "GameCase 1" scene. On a successful sign-in, the two text fields show the user's id
 * and name. A failed sign-in still loads the same scene, so play goes on without an account.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GPGS : MonoBehaviour {
    public Text _id;
    public Text _user_name;

    // Use this for initialization
    void Start () {
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        GPGS_Login();
    }

    // Update is called once per frame
    void Update () {

    }

    public void GPGS_Login()
    {
        // If the user is already signed in, the menu scene loads at once.
        if (!Social.localUser.authenticated)
        {
            // The scene change happens inside the callback, so it waits for the sign-in result.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                    _id.text = Social.localUser.id;
                    _user_name.text = Social.localUser.userName;
                    SceneManager.LoadScene("GameCase 1");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                    SceneManager.LoadScene("GameCase 1");
                }
            });

        }
        else
        {
            SceneManager.LoadScene("GameCase 1");
        }
    }

    // Sign out
    public void Logout()
    {
        // Sign-out is skipped when no user is signed in.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
        }
    }
}
