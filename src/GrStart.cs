using UnityEngine;
using UnityEngine.SceneManagement;

public class GrStart : MonoBehaviour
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
        // The chosen speed is applied before the game scene loads.
        Time.timeScale = Global.GravityRun_TimeScale;
        SceneManager.LoadScene("GravityRun");
    }
}
