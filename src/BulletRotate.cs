/*
 * Launches a spinning projectile up and sideways, away from the mouse's x position at spawn, then
 * removes it a second after it lands on Ground.
 */
using UnityEngine;

public class BulletRotate : MonoBehaviour {
    public Rigidbody2D MyRigidbody;
    int RandomForce;
    Vector3 Point;
    Vector3 posicionPlayer;


    void Awake () {
        // Integer Range excludes the max, so the force is 150 to 299.
        RandomForce = Random.Range(150,300);
        Point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        posicionPlayer = gameObject.transform.position;
	}
	
    void Start()
    {
        if (posicionPlayer.x < Point.x)
        {
            MyRigidbody.AddForce(Vector3.up * RandomForce);
            MyRigidbody.AddForce(Vector3.left * RandomForce);
        }
        // When the spawn and mouse x are equal, neither branch runs and no force is added.
        if (posicionPlayer.x > Point.x)
        {
            MyRigidbody.AddForce(Vector3.up * RandomForce);
            MyRigidbody.AddForce(Vector3.right * RandomForce);
        }
    }

    void Update()
    {
        transform.Rotate(Vector3.forward,10);
    }
    void OnCollisionEnter2D(Collision2D Hit)
    {
        
        if (Hit.gameObject.tag == "Ground")
        {
            Destroy(gameObject,1);
        }
    }
}
