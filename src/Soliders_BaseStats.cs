using UnityEngine;



public class Soliders_BaseStats : MonoBehaviour {

	public float HP;
	public float HP_Recovery;
	public float DMG;
	public int Magazine_Size;
	public float Fire_Delay;
	public float Reload_Time;
	public float skill_DMG;
	public float skill_DMG_multiplier;
	public float skill_Reload_Time;
	public int skill_Impacts_allowed;
	public int reload_cost;
	public int buysoldiercost;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed every frame so upgrades to DMG carry over, e.g. DMG 10 × multiplier 1.5 gives
		// 15.
		skill_DMG = DMG * skill_DMG_multiplier;
	}
}
