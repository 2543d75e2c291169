using UnityEngine;



public class DettachBullet : MonoBehaviour {
	// Use this for initialization
	void Start () {

		// Unparents on start so the bullet moves independently of its spawner.
		gameObject.transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
