using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts up every frame. WaveControl resets Seconds and sets the slider maximum.
/// </summary>
public class Timer : MonoBehaviour {

	public Slider TimerSlider;
	public float Seconds;

	// Use this for initialization
	void Start () 
	{
		TimerSlider.value = 0.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Seconds += Time.deltaTime;
		TimerSlider.value = Seconds;
	
	}
}
