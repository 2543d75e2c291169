/*
 * Every 0.2 s, picks the nearest object tagged Enemy as EnemyTarget, which the aiming and shooting
 * scripts also read. Each frame, it turns this object on Z toward that enemy and publishes the
 * enemy position as Point for Flip_Aiming_IAplayer. Both steps use the side flag read back from
 * Flip_Aiming_IAplayer.
 */
using UnityEngine;

public class PlayerIA_LookAt : MonoBehaviour
{
	public float AngleDeg;
	public Flip_Aiming_IAplayer FlipBool;
	public GameObject EnemyTarget;
	private GameObject[] Array_Enemies;
	public Vector2 Point;


	
	void Start ()
	{
		InvokeRepeating ("CheckTarget", 0.2f, 0.2f);
	}

	void Update ()
	{
		if (FlipBool.LookleftActive && EnemyTarget != null)
		{
			Point = EnemyTarget.transform.position;
			float Angle = Mathf.Atan2(Point.y - transform.position.y,Point.x - transform.position.x);
			AngleDeg = (180 / Mathf.PI) * Angle;
			transform.rotation = Quaternion.Euler(0,0, AngleDeg);
			Vector3 Scal = transform.localScale;
			Scal.x = 1;
			Scal.y = 1;
			transform.localScale = Scal;
		}
	
		// On the other side, the angle is negated and X and Y scale are set to -1, instead of +1
		// as above.
		if (!FlipBool.LookleftActive && EnemyTarget != null)
		{
			Point = EnemyTarget.transform.position;
			float Angle = Mathf.Atan2(Point.y - transform.position.y,Point.x - transform.position.x);
			AngleDeg = (-180/Mathf.PI) * Angle;
			transform.rotation = Quaternion.Euler(0,0, AngleDeg );
			Vector3 Scal = transform.localScale;
			Scal.x = -1;
			Scal.y = -1;
			transform.localScale = Scal;
		}
	}

	GameObject CheckTarget()
	{
		Array_Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		// Cleared before the search, so a destroyed enemy is dropped, and with no tagged enemies
		// the target stays null and the other scripts idle.
		EnemyTarget = null;
		float MinimalNiceDistance = Mathf.Infinity;
		Vector3 Position = transform.position;
		
		foreach (GameObject go in Array_Enemies)
		{
			Vector3 diff = go.transform.position - Position;
			// Squared distances keep the same order without a square root: enemies 3 and 5 units
			// away give 9 and 25, so the first wins.
			float curDistance = diff.sqrMagnitude;
			if (curDistance < MinimalNiceDistance)
			{
				EnemyTarget = go;
				MinimalNiceDistance = curDistance;
			}
		}

		return EnemyTarget;
	}
}
