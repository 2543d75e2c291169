using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the running score and copies it into the first child Text every frame.
/// </summary>
public class Score_Store : MonoBehaviour {

	public int scoring;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// GetComponentInChildren also checks this object itself first.
		gameObject.GetComponentInChildren<Text>().text = scoring.ToString ();
	}
}
