using UnityEngine;
using System.Collections;

/// <summary>
/// Same as the easy shake, but it drives the "ShakeON" bool for the medium shake.
/// </summary>
public class CameraShakeMediumActivate : MonoBehaviour {

	
	private Animator CameraShakeMedium;
	private GameObject Camera;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine("SetBool");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	
	//Set Bool to on and off to Atomatically Work the Animator

	IEnumerator SetBool ()
	{
		Camera = GameObject.FindGameObjectWithTag("MainCamera");

		//Using Medium shake
		CameraShakeMedium = Camera.GetComponent<Animator>();
		CameraShakeMedium.SetBool("ShakeON",true);
		
		// This wait uses scaled time, so the shake stays on while the game is paused.
		yield return new WaitForSeconds (0.5f);
		
		CameraShakeMedium.SetBool("ShakeON",false);
	}
}
