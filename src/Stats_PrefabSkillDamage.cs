using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors skill_DMG on a slider and as text rounded to 2 decimals.
/// </summary>
public class Stats_PrefabSkillDamage : MonoBehaviour {

	public Soliders_BaseStats StatScript;
	public Slider OwnSlider;
	public Text panel_textFireDelay;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		OwnSlider.value = StatScript.skill_DMG;
		panel_textFireDelay.text = "SKILL DMG: " + System.Math.Round(StatScript.skill_DMG,2);
	}
}
