using UnityEngine;
using UnityEngine.UI;

public class Stats_PrefabRELOADTIME_Skill : MonoBehaviour {

	public Soliders_BaseStats StatScript;
	public Slider OwnSlider;
	public Text panel_textReload;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so a new skill_Reload_Time shows at once.
		OwnSlider.value = StatScript.skill_Reload_Time;
		panel_textReload.text = "SKILL TIME: " + StatScript.skill_Reload_Time + "s";
	}
}
