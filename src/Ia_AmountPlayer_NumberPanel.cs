using UnityEngine;
using UnityEngine.UI;

public class Ia_AmountPlayer_NumberPanel : MonoBehaviour {

	public IA_PlayerAmount amount_number;
	public Text number_text;

	// Use this for initialization
	void Start () 
	{		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The "/5" must match the cap checked in BuyPlayerSoldier1.
		number_text.text = "SOLDIERS " + amount_number.IaPlayers.Length.ToString ()  + "/5" ;

	}
}
