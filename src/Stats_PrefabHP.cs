using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors HP on a slider and as text rounded to a whole number.
/// </summary>
public class Stats_PrefabHP : MonoBehaviour {

	public Soliders_BaseStats StatScript;
	public Slider OwnSlider;
	public Text panel_textHP;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		OwnSlider.value = StatScript.HP;
		panel_textHP.text = "HP: " + (Mathf.Round (StatScript.HP));
	}
}
