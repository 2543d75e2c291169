/*
 * Moves an enemy projectile along its local right axis and removes it after 8 seconds. On touching
 * a Player- or Ground-tagged object it spawns an explosion and destroys itself.
 */
using UnityEngine;

public class BulletEnemy : MonoBehaviour {

    public GameObject Explosion;
    public float bulletSpeed = 15;
	// Use this for initialization
	void Start () {
        Destroy(gameObject, 8f);
        // Gives a one-off head start of fifteen frames' worth of travel at spawn.
        transform.Translate(Vector3.right * Time.deltaTime*bulletSpeed*15);
    }
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.right * Time.deltaTime * bulletSpeed);
	}

    void OnCollisionEnter2D(Collision2D Hit)
    {
        
        if (Hit.gameObject.tag == "Player")
        {
            Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        if (Hit.gameObject.tag == "Ground")
        {
            Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
