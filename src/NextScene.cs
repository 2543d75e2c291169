using UnityEngine;
using System.Collections;
/// <summary>
/// Waits five seconds after the scene starts, then loads the main menu scene.
/// </summary>
public class NextScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine("nextScene");
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so this wait stops while Time.timeScale is 0.
	/// </summary>
	IEnumerator nextScene()
	{
		//Change Scene after X amount of time
		yield return new WaitForSeconds (5);
		Application.LoadLevel ("MainMenuScene");
	}
}
