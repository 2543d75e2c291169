using UnityEngine;

public class Background_Movement : MonoBehaviour {
    public float MovementSpeedX;
    public float MovementSpeedy;
    

    // Use this for initialization
    void Start()
    {
        
    }
       
	
	// Update is called once per frame
	void Update () {
        // Speeds are in units per second along its own axes; a negative speed reverses the
        // direction.
        transform.Translate(Vector3.right * MovementSpeedX * Time.deltaTime);
        transform.Translate(Vector3.up * MovementSpeedy * Time.deltaTime);
    }
}
