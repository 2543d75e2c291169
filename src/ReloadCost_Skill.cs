/*
 * Sells up to three cuts to the shared reload_cost. Each Reload_CostReduced call that Money covers
 * subtracts reduceReloadCost, shows the next tier sprite and deducts Cost from the GuiElements
 * money.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReloadCost_Skill : MonoBehaviour {

	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;
	
	public int reduceReloadCost;
	public int Cost;
	
	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;
	
	/// <summary>
	/// After the third purchase no branch matches, so further calls leave both stats and money
	/// untouched.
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
	
	public void Reload_CostReduced()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			// The cut is flat per tier: a reload_cost of 50 with reduceReloadCost at 10 drops to
			// 40, then 30, then 20.
			Soliders_Base_Stats.reload_cost -= reduceReloadCost;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.reload_cost -= reduceReloadCost;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.reload_cost -= reduceReloadCost;
			
			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
