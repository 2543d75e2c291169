/*
 * Makes the object attack on a timer. It stops TheDarkMovement, shows a warning symbol, spawns the
 * attack effect after attack_delay_time, and restores movement after a second delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Ground_EnemyAttack_1 : MonoBehaviour {
    public GameObject attackFX;
    public GameObject attackFX_symbol;
    public GameObject attackFX_place;
    public GameObject attackFX_symbol_place;
    public float attack_delay_time;
    public float timer_next_attack;
    float time_reset;
    float original_speed;
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        time_reset = time_reset + Time.deltaTime;

        StartCoroutine("Attack");
	}

    IEnumerator Attack()
    {
        if (time_reset > timer_next_attack)
        {
            // The negative start absorbs both delays, so the next attack comes timer_next_attack
            // seconds after this one ends. With a delay of 0.5 and a timer of 3, the timer starts
            // at -1 and fires again 4 seconds after this start.
            time_reset = -attack_delay_time*2;
            original_speed = gameObject.GetComponent<TheDarkMovement>().movementSpeed;
            gameObject.GetComponent<TheDarkMovement>().movementSpeed = 0;
            Instantiate(attackFX_symbol, attackFX_symbol_place.transform.position, attackFX_symbol.transform.rotation);
            yield return new WaitForSeconds(attack_delay_time);
            Instantiate(attackFX, attackFX_place.transform.position, attackFX.transform.rotation);
            yield return new WaitForSeconds(attack_delay_time);
            gameObject.GetComponent<TheDarkMovement>().movementSpeed = original_speed;
        }
    }
}
