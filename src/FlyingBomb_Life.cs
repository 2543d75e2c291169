using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enemy health. Each friendly bullet hit removes 5, and at 0 or below it pays 100 money and is
/// replaced by DeadAnimation.
/// </summary>
public class FlyingBomb_Life : MonoBehaviour 
{
	public int life;
	public Slider HealthBar;
	public GameObject DeadAnimation;
	bool dead;

	// Use this for initialization
	void Start () 
	{
		HealthBar.maxValue = life;
		HealthBar.value = life;
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	//Detect Bullets
	void OnCollisionEnter2D (Collision2D Hit) 
	{
		//Check Bullet Tag to see if it should recieve Damage
		if (Hit.gameObject.tag == "BulletFriend") 
		{
			// The damage is a fixed 5 per hit regardless of the bullet's own Damage value. For
			// example, life 20 dies on the 4th hit.
			life -= 5;
			HealthBar.value = life;
		}
		//If life =<0, once: more hits may come before the object is removed
		if (life <= 0 && !dead) 
		{
			dead = true;
			//Add money amount to player
			// Requires an object named "GUI_Elements" with a GuiElements component.
			GameObject moneygui = GameObject.Find("GUI_Elements");
			GuiElements playerScript = moneygui.GetComponent<GuiElements>();
			playerScript.Money += 100;
			
			//Instantiate an object
			Instantiate (DeadAnimation, gameObject.transform.position, gameObject.transform.rotation);
			//Destroy itself
			Destroy (gameObject);
		}
	}
}
