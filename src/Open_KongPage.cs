using UnityEngine;

public class Open_KongPage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OpenFacebook()
    {
        // Runs JavaScript in the hosting web page to open a new tab, so it needs a browser build.
        Application.ExternalEval("window.open('http://www.kongregate.com/games/ExampleStudio/soldiers-vs-monsters/','_blank')");
    }
}
