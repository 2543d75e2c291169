/*
 * Moves this enemy straight toward a randomly chosen object tagged Player at MoveSpeed units per
 * second. It faces that player by setting X scale to +1 when the player is to its left and -1
 * otherwise, and spawns AttackAnimation on each collision with a Player.
 */
using UnityEngine;

public class The_DarkRed_Movement : MonoBehaviour {

		public float MoveSpeed = 4f;
		public GameObject[] targetPlayer;
		public GameObject PlayerSelected;
		public GameObject TheDarkRed;
		public Vector2 Target;
		public Vector2 variablex;
		public GameObject AttackAnimation;
	
		// Use this for initialization
		void Start () 
		{
					}
	
		// Update is called once per frame
		void Update () 
		{
			// The pick is kept until that player is destroyed, then redrawn; with no players,
			// nothing moves.
			if (PlayerSelected == null)
			{
			targetPlayer = GameObject.FindGameObjectsWithTag ("Player");
			if (targetPlayer.Length == 0) return;
			PlayerSelected = targetPlayer[Random.Range(0, targetPlayer.Length)];
			}

			Vector2 targetObject = PlayerSelected.transform.position;
			transform.position = Vector2.MoveTowards (gameObject.transform.position, targetObject, MoveSpeed * Time.deltaTime);
			// Only the x component of variablex is used; equal x counts as the right side.
			variablex.x = gameObject.transform.position.x - targetObject.x;
			if (variablex.x > 0.0f)
			{
				Flipleft();
			}else
			{
				Flipright();
			}
		}

		void OnCollisionEnter2D(Collision2D Hit)
		{
			if (Hit.gameObject.tag == "Player")
			{
				Instantiate(AttackAnimation, gameObject.transform.position, Quaternion.identity);
			}
			
		}

		void Flipright ()
	{
		Vector3 scalaPlayer = transform.localScale;
		scalaPlayer.x = -1;
		transform.localScale = scalaPlayer;  
		
	}
	
	void Flipleft ()
	{
		Vector3 scalaPlayer = transform.localScale;
		scalaPlayer.x = +1;
		transform.localScale = scalaPlayer;  
		
	}
		
}
