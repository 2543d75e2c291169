using UnityEngine;

public class GuiElements : MonoBehaviour {
    public int Money;
    public UnityEngine.UI.Text MoneyText;
    public UnityEngine.UI.Text MoneyTextBuyPanel;
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Rewritten every frame so any change to Money shows on both labels.
        MoneyText.text = "$ "+Money;
        MoneyTextBuyPanel.text = "$ "+Money;
	}
}
