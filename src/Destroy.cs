using UnityEngine;

public class Destroy : MonoBehaviour {
    public float DestroyTime;
	// Use this for initialization
	void Start () {
        // Removes this object DestroyTime seconds after it starts.
        Destroy (this.gameObject,DestroyTime);
	}
}
