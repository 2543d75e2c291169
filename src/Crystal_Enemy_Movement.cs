/*
 * Moves an enemy toward a randomly chosen Player's x position at a fixed height. It sets
 * playerdetected when the enemy is horizontally close, and its collisions either spawn an attack
 * effect or halve its speed.
 */
using UnityEngine;



public class Crystal_Enemy_Movement : MonoBehaviour {
	
	public GameObject[] targetPlayer;
	private GameObject PlayerSelected;

	public float movementSpeed = 3.0f;
	public float X_Scale = 0.6f;
	public GameObject AttackAnimation;
	public bool playerdetected;

	private float y_area;

	// Use this for initialization
	void Start () {
		// The integer overload is used, so the height is a whole number chosen once per enemy.
		y_area = Random.Range (22, 14);
	}
	
	// Update is called once per frame
	void Update () {
		
		// A new target is picked only when none is held or the held one was destroyed (Unity's
		// null check). With no Players, the enemy skips movement that frame.
		if (PlayerSelected == null){ 
			targetPlayer = GameObject.FindGameObjectsWithTag("Player");
			if (targetPlayer.Length == 0) return;
			PlayerSelected = targetPlayer[Random.Range(0, targetPlayer.Length)];
		}

		// Only x tracks the player, so the enemy settles at y_area.
		Vector2 newTarget = new Vector2( PlayerSelected.transform.position.x, y_area);

		transform.position = Vector2.MoveTowards (gameObject.transform.position, newTarget , movementSpeed * Time.deltaTime);

		float targetTransformX = PlayerSelected.transform.position.x;
		float monsterTransformX = gameObject.transform.position.x;

		float finalValueX = targetTransformX - monsterTransformX ;

		// For example, player x 5.0 and enemy x 4.3 give 0.7, so playerdetected is true. Enemy x
		// 3.5 gives 1.5, so it is false.
		if (finalValueX > -1.0f && finalValueX < 1.0f) {
			playerdetected = true;	
		} else {
			playerdetected = false;	
		}


	}

	void OnCollisionEnter2D(Collision2D Hit){
		if (Hit.gameObject.tag == "Player") {
			Instantiate(AttackAnimation, gameObject.transform.position, Quaternion.identity);
		}
		if (Hit.gameObject.tag == "BulletMG3_Skill") {
			// Each hit halves the current speed, for example 3, then 1.5, then 0.75.
			movementSpeed -= movementSpeed/2.0f;
		}

		

	}
}
