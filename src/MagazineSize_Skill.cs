/*
 * Sells up to three magazine upgrades. Each Increase_magazine call that Money covers adds
 * magazine_increase to the shared Magazine_Size, shows the next tier sprite and deducts Cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class MagazineSize_Skill : MonoBehaviour {

	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;
	
	public int magazine_increase;
	public int Cost;
	
	public Sprite Skill_1;
	public Sprite Skill_2;
	public Sprite Skill_3;
	
	/// <summary>
	/// After the third tier, no branch accepts the flags, so later clicks change nothing.
	/// </summary>
	private bool image1_set;
	private bool image2_set;
	private bool image3_set;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Increase_magazine()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			// The gain is flat: with magazine_increase at 5, a size of 10 becomes 15, then 20,
			// then 25.
			Soliders_Base_Stats.Magazine_Size += magazine_increase;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.Magazine_Size += magazine_increase;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			Soliders_Base_Stats.Magazine_Size += magazine_increase;
			
			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
