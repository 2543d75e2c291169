/*
 * Fires the AI player's weapon at PlayerIA_LookAt's target, pays for magazine reloads from
 * GuiElements money, and switches to a skill burst on a timer. UpdateAttributes copies stats from
 * the Soliders_BaseStats object found by stat_object_tag once per second. Each frame, Update
 * starts a fresh ReloadWeapon coroutine that runs normal fire, paid reload, skill fire and skill
 * refill in that order. Normal fire is allowed only before nextFire_skill; after it, skill shots
 * fire until the skill magazine empties, which refills it and pushes nextFire_skill forward.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerIA_ShootArms : MonoBehaviour
{
	public float PropagationLeft = -0.2f;
	public float PropagationRight = 0.2f;
	public Animator ReloadAnim;
	public Animator GunAnim;
	public string stat_object_tag;
	public PlayerIA_LookAt enemyActive;
	private GameObject stat_target;
	public GameObject Bullet;
	public GameObject BulletFlash;
	public GameObject BulletCartridge;
	public GameObject MagazineCartridge;
	public GameObject Skill_Bullet;
	public GameObject Skill_Bullet_Fx;
	public GameObject Skill_Bullet_Fx_Place;
	private float skill_timer;
	public Slider Skill_bar;
	public GameObject FireHole;
	public GameObject FireHoleFlash;
	public GameObject FireHoleCartridge;
	public GameObject ReloadingGUI;
	public GameObject ReloadGUI_Money;
	public GameObject ReloadGUI_Money_place;
	private GameObject Moneygui;
	public GuiElements playerScript;
	private Quaternion FireHole_Rotation;
	private float Propagation_Random;
	public float lvlup_dmg_increase;
	private float nextFire;
	private float nextBuyMagazine;
	private float nextFire_skill;
	public int ReloadCostMoney;
    public float WeaponDamage;
    public float fireRate;
    public int MagazineSize;
    public float ReloadWeaponTime;
	public int MagazineBullet;
	public int Skill_magazineSize;
	public float Skill_ReloadTime;
	public float skill_WeaponDamage;
	public float skill_dmg_multiplier;
	private int Skill_MagazineBullet;
	private float BuyMagazineRate = 3.0f;



	void Awake()
	{

		// Done in Awake so stat_target is set before Start schedules UpdateAttributes.
		stat_target = GameObject.FindGameObjectWithTag(stat_object_tag);

	}

	void Start()
	{

		Moneygui = GameObject.Find ("GUI_Elements");
		playerScript = Moneygui.GetComponent<GuiElements> ();


		nextFire_skill = Time.time + Skill_ReloadTime;
		InvokeRepeating ("UpdateAttributes", 0f, 1f);
	}

	void Update ()
	{

		// A new coroutine every frame; each runs to its first yield at once, so only a reload
		// outlives the frame.
		StartCoroutine (ReloadWeapon ());
		skill_timer += Time.deltaTime;
		// Fills from 0 toward Skill_ReloadTime and restarts when the skill magazine refills.
		Skill_bar.value = skill_timer;
		Skill_bar.maxValue = Skill_ReloadTime;
	}

	void UpdateAttributes ()
	{
		// The level-up bonus is a percentage: DMG 20 with lvlup_dmg_increase 50 gives 20 +
		// 1000/100 = 30.
		WeaponDamage = stat_target.GetComponent<Soliders_BaseStats>().DMG + ((stat_target.GetComponent<Soliders_BaseStats>().DMG * lvlup_dmg_increase)/100);
		MagazineSize = stat_target.GetComponent<Soliders_BaseStats>().Magazine_Size;
		fireRate = stat_target.GetComponent<Soliders_BaseStats>().Fire_Delay;
		ReloadWeaponTime = stat_target.GetComponent<Soliders_BaseStats>().Reload_Time;
		ReloadCostMoney = stat_target.GetComponent<Soliders_BaseStats>().reload_cost;
		skill_dmg_multiplier = stat_target.GetComponent<Soliders_BaseStats>().skill_DMG_multiplier;
		Skill_ReloadTime = stat_target.GetComponent<Soliders_BaseStats>().skill_Reload_Time;
		// With the 30 above and a multiplier of 2, skill shots deal 60.
		skill_WeaponDamage = WeaponDamage * skill_dmg_multiplier;
		Skill_magazineSize = stat_target.GetComponent<Soliders_BaseStats>().Magazine_Size;

	}

	IEnumerator ReloadWeapon ()
	{
		Propagation_Random = Random.Range (PropagationLeft, PropagationRight);
        FireHole_Rotation = FireHole.transform.rotation;
        // Spread is added to the quaternion's raw z component, not to an angle in degrees.
        FireHole_Rotation.z = FireHole.transform.rotation.z + Propagation_Random;


		if (enemyActive.EnemyTarget == null) 
		{
			GunAnim.SetBool("Fire_Gun", false);
		}
		if (MagazineBullet <= 0 && Time.time < nextFire_skill)
		{
			GunAnim.SetBool("Fire_Gun", false);
		}
		if (enemyActive.EnemyTarget !=null)
		{
			// fireRate is a delay in seconds: a shot at time 5.0 with fireRate 0.1 allows the next
			// after 5.1.
			if (Time.time > nextFire && MagazineBullet > 0 && Time.time < nextFire_skill)
			{
				GunAnim.SetBool("Fire_Gun", true);
				nextFire = Time.time + fireRate;
                Instantiate(BulletFlash, FireHoleFlash.transform.position, FireHoleFlash.transform.rotation);
                GameObject cloneBullet = Instantiate(Bullet, FireHole.transform.position, FireHole_Rotation) as GameObject;
                cloneBullet.GetComponent<BulletPlayer>().Damage = WeaponDamage;
                Instantiate(BulletCartridge, FireHoleCartridge.transform.position, FireHoleCartridge.transform.rotation);
				MagazineBullet --;
			}
		}


		// If money is short, the magazine stays empty and only skill shots can fire.
		if (MagazineBullet <= 0 && playerScript.Money >= ReloadCostMoney)
		{
			if (Time.time > nextBuyMagazine)
			{
                Instantiate(MagazineCartridge, FireHoleCartridge.transform.position, FireHoleCartridge.transform.rotation);
				ReloadAnim.SetBool("Reload", true);
				GunAnim.SetBool("Fire_Gun", false);
				// The purchase lockout outlasts the wait: reload time 2 blocks new purchases for 3
				// s, so coroutines started in the meantime skip this block.
				BuyMagazineRate = ReloadWeaponTime + 1.0f;
				nextBuyMagazine = Time.time + BuyMagazineRate;
				playerScript.Money = playerScript.Money - ReloadCostMoney;
				GameObject CloneReloadGUI_Money = Instantiate(ReloadGUI_Money, ReloadGUI_Money_place.transform.position, ReloadGUI_Money_place.transform.rotation) as GameObject;
				CloneReloadGUI_Money.GetComponentInChildren<Text>().text = "$" + ReloadCostMoney;
				CloneReloadGUI_Money.transform.parent = ReloadGUI_Money_place.transform;
				ReloadingGUI.SetActive(true);
				// Later frames keep running their own coroutines; with the magazine at 0 only
				// skill fire can happen until this resumes.
				yield return new WaitForSeconds (ReloadWeaponTime);
				ReloadingGUI.SetActive(false);
				MagazineBullet = MagazineSize;
				ReloadAnim.SetBool("Reload", false);
			}
		}

		// Skill shots share nextFire with normal fire, so both keep the same fireRate spacing.
		if (Skill_MagazineBullet > 0 && Time.time > nextFire_skill && Time.time > nextFire && enemyActive.EnemyTarget !=null)
		{					
			GunAnim.SetBool("Fire_Gun", true);
			nextFire = Time.time + fireRate;
            Instantiate(BulletFlash, FireHoleFlash.transform.position, FireHoleFlash.transform.rotation);
            GameObject cloneSkillBullet = Instantiate(Skill_Bullet, FireHole.transform.position, FireHole_Rotation) as GameObject;
            cloneSkillBullet.GetComponent<BulletMG2_Skill>().Damage = skill_WeaponDamage;
            Instantiate(BulletCartridge, FireHoleCartridge.transform.position, FireHoleCartridge.transform.rotation);
			Skill_MagazineBullet --;
			// True only right after the first shot of a burst: a magazine of 10 holds 9 here.
			if (Skill_MagazineBullet == Skill_magazineSize-1)
			{
				GameObject Clone_SkillFX = Instantiate(Skill_Bullet_Fx, Skill_Bullet_Fx_Place.transform.position, Skill_Bullet_Fx_Place.transform.rotation) as GameObject;
				Clone_SkillFX.transform.parent = gameObject.transform; 
			}
		}

		// Skill_MagazineBullet starts at 0, so the first frame also lands here, loading the skill
		// magazine and scheduling the first burst Skill_ReloadTime later.
		if (Skill_MagazineBullet <= 0)
        {
            skill_timer = 0.0f;
			nextFire_skill = Time.time + Skill_ReloadTime;
			Skill_MagazineBullet = Skill_magazineSize;
			
		}

	}

		
}
