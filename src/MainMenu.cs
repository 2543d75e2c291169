/*
 * Loads the scene named "Scene1" whenever StartGame is invoked.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	void Start () 
	{	
	}

	public void StartGame()
	{
		Application.LoadLevel ("Scene1");
	}
}
