using UnityEngine;
using UnityEngine.UI;

public class Wave_text_GameOver : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameObject wavesindex = GameObject.Find ("Timer");
		// Copies the wave text before the Timer and Waves objects are removed.
		gameObject.GetComponent<Text>().text = wavesindex.GetComponentInChildren<Text>().text;
		Destroy (GameObject.Find ("Timer"));
		Destroy (GameObject.Find ("Waves"));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
