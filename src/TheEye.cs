/*
 * Patrols horizontally at 5 units per second between x -25 and 25, sinking 1 unit per second while
 * at y 18 or above. All the while it rotates on Z to face the first object tagged Player, negating
 * its Y scale when the player is to its left. When the player is directly above or below, the Y
 * scale is left unchanged.
 */
using UnityEngine;

public class TheEye : MonoBehaviour
{

	public GameObject PlayerTarget;
	public Vector2 Point;
	public float AngleDeg;
	public float ScaleY;
	public bool movedirection = true;


	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		if (PlayerTarget == null)
		{
			// Searched again each frame until a Player exists; with none, the eye stays still.
			PlayerTarget = GameObject.FindWithTag("Player");
			if (PlayerTarget == null) return;
		}
		
		Point = PlayerTarget.transform.position;
		float Angle = Mathf.Atan2(Point.y - transform.position.y,Point.x - transform.position.x);
		AngleDeg = (180 / Mathf.PI) * Angle;
		transform.rotation = Quaternion.Euler(0,0, AngleDeg);



		// The direction flips only at the bounds: -25 sends it right, 25 sends it left, and
		// between them it is kept.
		if (transform.position.x <= -25)
		{
			movedirection = false;
		}
		if (transform.position.x >= 25)
		{
			movedirection = true;
		}

		Direction ();

		//FLIP
		if (Point.x < gameObject.transform.position.x)
		{
			Vector3 Scal = transform.localScale;
			Scal.y = -ScaleY;
			transform.localScale = Scal;
		}

		if (Point.x > gameObject.transform.position.x)
		{
			Vector3 Scal = transform.localScale;
			Scal.y = ScaleY;
			transform.localScale = Scal;

		}
	}

	// In world axes: the eye turns to face the player, so its own axes would carry it away.
	void Direction()
	{
		if (movedirection)
		{
		transform.Translate (Vector3.left * 5 * Time.deltaTime, Space.World);
		}
		if (!movedirection)
		{
			transform.Translate (Vector3.right * 5 * Time.deltaTime, Space.World);
		}
		if (transform.position.y >= 18)
		{
			transform.Translate (Vector3.down * 1 * Time.deltaTime, Space.World);
		}
	}


}
