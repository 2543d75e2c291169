/*
 * A button handler that, once and only if affordable, raises the soldiers' DMG by damage_increase
 * percent, swaps the button sprite and deducts Cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageIncrease_Skill_V2 : MonoBehaviour {
	public Soliders_BaseStats Soliders_Base_Stats;
	public GuiElements MoneyScript;
	public float damage_increase = 0;
	public int Cost;
	public Sprite Skill_1;
	private bool image1_set = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}


	public void Increase_Damage(){

		// image1_set makes the purchase one-time.
		if (image1_set == false && MoneyScript.Money >= Cost) {
			// For example, DMG 10 with damage_increase 20 becomes 10 + 200/100 = 12.
			Soliders_Base_Stats.DMG += (Soliders_Base_Stats.DMG * damage_increase) /100.0f;
			this.gameObject.GetComponent <Image> ().sprite = Skill_1;
			image1_set = true;
			MoneyScript.Money -= Cost;
		}

	}
}
