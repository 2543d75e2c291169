/*
 * On start, copies the score from the object named "Star" into this object's Score_Store and
 * submits it as "Score" through KongregateAPI. It then destroys "Star", so the copy has to come
 * before that destroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_Store_GameOver : MonoBehaviour {

	public GameObject kongApiObject;
	// Use this for initialization
	void Start () {

		GameObject scoreFinal = GameObject.Find("Star");
		kongApiObject = GameObject.Find ("KongApi");

		gameObject.GetComponent<Score_Store>().scoring = scoreFinal.GetComponent<Score_Store>().scoring;
		kongApiObject.GetComponent<KongregateAPI> ().Submit ("Score", gameObject.GetComponent<Score_Store>().scoring);
		Destroy (GameObject.Find ("Star"));

	}
	
	// Update is called once per frame
	void Update () {

	}
}
