using UnityEngine;

/// <summary>
/// Scrolls the texture by offsetting its UVs over time. For example, speed 3 at time 2 s gives an
/// offset of 6, which shows as no shift if the texture wraps with Repeat.
/// </summary>
public class Background_Parallax : MonoBehaviour {

	public Renderer ThisObject;
	public float speed = 3f;
	
	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// Accessing .material creates a per-renderer material instance, so other objects sharing
		// the material do not scroll.
		ThisObject.material.mainTextureOffset = new Vector2(Time.time*speed, 0);
	}
}
