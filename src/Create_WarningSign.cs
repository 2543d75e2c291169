using UnityEngine;

public class Create_WarningSign : MonoBehaviour {
	
	public GameObject warningSign;
	public GameObject warningSignPlace;

	// Use this for initialization
	void Start () {
	 // Spawned once, unparented, so the sign stays where it was placed.
	 Instantiate(warningSign, warningSignPlace.transform.position, Quaternion.identity );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
