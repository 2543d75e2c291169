using UnityEngine;

/// <summary>
/// Space opens and closes the buy panel. The game pauses while the panel is open.
/// </summary>
public class ActivateBuyPanel : MonoBehaviour 
{
	public GameObject PanelMenu;
	public GameObject MainMenu;
	private bool PanelActive;

	void Start() 
	{
	}
	
	// Update is called once per frame
	void Update() 
	{
		if (Input.GetKeyDown("space")) 
		{
			// The flag follows the panel, which B may have closed, so each press flips what shows.
			PanelActive = !PanelMenu.activeSelf;
			OpenPanel();
		}
	}

	void OpenPanel()
	{
		//When toogle is off, Panel is off, game resumes unless the pause menu is still shown
		if (PanelActive == false) 
		{
			PanelMenu.SetActive(false);
			// Setting the time scale to 0 freezes physics and scaled time but still lets Update
			// and UI input run.
			Time.timeScale = MainMenu.activeSelf ? 0 : 1;
		}
		//When toogle is on, Panel is on, game pauses
		if (PanelActive == true) 
		{
			PanelMenu.SetActive(true);
			Time.timeScale = 0;
		}
	}
}
