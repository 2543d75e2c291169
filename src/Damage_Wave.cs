using UnityEngine;

/// <summary>
/// Damage area that removes itself after Destroytime; Life reads its Damage on contact.
/// </summary>
public class Damage_Wave : MonoBehaviour
{
 
    public float Destroytime = 1f;
    
    public float Damage = 100f;
    public GameObject DamageCanvas;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, Destroytime);

    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter2D(Collision2D Hit)
    {
        // Only shows the number; the health loss happens in Life.
        if (Hit.gameObject.tag == "Enemy")
        {
            GameObject CloneDamageCanvas = (GameObject) Instantiate(DamageCanvas, gameObject.transform.position, Quaternion.identity);
            CloneDamageCanvas.GetComponent<BulletTextDamage>().Damage = Damage;

        }


    }
}
