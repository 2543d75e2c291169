/*
 * Each frame turns off movement control on the Player-tagged object, which is looked up once in
 * Start, while the main menu or the buy menu is shown, and turns it back on once both are hidden.
 */
using UnityEngine;

public class Dissable_PlayerInput : MonoBehaviour {

	public GameObject MainMenu;
	public GameObject BuyMenu;
	private GameObject MainSoldier; 

	// Use this for initialization
	void Start () {
		MainSoldier = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (MainMenu.activeSelf == true) 
		{
			MainSoldier.GetComponent<PlayerMovementControl>().enabled = false;
		}
		else if (BuyMenu.activeSelf == true) 
		{
			MainSoldier.GetComponent<PlayerMovementControl>().enabled = false;
		}else{
			
			MainSoldier.GetComponent<PlayerMovementControl>().enabled = true;
			
		}
	}
}
