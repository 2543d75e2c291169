using UnityEngine;

/// <summary>
/// Moves a background piece back to x = -48 once it passes x = 45 so the background loops.
/// </summary>
public class Background_Positionreset : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Checks what is the X position and resets it if needed
		if (gameObject.transform.position.x > 45) 
		{
			// Z is forced to 1 and y is kept.
			gameObject.transform.position = new Vector3(-48,gameObject.transform.position.y,1);
		}
	}
}
