/*
 * Moves a skill bullet along its local x axis each frame and destroys it after Destroytime
 * seconds. On a collision it spawns effects according to the other object's tag.
 */
using UnityEngine;

public class BulletMG2_Skill : MonoBehaviour {
	public float bulletSpeed = 15.0f;
	public float Destroytime = 2.0f;
	public float Damage = 5.0f;
	public GameObject Explosion;
	public GameObject DamageCanvas;

	void Start() {
		Destroy(gameObject, Destroytime);
	}

	void Update () {
		transform.Translate (Vector3.right * Time.deltaTime * bulletSpeed);
	}

	void OnCollisionEnter2D(Collision2D Hit){
		if (Hit.gameObject.tag == "Enemy") {
			GameObject ExplosionObject = (GameObject)Instantiate(Explosion ,gameObject.transform.position, Quaternion.identity);
			// Parenting the explosion to the enemy makes it follow the enemy as it moves.
			ExplosionObject.transform.parent = (Hit.gameObject.transform);

			GameObject DamageObject = (GameObject)Instantiate (DamageCanvas, gameObject.transform.position, Quaternion.identity);
			// GetComponent returns null if the DamageCanvas prefab lacks BulletTextDamage, so the
			// prefab must carry one.
			DamageObject.GetComponent<BulletTextDamage>().Damage = Damage;

		}

		// An Enemy hit leaves the bullet alive, but Ground and BulletEnemy hits also destroy it.
		if (Hit.gameObject.tag == "Ground") {
			Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		if (Hit.gameObject.tag == "BulletEnemy") {
			Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}

}
