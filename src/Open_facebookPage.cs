using UnityEngine;

public class Open_facebookPage : MonoBehaviour {

	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{	
	}
	/// <summary>
	/// Runs JavaScript in the hosting web page, so it only has an effect in a browser build.
	/// </summary>
	public void OpenFacebook()
	{	
		Application.ExternalEval("window.open('http://facebook.com/dalvavan/','_blank')");
	}
}
