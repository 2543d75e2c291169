using UnityEngine;

/// <summary>
/// Escape opens and closes the pause menu. The game pauses while the menu is open.
/// </summary>
public class ActivateMainMenu : MonoBehaviour {
	
	public GameObject MainMenu;
	public GameObject BuyMenu;
	private bool MenuActive;

	void Start() 
	{
		// Resets the time scale in case a previous scene was left paused, since the time scale
		// carries across scene loads.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update() 
	{
		if (Input.GetKeyDown("escape")) 
		{
			// This flag is separate from the buy panel's flag, so each key only tracks its own
			// panel.
			MenuActive = !MenuActive;
			Menu();
		}
	}
	
	void Menu()
	{
		//When toogle is on, Panel is on, game pauses
		if (MenuActive == true) 
		{
			MainMenu.SetActive(true);
			Time.timeScale = 0;
		}
		//When toogle is off, Panel is off, game resumes unless the buy panel is still shown
		if (MenuActive == false) 
		{
			MainMenu.SetActive(false);
			Time.timeScale = BuyMenu.activeSelf ? 0 : 1;
		}
	}
}
