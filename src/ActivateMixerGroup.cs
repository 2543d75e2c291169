using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// UI toggle that turns the mixer's exposed "MusicVolume" parameter on and off and swaps the button
/// sprite.
/// </summary>
public class ActivateMixerGroup : MonoBehaviour {

	public AudioMixer mainMixer;

	//Display an images according if music is on/off
	public Sprite soundON;
	public Sprite soundOff;

	//Sound is currently On
	public bool soundOn = true;
	
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Enable Music
		if (soundOn == true) 
		{
			// 0 dB is full mixer level and -80 dB is effectively silent. The parameter name must
			// match the exposed name in the mixer.
			mainMixer.SetFloat("MusicVolume",0);
			// The state is reapplied every frame, so the mixer and the sprite always follow
			// soundOn.
			gameObject.GetComponent<Image>().sprite = soundON;
		}

		//Disable Music
		if (soundOn == false) 
		{
			mainMixer.SetFloat("MusicVolume",-80);
			gameObject.GetComponent<Image>().sprite = soundOff;
		}
	}

	/// <summary>
	/// Wired to the button. It only flips the flag, and Update applies the change on the next
	/// frame.
	/// </summary>
	public void SetMusicVolume0 ()
	{
		soundOn = !soundOn;
	}
}
