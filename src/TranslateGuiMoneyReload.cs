using UnityEngine;


public class TranslateGuiMoneyReload : MonoBehaviour {
	
	public float SpeedTransform = 0.03f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves by a fixed amount per frame, not per second: 0.03 at 60 fps is 1.8 units/s.
		transform.localPosition += new Vector3 (0, SpeedTransform, 0);
	}
}
