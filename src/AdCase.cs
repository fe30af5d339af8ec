/*
 * A component with two public inspector fields and empty Unity lifecycle methods; nothing here
 * reads either field.
 */
using UnityEngine;

public class AdCase : MonoBehaviour {

    public GameObject _View;
    public int ad_control;
    //=======================================================
	
	void Awake() 
	{

    }
	
	void Start() 
	{
	}

    void OnGUI()
    {
        
    }  

	void Update () 
	{
    }
//==============================================================
}
