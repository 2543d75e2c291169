/*
 * Each BulletFriend collision lowers life by 5 and sets the Animator Hit flag for 0.1 seconds;
 * once life drops below zero the object is destroyed.
 */
using UnityEngine;

public class EnemyLifeScript : MonoBehaviour {
    Animator anim;

    public int life =500;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

	}

    void OnCollisionEnter2D(Collision2D Hit)
    {
        if (Hit.gameObject.tag == "BulletFriend")
        {
            life = life - 5;
            anim.SetBool("Hit", true);
            Invoke("changebool", 0.1f);
        }
        // Starting from 500, this needs 101 hits.
        if (life < 0)
        {
            Destroy(gameObject);
        }
    }

    void changebool()
    {
        anim.SetBool("Hit", false);
    }
}
