using UnityEngine;

/// <summary>
/// An empty component whose presence can act as a marker.
/// </summary>
public class Enemy_specialattak_absorb_bullets : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
