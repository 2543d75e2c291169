/*
 * Keeps the sound-effects mixer level and this button's sprite matching soundOn every frame,
 * writing SoundVolume as 0 or -80; SetMusicVolume0 only flips the flag, and the next Update
 * applies it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;


public class ActivateMixerGroup_Sound : MonoBehaviour {

	public AudioMixer mainMixer;
	public Sprite soundON;
	public Sprite soundOff;
	public bool soundOn = true;
	
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (soundOn == true) 
		{
			mainMixer.SetFloat("SoundVolume",0);
			gameObject.GetComponent<Image>().sprite = soundON;
		}
		if (soundOn == false) 
		{
			mainMixer.SetFloat("SoundVolume",-80);
			gameObject.GetComponent<Image>().sprite = soundOff;
		}
	}

	public void SetMusicVolume0 ()
	{
		soundOn = !soundOn;
	}
}
