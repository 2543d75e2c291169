/*
 * Moves the soldier sideways with the q (left) and e (right) keys and drives the WalkActive
 * animator float. Every 2 seconds from the start, RandomSpeed rerolls both speeds as whole
 * numbers.
 */
using UnityEngine;

public class PlayerIA_Movement : MonoBehaviour
{
    public Animator WalkAnimation;
    private float MovementQ = -0.1f;
    private float MovementE = 0.1f;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("RandomSpeed", 0f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        
        if (Input.GetKey("q"))
        {
            transform.Translate(MovementQ * Time.deltaTime, 0, 0);
            WalkAnimation.SetFloat("WalkActive", 4f);
        }

        if (Input.GetKey("e"))
        {
            transform.Translate(MovementE * Time.deltaTime, 0, 0);
            WalkAnimation.SetFloat("WalkActive", 4f);
        }
        else if (Input.GetKeyUp("q"))
        {
            // Key-up is checked only in the else of the e test, so releasing q while e is held
            // leaves the walk animation on.
            WalkAnimation.SetFloat("WalkActive", 0f);
        }
        else if (Input.GetKeyUp("e"))
        {
            WalkAnimation.SetFloat("WalkActive", 0f);
        }
    }

    void RandomSpeed()
    {
        MovementQ = Random.Range(-5, -10);
        MovementE = Random.Range(5, 10);
    }

    
}
