/*
 * Tracks this enemy's health on a slider, subtracting the Damage of each colliding BulletFriend
 * bullet and destroying the bullet. When life falls below zero, it adds 100 money to GuiElements,
 * spawns DeadAnimation and removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class The_DarkRed_Life : MonoBehaviour {

	public float life;
	public Slider HealthBar;
	public GameObject DeadAnimation;
	bool dead;

	void Start () 
    {
        HealthBar.maxValue = life;
        HealthBar.value = life;
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

	void OnCollisionEnter2D (Collision2D Hit)
	{
		if (Hit.gameObject.tag == "BulletFriend")
		{
			// Death needs life strictly below zero: 100 life hit twice for 50 ends at 0 and
			// survives.
			life = life - Hit.gameObject.GetComponent<BulletPlayer>().Damage;
            HealthBar.value = life;
			Destroy (Hit.gameObject);
		}
		// Once: more hits may come before the object is removed.
		if (life < 0 && !dead)
		{
			dead = true;
			GameObject Moneygui = GameObject.Find ("GUI_Elements");
			GuiElements playerScript = Moneygui.GetComponent<GuiElements> ();
			playerScript.Money = playerScript.Money + 100;
			Instantiate(DeadAnimation, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(gameObject);
		}
	}
}
