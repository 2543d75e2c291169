using UnityEngine;



public class Detach_bulletskill : MonoBehaviour {
	// Use this for initialization
	void awake () {
		gameObject.transform.parent = null;
	}

	// Use this for initialization
	void Start () {

		// Unparents on start so the bullet moves on its own, not with its spawner.
		gameObject.transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
