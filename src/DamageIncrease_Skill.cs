/*
 * Sells up to three damage upgrades through one button. Each Increase_Damage call that Money
 * covers raises the shared soldier stats' DMG by damage_increase percent, shows the next tier
 * sprite and deducts Cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageIncrease_Skill : MonoBehaviour {

	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;

	public float damage_increase;
	public int Cost;
	
	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;
	
	/// <summary>
	/// The flags step through the tiers: the first buy sets image1 and image2, the second clears
	/// image2 and sets image3, and the third clears image3. After that no branch matches, so calls
	/// do nothing.
	/// </summary>
	private bool image1_set;
	private bool image2_set;
	private bool image3_set;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Increase_Damage()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			//Increase Damage by damage_increase amount
			Soliders_Base_Stats.DMG += (Soliders_Base_Stats.DMG * damage_increase) / 100 ;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;

			//Take Money away depending on how much cost the price
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.DMG += (Soliders_Base_Stats.DMG * damage_increase) / 100 ;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;

			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.DMG += (Soliders_Base_Stats.DMG * damage_increase) / 100 ;
			
			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;

			MoneyScript.Money -= Cost;
		}
	}
}
