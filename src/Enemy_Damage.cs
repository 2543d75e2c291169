using UnityEngine;

public class Enemy_Damage : MonoBehaviour {

	public float Damage;
	public string DamageText;

	// Use this for initialization
	void Start () {
		// Formatted once with one decimal, e.g. 5 → "5.0", using the current culture's separator.
		DamageText = Damage.ToString("0.0");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
