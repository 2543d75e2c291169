using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors Magazine_Size on a slider and as text every frame.
/// </summary>
public class Stats_PrefabMAGAZINE : MonoBehaviour {

	public Soliders_BaseStats StatScript;
	public Slider OwnSlider;
	public Text panel_textMagazine;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		OwnSlider.value = StatScript.Magazine_Size;
		panel_textMagazine.text = "MAGAZINE SIZE: " + StatScript.Magazine_Size;
	}

}
