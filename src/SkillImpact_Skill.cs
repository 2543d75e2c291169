/*
 * Sells up to three skill-impact upgrades through one button. Each Increase_dmgSkill call that
 * Money covers adds one to the shared skill_Impacts_allowed, shows the tier sprite and deducts
 * Cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillImpact_Skill : MonoBehaviour {

	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;
	public int Cost;
	
	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;
	
	private bool image1_set;
	private bool image2_set;
	private bool image3_set;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Increase_dmgSkill()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			// Three purchases add 3 to the starting count in total; after the third, the flags
			// leave no branch open and calls do nothing.
			Soliders_Base_Stats.skill_Impacts_allowed++;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.skill_Impacts_allowed++;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.skill_Impacts_allowed++;
			
			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
