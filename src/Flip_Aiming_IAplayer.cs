/*
 * Mirrors this object by negating its X scale when the aim point published by PlayerIA_LookAt
 * crosses to its other side. The side is exposed as LookleftActive, which the aiming scripts read
 * each frame.
 */
using UnityEngine;

public class Flip_Aiming_IAplayer : MonoBehaviour
{
	private Vector3 posicionPlayer;
	public Vector3 mousePosition;
	/// <summary>
	/// Tracks the current mirror state, so Flip runs once per crossing rather than every frame.
	/// </summary>
	private bool faceRight = true;
	public PlayerIA_LookAt Aimscript;
	public bool LookleftActive = true;
	
	// Update is called once per frame
	void Update ()
	{
		posicionPlayer = gameObject.transform.position;
		mousePosition = Aimscript.Point;

		if (posicionPlayer.x < mousePosition.x && faceRight == false)
		{
			Flip ();
			LookleftActive = true; 
		}
		else if (posicionPlayer.x > mousePosition.x && faceRight == true)
		{
			Flip();
			LookleftActive = false;
		}             
	}
	
	               
	void Flip ()
	{
		faceRight = !faceRight ;
		Vector3 scalaPlayer = transform.localScale;
		scalaPlayer.x *= -1;
		transform.localScale = scalaPlayer;                               
	}
	
}
