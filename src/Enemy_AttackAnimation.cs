using UnityEngine;

public class Enemy_AttackAnimation : MonoBehaviour
{
    public GameObject AttackAnimation;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Spawns the attack effect at this enemy's position on each collision with a Player-tagged
    /// object.
    /// </summary>
    void OnCollisionEnter2D(Collision2D Hit)
    {
        if (Hit.gameObject.tag == "Player")
        {
            Instantiate(AttackAnimation, gameObject.transform.position, Quaternion.identity);
 
        }

       
    }
}
