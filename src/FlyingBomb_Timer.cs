using UnityEngine;
using UnityEngine.UI;

//Makes it explodes
/// <summary>
/// Counts down once per second and spawns Explosion when the count reaches exactly 0.
/// </summary>
public class FlyingBomb_Timer : MonoBehaviour 
{
	public int TimerToExplode;
	public Text Timer_text;
	public GameObject Explosion;

	// Use this for initialization
	void Start () 
	{
		TimerScript ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Timer_text.text = TimerToExplode.ToString ();

		// Only an exact 0 triggers the explosion. A starting value of 0 explodes on the first
		// frame.
		if (TimerToExplode == 0) 
		{
			Instantiate (Explosion, gameObject.transform.position, gameObject.transform.rotation);
			Destroy (gameObject);
		}
	}

	void TimerScript()
	{
		// The first tick is after 1 s and then every 1 s in scaled time, so the countdown stops
		// while the game is paused.
		InvokeRepeating ("Timer", 1, 1);
	}

	void Timer()
	{
		TimerToExplode -= 1;
	}
}
