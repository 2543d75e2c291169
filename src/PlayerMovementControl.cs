using UnityEngine;


public class PlayerMovementControl : MonoBehaviour
{
    public float speed;
    public float translation;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Not scaled by deltaTime, so speed is distance per frame and depends on frame rate.
        translation = Input.GetAxis("Horizontal") * speed;

        transform.Translate(translation, 0, 0);

        
    }

    
}
