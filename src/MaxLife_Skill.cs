/*
 * Sells up to three max-life upgrades through one button. Each Add_MaxLife call that Money covers
 * raises the shared HP by Percentaje_maxlife percent, shows the tier sprite and deducts Cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaxLife_Skill : MonoBehaviour {

	public Soliders_BaseStats soldier_base_stats;
	public GuiElements MoneyScript;
	public float Percentaje_maxlife;
	public int Cost;

	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;

	/// <summary>
	/// The first purchase sets image1 and image2, the second moves on to image3, and the third
	/// clears it, after which no branch matches.
	/// </summary>
	private bool image1_set;
	private bool image2_set;
	private bool image3_set;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Add_MaxLife()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			//Increase max life by Percentaje_maxlife percent
			soldier_base_stats.HP += (soldier_base_stats.HP * Percentaje_maxlife) / 100 ;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			//Take Money away depending on how much cost the price
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			// Each tier compounds on the current HP: 100 with 10 percent becomes 110, then 121,
			// then 133.1.
			soldier_base_stats.HP += (soldier_base_stats.HP * Percentaje_maxlife) / 100 ;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			soldier_base_stats.HP += (soldier_base_stats.HP * Percentaje_maxlife) / 100 ;

			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
