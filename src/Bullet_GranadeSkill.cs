/*
 * Projectile of the player's grenade skill: it flies like the plain bullet and destroys itself
 * after Destroytime. On an Enemy hit it spawns an explosion whose child Damage_Wave gets this
 * Damage, plus a damage number. The enemy's Life subtracts Damage and counts down
 * Impacts_before_destroy, destroying the grenade at zero, so it can pass through several enemies.
 */
using UnityEngine;

public class Bullet_GranadeSkill : MonoBehaviour
{
    public float bulletSpeed = 15f;
    public float Destroytime = 2f;
    public GameObject Explosion;
    
    public float Damage = 5f;
    public int Impacts_before_destroy = 2;
    public GameObject DamageCanvas;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, Destroytime);
       
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * Time.deltaTime * bulletSpeed);
    }

    void OnCollisionEnter2D (Collision2D Hit)
    {
        if (Hit.gameObject.tag == "Enemy")
        {
            GameObject CloneExplosion = (GameObject)Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
            CloneExplosion.GetComponentInChildren<Damage_Wave>().Damage = Damage;
            GameObject CloneDamageCanvas = (GameObject)Instantiate(DamageCanvas, gameObject.transform.position, Quaternion.identity);
            CloneDamageCanvas.GetComponent<BulletTextDamage>().Damage = Damage;
        }

        if (Hit.gameObject.tag == "Ground")
        {
            // Ground and enemy-bullet hits spawn the explosion without setting its wave damage,
            // then remove the grenade.
            Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }

        if (Hit.gameObject.tag == "BulletEnemy")
        {
            Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }


    }
}
