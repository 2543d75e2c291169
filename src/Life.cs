/*
 * Enemy health: Start sizes the health bar from the inspector life and rolls the money and score
 * reward. Each 2D collision subtracts the Damage of the hitting projectile, chosen by its tag,
 * refreshes the bar and flashes the Hit animation for 0.2 s. Ordinary and MG skill bullets are
 * destroyed on impact, grenades only after their impact count runs out, and damage waves are not
 * destroyed here. At zero or below, the rewards are paid, effects are spawned and the enemy is
 * removed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Life : MonoBehaviour
{
    public float life;
    public Slider HealthBar;

    public GameObject DeadAnimation;
    Animator hitAnimation;
    bool dead;
    public int MoneyEarned;
    public int min_Money;
    public int max_Money;

    public int ScoreEarned;
    public int min_Score;
    public int max_Score;

    public GameObject moneycoin;

    IEnumerator DamageAnimation()
    {
        hitAnimation.SetBool("Hit", true);
        yield return new WaitForSeconds(0.2f);
        hitAnimation.SetBool("Hit", false);
    }
    
    
    // Start is called before the first frame update
    void Start()
    {
        // life here is the inspector value, so it also becomes the bar's maximum.
        HealthBar.maxValue = life;
        HealthBar.value = life;
        hitAnimation = GetComponent<Animator>();
        // Random.Range with ints excludes the maximum: min 5 and max 10 give 5 to 9.
        MoneyEarned = UnityEngine.Random.Range(min_Money, max_Money);
        ScoreEarned = UnityEngine.Random.Range(min_Score, max_Score);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D (Collision2D Hit)
    {
        if (Hit.gameObject.tag == "BulletFriend")
        {
            life = life - Hit.gameObject.GetComponent<BulletPlayer>().Damage;
            HealthBar.value = life;
            Destroy(Hit.gameObject);
            StartCoroutine(DamageAnimation());

        }

        if (Hit.gameObject.tag == "BulletMG2_Skill")
        {
            life = life - Hit.gameObject.GetComponent<BulletMG2_Skill>().Damage;
            HealthBar.value = life;
            Destroy(Hit.gameObject);
            StartCoroutine(DamageAnimation());

        }

        if (Hit.gameObject.tag == "BulletMG3_Skill")
        {
            life = life - Hit.gameObject.GetComponent<BulletMG2_Skill>().Damage;
            HealthBar.value = life;
            Destroy(Hit.gameObject);
            StartCoroutine(DamageAnimation());

        }




        if (Hit.gameObject.tag == "Granade_Player1Skill")
        {
            life = life - Hit.gameObject.GetComponent<Bullet_GranadeSkill>().Damage;
            // Each enemy hit uses up one impact; with skill_impacts 2 the grenade passes the first
            // enemy and is destroyed by the second.
            Hit.gameObject.GetComponent<Bullet_GranadeSkill>().Impacts_before_destroy--;
            HealthBar.value = life;
            StartCoroutine(DamageAnimation());
            if (Hit.gameObject.GetComponent<Bullet_GranadeSkill>().Impacts_before_destroy == 0)
            {
                Destroy(Hit.gameObject);
            }

        }

        if (Hit.gameObject.tag == "Damage_Wave_Player")
        {
            // The wave object is left alive, so it can hit other enemies until its own Destroytime
            // timer removes it.
            life = life - Hit.gameObject.GetComponent<Damage_Wave>().Damage;
            HealthBar.value = life;
            StartCoroutine(DamageAnimation());
        }

        



        // Checked after every collision; rewards go to the GuiElements and Score_Store on the
        // GUI_Elements object, once, though more hits may come before the object is removed.
        if (life <= 0 && !dead)
        {
            dead = true;
            GameObject GUIObj = GameObject.Find("GUI_Elements");
            GuiElements end_match_money = GUIObj.GetComponent<GuiElements>();
            end_match_money.Money += MoneyEarned;

            Score_Store Score = GUIObj.GetComponentInChildren<Score_Store>();
            Score.scoring += ScoreEarned;

            Instantiate(DeadAnimation, gameObject.transform.position, gameObject.transform.rotation);
            
            GameObject clonecoins  =  (GameObject)Instantiate(moneycoin, gameObject.transform.position, moneycoin.transform.rotation);
            // The coin label shows the rolled amount, for example "$7".
            clonecoins.GetComponentInChildren<Text>().text = "$" + MoneyEarned;
            
            Destroy(gameObject);
            
        }
    }
}
