using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current reload_cost value with a "$" prefix every frame.
/// </summary>
public class ReloadCost_BuyPanel : MonoBehaviour {

	public Soliders_BaseStats player_base_stats;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.GetComponent<Text>().text = "$" + player_base_stats.reload_cost;
	}
}
