/*
 * Blinks a sprite on and off over a 0.9-second cycle, starting a new cycle after each one ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpriteIntermitent : MonoBehaviour {

	public SpriteRenderer ThisObjet;

	private bool setActive;

	// Use this for initialization
	void Start () {

		setActive = false;

	}
	
	// Update is called once per frame
	void Update () {
		
		// A coroutine starts every frame, but while setActive is true each new one exits at once,
		// so only one blink sequence runs.
		StartCoroutine ("spriteOnOff");

	}

	IEnumerator spriteOnOff(){
		if (setActive == false) {
			setActive = true;
				ThisObjet.enabled = true;
				yield return new WaitForSeconds (.3f);
				ThisObjet.enabled = false;
				yield return new WaitForSeconds (.3f);
				ThisObjet.enabled = true;
				yield return new WaitForSeconds (.3f);
				ThisObjet.enabled = false;
				// Clearing the flag lets the next frame's coroutine begin another cycle.
				setActive = false;
		}
	}
}
