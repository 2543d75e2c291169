/*
 * Sells up to three skill-damage tiers. Each Increase_dmgSkill call that Money covers sets the
 * shared skill_DMG_multiplier, shows the tier sprite and deducts Cost. The flags move from tier
 * one to two to three, after which no branch matches.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillDamage_Skill : MonoBehaviour {

	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;
	public int Cost;
	
	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;
	
	private bool image1_set;
	private bool image2_set;
	private bool image3_set;

	/// <summary>
	/// These fields are public, so values set on the scene override these defaults; tier n reads
	/// field n.
	/// </summary>
	public float DamagePercentajeIncrease1 = 1.2f;
	public float DamagePercentajeIncrease2 = 1.3f;
	public float DamagePercentajeIncrease3 = 1.4f;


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
			// The multiplier is assigned, not compounded, so by default the tiers give 1.2, then
			// 1.3, then 1.4 rather than stacking.
			Soliders_Base_Stats.skill_DMG_multiplier = DamagePercentajeIncrease1;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.skill_DMG_multiplier = DamagePercentajeIncrease2;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.skill_DMG_multiplier = DamagePercentajeIncrease3;
			
			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
