/*
 * Sells a one-time magazine upgrade. Increase_magazine adds magazine_increase to
 * Soliders_Base_Stats.Magazine_Size, swaps the button sprite and deducts Cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class MagazineSize_Skill_2 : MonoBehaviour {
    public Soliders_BaseStats Soliders_Base_Stats;
    public GuiElements MoneyScript;
    public int magazine_increase;
    public int Cost;
    bool image1_set;

    public Sprite Skill_1;
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Increase_magazine()
    {
        if (image1_set == false)
        {
            // With too little money nothing changes and the purchase can be retried; Money 120 and
            // Cost 100 leaves 20.
            if (MoneyScript.Money >= Cost)
            {
                Soliders_Base_Stats.Magazine_Size = Soliders_Base_Stats.Magazine_Size + magazine_increase;
                gameObject.GetComponent<Image>().sprite = Skill_1;
                image1_set = true;
                MoneyScript.Money = MoneyScript.Money - Cost;
            }
        }

    }
}
