/*
 * Health of an allied soldier: its base HP and recovery come from a Soliders_BaseStats component
 * on an object found by tag. Timers raise Max_Life by a level-up percentage every second and heal
 * every 15 s while life is below it, and Update keeps the health bar in step. Enemy bodies and
 * enemy bullets subtract their Enemy_Damage and show its text. At zero the soldier dies and a
 * lost-army message is spawned.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerIA_Life : MonoBehaviour
{
    public float life;
    
    public float Max_Life;

    public Slider HealthBar;

    public GameObject GameOverText_ArmyLostAudio;

    public float lvlup_HP_increase;

    public GameObject hp_reovery_FX;

    public GameObject hp_reovery_FX_place;

    public GameObject deadFx;

    
   public string stat_object_tag; ///tag del que toma los stats de soldado desde base del jugador
   GameObject stat_target;

    public GameObject damage_text;
    bool dead;



    private void Awake()
    {
        // Found in Awake so the lookup is done before Start reads HP from it.
        stat_target = GameObject.FindGameObjectWithTag(stat_object_tag);
    }

    // Start is called before the first frame update
    void Start()
    {
        life = stat_target.GetComponent<Soliders_BaseStats>().HP;
        Max_Life = life;
        HealthBar.maxValue = Max_Life;
        HealthBar.value = life;
        InvokeRepeating("Update_MaxHP", 0.1f, 1f);
        InvokeRepeating("Update_HP_Recovery", 15f, 15f);

    }

    // Update is called once per frame
    void Update()
    {
        // Both values change outside Update, from the timers and from hits, so the bar is resynced
        // each frame.
        HealthBar.maxValue = Max_Life;
        HealthBar.value = life;
    }

    void Update_MaxHP()
    {
        // Percent bonus on base HP: HP 100 with lvlup_HP_increase 20 gives 100 + 2000/100 = 120.
        Max_Life = stat_target.GetComponent<Soliders_BaseStats>().HP + (stat_target.GetComponent<Soliders_BaseStats>().HP * lvlup_HP_increase) / 100;
    }

    void Update_HP_Recovery()
    {
        if (life < Max_Life)
        {
            // The whole HP_Recovery amount is added: life 115, Max_Life 120 and recovery 10 give
            // 125.
            life = life + stat_target.GetComponent<Soliders_BaseStats>().HP_Recovery;
            GameObject HpFX = (GameObject)Instantiate(hp_reovery_FX, hp_reovery_FX_place.transform.position, Quaternion.identity);
            HpFX.transform.parent = hp_reovery_FX_place.transform;
        }
    }

    void OnCollisionEnter2D(Collision2D Hit)
    {
       if (Hit.gameObject.tag == "Enemy")
        {
            life = life - Hit.gameObject.GetComponent<Enemy_Damage>().Damage;
            GameObject ShowDamageText = (GameObject)Instantiate(damage_text, gameObject.transform.position, Quaternion.identity);
            ShowDamageText.GetComponentInChildren<Text>().text = Hit.gameObject.GetComponent<Enemy_Damage>().DamageText;
        }


        if (Hit.gameObject.tag == "BulletEnemy")
        {
            life = life - Hit.gameObject.GetComponent<Enemy_Damage>().Damage;
            GameObject ShowDamageText = (GameObject)Instantiate(damage_text, gameObject.transform.position, Quaternion.identity);
            ShowDamageText.GetComponentInChildren<Text>().text = Hit.gameObject.GetComponent<Enemy_Damage>().DamageText;
        }



        // Destroying the soldier also stops its InvokeRepeating timers. Once: more hits may come
        // before the object is removed.
        if (life <= 0 && !dead)
        {
            dead = true;
            Instantiate(deadFx, gameObject.transform.position, Quaternion.identity);

            // Spawned at the prefab's own position, not the soldier's.
            Instantiate(GameOverText_ArmyLostAudio, GameOverText_ArmyLostAudio.transform.position, Quaternion.identity);

            Destroy(gameObject);
        }
    }

}
