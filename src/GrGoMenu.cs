using UnityEngine;
using UnityEngine.SceneManagement;

public class GrGoMenu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        // Keeps the current time scale as the game speed, so it carries over when the scene loads.
        Global.GravityRun_TimeScale = Time.timeScale;
        Debug.Log(Time.timeScale);
        Debug.Log(Global.GravityRun_TimeScale);
        SceneManager.LoadScene("GameCase 1");
    }
}
