/*
 * Player weapon: Awake finds the stats object by tag, and UpdateAttributes copies damage,
 * magazine, fire and reload timings and grenade settings from its Soliders_BaseStats once per
 * second. Every frame Update advances the skill cooldown bar and starts a ReloadWeapon coroutine.
 * That coroutine fires on Fire1 with a cooldown, reloads when the magazine empties, and throws a
 * grenade on Fire2 when the skill cooldown is over. Bullets and grenades receive their damage at
 * spawn, and MagazineBullet is also read by the player gun-sound script.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Shootbulletwithmouse : MonoBehaviour
{
    
    public GameObject Bullet;
    private float nextFire_skill;
    private float skill_timer;
    public GameObject granade;
    public GameObject granade_smokefx;
    public Slider Skill_bar;
    public GameObject FireHole;
    public GameObject FireHoleFlash;
    public GameObject FireHoleCartridge;
    public GameObject BulletFlash;
    public GameObject BulletCartridge;
    public GameObject MagazineCartridge;
    public GameObject ReloadingGUI;
    public Animator ReloadAnim;
    public Animator Fire_Anim;

    public int MagazineSize;
    private float nextFire;
    public int MagazineBullet = 20;

    public float WeaponDamage = 5;
    public float fireRate = 0.2f;
    public float ReloadWeaponTime = 3;

    public float skill_dmg_multiplier = 1.3f;
    public float fireRateSkill = 10;
    public float granade_skill_damage = 30;
    public int skill_impacts = 2;

    public string stat_object_tag;
    GameObject stat_target;

    public float lvlup_dmg_increase;

    Quaternion FireHole_Rotation;
    float Propagation_Random;

    

    
    

    private void Awake()
    {
        stat_target = GameObject.FindGameObjectWithTag(stat_object_tag);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Computed before UpdateAttributes first runs, so the first grenade waits the inspector
        // value of fireRateSkill.
        nextFire_skill = Time.time + fireRateSkill;
        InvokeRepeating("UpdateAttributes", 0f, 1f);

    }

    // Update is called once per frame
    void Update()
    {
        
        // skill_timer counts up from the last grenade and the bar fills to fireRateSkill; past
        // that the slider stays full.
        skill_timer = skill_timer + Time.deltaTime;

        Skill_bar.value = skill_timer;

        Skill_bar.maxValue = fireRateSkill;





        StartCoroutine(ReloadWeapon());
        granade_skill_damage = WeaponDamage * skill_dmg_multiplier;
    }


    void UpdateAttributes()
    {
        // Level-up percentage on base damage: DMG 10 with lvlup_dmg_increase 50 gives 10 + 500/100
        // = 15, and a 1.3 multiplier makes the grenade 19.5.
        WeaponDamage = stat_target.GetComponent<Soliders_BaseStats>().DMG + (stat_target.GetComponent<Soliders_BaseStats>().DMG * lvlup_dmg_increase) / 100;
        MagazineSize = stat_target.GetComponent<Soliders_BaseStats>().Magazine_Size;
        fireRate = stat_target.GetComponent<Soliders_BaseStats>().Fire_Delay;
        ReloadWeaponTime = stat_target.GetComponent<Soliders_BaseStats>().Reload_Time;
        skill_dmg_multiplier = stat_target.GetComponent<Soliders_BaseStats>().skill_DMG_multiplier;
        fireRateSkill = stat_target.GetComponent<Soliders_BaseStats>().skill_Reload_Time;
        granade_skill_damage = WeaponDamage * skill_dmg_multiplier;
        skill_impacts = stat_target.GetComponent<Soliders_BaseStats>().skill_Impacts_allowed;
    }





    

    IEnumerator ReloadWeapon()
    {
        // Spread: a random offset in ±0.05 is added straight to the z component of the fire hole's
        // rotation quaternion.
        Propagation_Random = Random.Range(-0.05f, 0.05f);
        FireHole_Rotation = FireHole.transform.rotation;
        FireHole_Rotation.z = FireHole.transform.rotation.z + Propagation_Random;

        if (Input.GetButton("Fire1") == false)
        {
            Fire_Anim.SetBool("Fire_Active", false);
        }


        if (Input.GetButton("Fire1") && Time.time > nextFire && MagazineBullet > 0)
        {
            Fire_Anim.SetBool("Fire_Active", true);
            // nextFire limits shots to one per fireRate seconds, even though a new coroutine
            // starts every frame.
            nextFire = Time.time + fireRate;
             
            Instantiate(BulletFlash, FireHoleFlash.transform.position, FireHoleFlash.transform.rotation);

            GameObject cloneBullet = (GameObject)Instantiate(Bullet, FireHole.transform.position, FireHole_Rotation);
            cloneBullet.GetComponent<BulletPlayer>().Damage = WeaponDamage;
            
            Instantiate(BulletCartridge, FireHoleCartridge.transform.position, FireHoleCartridge.transform.rotation);

            MagazineBullet--;

            

            if (MagazineBullet <= 0)
            {
                Instantiate(MagazineCartridge, FireHoleCartridge.transform.position, FireHoleCartridge.transform.rotation);
                Fire_Anim.SetBool("Fire_Active", false);
                ReloadAnim.SetBool("Reload", true);
                ReloadingGUI.SetActive(true);
                // During the wait MagazineBullet is 0, so later coroutines neither fire nor throw
                // grenades. After the wait the magazine is set to MagazineSize.
                yield return new WaitForSeconds(ReloadWeaponTime);
                ReloadingGUI.SetActive(false);
                MagazineBullet = MagazineSize;
                ReloadAnim.SetBool("Reload", false);

            }

        }

        // A bullet in the magazine is required too, so no grenade can be thrown during a reload.
        if (Input.GetButton("Fire2") && MagazineBullet > 0 && Time.time > nextFire_skill)
        {
            // Resetting skill_timer restarts the bar in step with the new cooldown.
            skill_timer = 0;
            nextFire_skill = Time.time + fireRateSkill;
            GameObject cloneGranade = (GameObject)Instantiate(granade, FireHole.transform.position, FireHole_Rotation);
            cloneGranade.GetComponent<Bullet_GranadeSkill>().Impacts_before_destroy = skill_impacts;
            cloneGranade.GetComponent<Bullet_GranadeSkill>().Damage = granade_skill_damage;
            Instantiate(granade_smokefx, FireHoleFlash.transform.position, FireHoleFlash.transform.rotation);
        }
    }
}
