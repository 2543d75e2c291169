using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current HP_Recovery value followed by "m" every frame.
/// </summary>
public class HP_Reg_BuyPanel : MonoBehaviour {

	public Soliders_BaseStats player_base_stats;


	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.GetComponent<Text>().text = (player_base_stats.HP_Recovery) + "m";
	}
}
