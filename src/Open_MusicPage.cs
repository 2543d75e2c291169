using UnityEngine;

public class Open_MusicPage : MonoBehaviour
{
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OpenMusicPage()
    {
        // Runs JavaScript in the hosting web page to open a new tab, so it needs a browser build.
        Application.ExternalEval("window.open('http://youtube.com/channel/EXAMPLE_CHANNEL_ID/','_blank')");
    }
}
