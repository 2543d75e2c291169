using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows this bullet's Damage value with one decimal place, for example 5 is shown as "5.0".
/// </summary>
public class BulletTextDamage : MonoBehaviour {

	public Text DamageCanvas;
	public float Damage = 5;

	void Start () 
	{
		//Displays the Damage as text on the canvas
		DamageCanvas.text = Damage.ToString("0.0");
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
