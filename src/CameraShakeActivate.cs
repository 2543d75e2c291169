using UnityEngine;
using System.Collections;

/// <summary>
/// Sets the camera Animator's "ShakeONEasy" bool when this object starts, then clears it 0.5 s
/// later.
/// </summary>
public class CameraShakeActivate : MonoBehaviour {

	
	private Animator CameraShakeEasy;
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
		// Requires a camera tagged MainCamera that has an Animator.
		Camera = GameObject.FindGameObjectWithTag("MainCamera");

		//Using slow shake
		CameraShakeEasy = Camera.GetComponent<Animator>();
		CameraShakeEasy.SetBool("ShakeONEasy",true);
		
		// If this object is destroyed within 0.5 s, the coroutine stops and the bool stays true.
		yield return new WaitForSeconds (0.5f);
		CameraShakeEasy.SetBool("ShakeONEasy",false);
	}
}
