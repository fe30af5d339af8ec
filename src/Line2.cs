using UnityEngine;

/// <summary>
/// Empty script; it does nothing at run time.
/// </summary>
public class Line2 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
