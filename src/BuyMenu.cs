using UnityEngine;

public class BuyMenu : MonoBehaviour {
    bool PanelActive;
    public GameObject MainMenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown("b"))
            {
                // The flag follows the panel, which Space may have opened, so B closes it.
                PanelActive = !gameObject.activeSelf;
                OpenPanel();
            }
	}

    /// <summary>
    /// Applies PanelActive. Showing the panel sets timeScale to 0, which stops physics and
    /// deltaTime-scaled motion; hiding it sets timeScale back to 1 unless the pause menu is shown.
    /// </summary>
    public void OpenPanel()
    {
        if (PanelActive == false)
        {
            gameObject.SetActive(false);
            Time.timeScale = MainMenu.activeSelf ? 0f : 1f;
        }
        if (PanelActive == true)
        {
            gameObject.SetActive(true);
            Time.timeScale = 0f; 
        }
    }
}
