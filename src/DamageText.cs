using UnityEngine;
using UnityEngine.UI;

public class DamageText : MonoBehaviour {
    Text lifeUI;
    public Life lifeScript;
    public float lifestorage;
    // Use this for initialization
	void Start () {
        lifeUI = GetComponent<Text>();
        
        
	}
	
	// Update is called once per frame
	void Update () {
        // Read every frame so the text always shows the current life.
        lifestorage = lifeScript.life;
        lifeUI.text = lifestorage.ToString();
        
	}
}
