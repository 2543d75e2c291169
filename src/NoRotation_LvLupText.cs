using UnityEngine;

public class NoRotation_LvLupText : MonoBehaviour {
    public GameObject Parent;
    
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the parent's scale each frame, so the parent's flips reach this text too.
        transform.localScale = Parent.transform.localScale;
    }
   
}
