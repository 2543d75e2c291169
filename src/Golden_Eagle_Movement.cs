using UnityEngine;

public class Golden_Eagle_Movement : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves 3 units per second along the object's local right axis.
		transform.Translate (Vector2.right * 3 * Time.deltaTime);
	
	}
}
