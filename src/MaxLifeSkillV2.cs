using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A single-purchase upgrade that adds a flat increase_life to HP.
/// </summary>
public class MaxLifeSkillV2 : MonoBehaviour {

	public Soliders_BaseStats soldier_base_stats;
	public GuiElements MoneyScript;
	public float increase_life;
	public int Cost;
	
	public Sprite Skill_1;
	
	private bool image1_set;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// After the first purchase image1_set stays true, so later clicks do nothing.
	/// </summary>
	public void Add_MaxLife()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			//Increase max life by increase_life amount
			soldier_base_stats.HP += increase_life ;
	
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;

			
			//Take Money away depending on how much cost the price
			MoneyScript.Money -= Cost;
			
		}
	}
}
