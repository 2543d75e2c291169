/*
 * This is a single purchase: Reload_Reduction, when Money covers Cost, shortens the shared
 * skill_Reload_Time by the given percent, so 10 s with 20 becomes 8 s. It then sets image1_set so
 * the purchase cannot repeat.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillReloadTime_Skill : MonoBehaviour {

	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;
	public float SkillReloadTime_PercentajeReduced_Sec;

	public int Cost;

	public Sprite Skill_1;
	private bool image1_set;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Reload_Reduction()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			
			Soliders_Base_Stats.skill_Reload_Time -= (Soliders_Base_Stats.skill_Reload_Time * 
			                                          SkillReloadTime_PercentajeReduced_Sec) / 100 ;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;

			MoneyScript.Money -= Cost;
			
		}
	}
}
