/*
 * Sells up to three price cuts for new soldiers. Each Reduce_Cost call that Money covers lowers
 * basePrice on the linked BuyPlayerSoldier1, shows the next tier sprite and deducts Cost from the
 * GuiElements money.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReduceCost_Skill : MonoBehaviour {

	public BuyPlayerSoldier1 costbasebutton;
	public GuiElements MoneyScript;
	public int reduceBaseCost;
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
	
	public void Reduce_Cost()
	{
		if (image1_set == false && MoneyScript.Money >= Cost) 
		{
			// That script prices at basePrice times the squared soldier count, so a cut of 10 with
			// 3 soldiers lowers the shown price by 90.
			costbasebutton.basePrice -= reduceBaseCost;
			
			gameObject.GetComponent<Image>().sprite = Skill_1;
			image1_set = true;
			image2_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image2_set == true && MoneyScript.Money >= Cost) 
		{
			costbasebutton.basePrice -= reduceBaseCost;
			
			gameObject.GetComponent<Image>().sprite = Skill_2;
			image2_set = false;
			image3_set = true;
			
			MoneyScript.Money -= Cost;
			
		}
		else if (image3_set == true && MoneyScript.Money >= Cost) 
		{
			costbasebutton.basePrice -= reduceBaseCost;

			gameObject.GetComponent<Image>().sprite = Skill_3;
			image3_set = false;
			
			MoneyScript.Money -= Cost;
		}
	}
}
