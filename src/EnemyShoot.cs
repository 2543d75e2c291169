/*
 * Enemy gunfire: every frame starts a ShootSystem coroutine, which fires only when the fireRate
 * cooldown has passed and ammo remains. A shot shows an attack symbol, spawns a bullet at FireHole
 * and plays the shoot animation. The shot that empties the magazine waits ReloadTime and then adds
 * a cartridge back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyShoot : MonoBehaviour
{
    public GameObject Bullet;
    public GameObject FireHole;
    private float nextFire;
    private Animator ShootAnimation;
    public float MagazineBullet = 2;
    public float MagazineBulletxCartridge = 2;
    public float fireRate = 0.2f;
    public float ReloadTime = 3;
    public GameObject attackFX_symbol;
    public GameObject attackFX_symbol_place;

    // Start is called before the first frame update
    void Start()
    {
        ShootAnimation = GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
      StartCoroutine(ShootSystem());  
 
    }

    IEnumerator ShootSystem()
    {
        if (Time.time > nextFire && MagazineBullet > 0 )
        {
            GameObject CloneFxSymbol = (GameObject)Instantiate(attackFX_symbol, attackFX_symbol_place.transform.position, attackFX_symbol.transform.rotation);
            CloneFxSymbol.transform.parent = attackFX_symbol_place.transform;

            MagazineBullet--;

            nextFire = Time.time + fireRate;
            Instantiate(Bullet, FireHole.transform.position, FireHole.transform.rotation);
            ShootAnimation.SetBool("Shoot", true);
            if (MagazineBullet == 0)
            {
                ShootAnimation.SetBool("Shoot", false);
                // While this waits, MagazineBullet stays 0, so coroutines started on later frames
                // do nothing. With 2 rounds, fireRate 0.2 and ReloadTime 3, shots come 0.2 s
                // apart, then there is a 3 s pause.
                yield return new WaitForSeconds(ReloadTime);
                MagazineBullet = MagazineBullet + MagazineBulletxCartridge;
            }
        }
        
       
    }
    
}
