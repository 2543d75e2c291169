/*
 * Sells an extra soldier for the money held by the GuiElements component on the object named
 * "GUI_Elements". Update reprices every frame from the current soldier count. BuySoldier spends
 * that price, then spawns smoke and the soldier prefab at a random ground point.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyPlayerSoldier1 : MonoBehaviour 
{
	public GameObject SoldierToBuy;
	public GameObject SmokeFx;
	public IA_PlayerAmount ia_playercount;

	public int basePrice;
	 private int price;
	public Text pricetext;

	private GameObject Moneygui;
	private GuiElements playerScript;

	// Use this for initialization
	void Start () 
	{
		Moneygui = GameObject.Find ("GUI_Elements");
		playerScript =  Moneygui.GetComponent<GuiElements>();
		pricetext.text = "$" + price.ToString ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The price grows with the square of the count: a basePrice of 50 with 3 soldiers gives
		// 50*3*3 = 450.
		price = basePrice * ia_playercount.IaPlayers.Length * ia_playercount.IaPlayers.Length;
		pricetext.text = "$" + price.ToString ();
	}

	public void BuySoldier()
	{
		//Money Script Check
		if (playerScript.Money >= price && ia_playercount.IaPlayers.Length <= 4) 
		{
			playerScript.Money -= price;

			//Choose spot
			int SpawnPointX = Random.Range(-30, 24);
			Vector3 SpawnPoint = new Vector3(SpawnPointX,-13.8f,0);

			//Spawn Particles / Smoke
			Instantiate(SmokeFx, SpawnPoint, Quaternion.identity);

			//Spawn Prefab
			Instantiate(SoldierToBuy, SpawnPoint, Quaternion.identity);
		}
	}

}
