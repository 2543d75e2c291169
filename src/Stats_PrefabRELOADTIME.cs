using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors Reload_Time on a slider and as unrounded text in seconds.
/// </summary>
public class Stats_PrefabRELOADTIME : MonoBehaviour {

	public Soliders_BaseStats StatScript;
	public Slider OwnSlider;
	public Text panel_textReload;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		OwnSlider.value = StatScript.Reload_Time;
		panel_textReload.text = "RELOAD TIME: " + StatScript.Reload_Time + "s";
	}
}
