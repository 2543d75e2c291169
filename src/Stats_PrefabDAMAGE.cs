using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors DMG on a slider and as text rounded to 2 decimals. The slider clamps the value to its
/// own min and max.
/// </summary>
public class Stats_PrefabDAMAGE : MonoBehaviour {

	public Soliders_BaseStats StatScript;
	public Slider OwnSlider;
	public Text panel_textDMG;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		OwnSlider.value = StatScript.DMG;
		panel_textDMG.text = "DMG: " + System.Math.Round(StatScript.DMG,2);
	}
}
