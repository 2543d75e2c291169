/*
 * Player bullet: it flies along its local right axis and destroys itself after Destroytime
 * seconds. It reacts to 2D collisions by the other object's tag. An Enemy hit spawns an explosion
 * and a damage number carrying Damage, but removing the bullet is left to the enemy's Life
 * component, which destroys bullets tagged BulletFriend. Ground and BulletEnemy hits remove the
 * bullet here.
 */
using UnityEngine;

public class BulletPlayer : MonoBehaviour
{
    public float bulletSpeed = 15f;
    public float Destroytime = 2f;
    public GameObject Explosion;
    public GameObject DamageCanvas;
    public float Damage = 5f;

    // Start is called before the first frame update
    void Start()
    {
       Destroy(gameObject, Destroytime);
       
    }

    // Update is called once per frame
    void Update()
    {
        // Translate works in local space by default, so the bullet travels along whatever rotation
        // it was spawned with.
        transform.Translate(Vector3.right * Time.deltaTime * bulletSpeed);
    }

    void OnCollisionEnter2D (Collision2D Hit)
    {
        if (Hit.gameObject.tag == "Enemy")
        {
            Instantiate(Explosion, gameObject.transform.position, Quaternion.identity);
            GameObject CloneDamageCanvas = (GameObject)Instantiate(DamageCanvas, gameObject.transform.position, Quaternion.identity);
            CloneDamageCanvas.GetComponent<BulletTextDamage>().Damage = Damage;
        }

        if (Hit.gameObject.tag == "Ground")
        {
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
