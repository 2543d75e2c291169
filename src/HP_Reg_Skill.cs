using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A three-tier upgrade that adds a flat hp_reg to HP_Recovery on each purchase. Money is taken
/// only when a tier is applied.
/// </summary>
public class HP_Reg_Skill : MonoBehaviour {

	public Soliders_BaseStats soldier_base_stats;
	public GuiElements MoneyScript;
	public float hp_reg;
	public int Cost;
	
	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;
	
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
	
	/// <summary>
	/// Tiers run in order 1 to 3 using the same flag chain as the other skills. With too little
	/// money a click changes nothing.
	/// </summary>
	public void Add_hp_reg()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			//Increase HP recovery by hp_reg amount
			soldier_base_stats.HP_Recovery += hp_reg ;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			//Take Money away depending on how much cost the price
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			soldier_base_stats.HP_Recovery += hp_reg ;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			soldier_base_stats.HP_Recovery += hp_reg ;
			
			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
