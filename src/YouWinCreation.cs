using UnityEngine;

public class YouWinCreation : MonoBehaviour {

	public GameObject youWinObject;
	// Use this for initialization
	void Start ()
	{
		// The copy appears at the prefab's own stored position.
		Instantiate (youWinObject, youWinObject.transform.position, Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
