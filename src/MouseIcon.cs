using UnityEngine;

/// <summary>
/// Hides the system cursor and draws a 20x20 texture at the mouse position instead.
/// </summary>
public class MouseIcon : MonoBehaviour {

	public Texture2D cursorImage;
	// How big is the cursor
	int cursorWidth = 20;
	int cursorHeight = 20;
	
	void Start()
	{
		//Disable the standard Cursor
		Cursor.visible = false;
	}

	/// <summary>
	/// GUI space has y pointing down while Input.mousePosition has y pointing up, hence
	/// Screen.height minus y. The -8 moves the texture so its hotspot is 8 pixels in from the
	/// top-left corner.
	/// </summary>
	void OnGUI()
	{
		//Display a custom Cursor
		GUI.DrawTexture(new Rect(Input.mousePosition.x-8, Screen.height-Input.mousePosition.y-8, cursorWidth,
		                         cursorHeight), cursorImage);
	}
}
