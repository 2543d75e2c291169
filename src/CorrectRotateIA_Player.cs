/*
 * Rotates this object on Z so it points from rotateReference toward the enemy chosen by
 * PlayerIA_LookAt, storing the angle in AngleDeg. Both LookleftActive cases aim the same way, and
 * nothing changes while no enemy is chosen.
 */
using UnityEngine;

public class CorrectRotateIA_Player: MonoBehaviour
{
	private Vector2 Point;
	public float AngleDeg;
	public GameObject rotateReference;
	public Flip_Aiming_IAplayer FlipBool;

	public PlayerIA_LookAt Pointparent;

	// Update is called once per frame
	void Update ()
	{
		if (FlipBool.LookleftActive&& Pointparent.EnemyTarget != null)
		{
			Point = Pointparent.EnemyTarget.transform.position;
			// The offset is measured from rotateReference, not from this object: an enemy 3 right
			// and 3 up of it gives 45 degrees.
			float Angle = Mathf.Atan2(Point.y - rotateReference.transform.position.y,Point.x - rotateReference.transform.position.x);
			AngleDeg = (180 / Mathf.PI) * Angle;
			transform.rotation = Quaternion.Euler(0,0, AngleDeg);
		}
		
		if (!FlipBool.LookleftActive && Pointparent.EnemyTarget != null)
		{
			Point = Pointparent.EnemyTarget.transform.position;
			float Angle = Mathf.Atan2(Point.y - rotateReference.transform.position.y,Point.x - rotateReference.transform.position.x);
			AngleDeg = (180/Mathf.PI)*Angle;
			transform.rotation = Quaternion.Euler(0,0,AngleDeg);
		}
	

	}
}
