/*
 * Cycles the object between shown and hidden. After 4.2 seconds shown, it spawns an effect and
 * disables its collider, renderer and child canvas for 4 seconds. It then spawns the effect again
 * and restores them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Godti_Dissapear : MonoBehaviour {
    float trigger;
    public GameObject dissapearFX;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        trigger = trigger + Time.deltaTime;
        // A coroutine starts every frame, but only one passes the check, because trigger is reset
        // before the first yield.
        StartCoroutine("Dissapear");
    }
    IEnumerator Dissapear()
    {
        if (trigger > 4.2f)
        {
            Instantiate(dissapearFX, gameObject.transform.position, Quaternion.identity);
            trigger = 0;
            gameObject.GetComponent<Collider2D>().enabled = false;
            gameObject.GetComponent<Renderer>().enabled = false;
            gameObject.GetComponentInChildren<Canvas>().enabled = false;
            yield return new WaitForSeconds(4f);
            Instantiate(dissapearFX, gameObject.transform.position, Quaternion.identity);
            trigger = 0;
            gameObject.GetComponent<Collider2D>().enabled = true;
            gameObject.GetComponent<Renderer>().enabled = true;
            gameObject.GetComponentInChildren<Canvas>().enabled = true;
        }
    }

}
