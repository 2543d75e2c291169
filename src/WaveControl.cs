/*
 * Runs one wave: it resets the shared Timer, sets its slider range to WaveTime and its label to
 * Wave_Name. After WaveTime seconds it activates NextWave and destroys itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WaveControl : MonoBehaviour {


	public string Wave_Name;
	public float WaveTime = 120f;
	public Timer Timer_gameObject;
	public Text Timer_Text;
	public GameObject NextWave;



	// Use this for initialization
	void Start () 
	{
		Timer_gameObject.Seconds = 0f;
		Timer_gameObject.TimerSlider.maxValue = WaveTime;


		Timer_Text.text = Wave_Name;
	

		StartCoroutine (NextWaveScript());
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	IEnumerator NextWaveScript()
	{
		yield return new WaitForSeconds(WaveTime);
		NextWave.SetActive(true);
		Destroy(gameObject);
	}

}
