using UnityEngine;

/// <summary>
/// Keeps the BulletEnemy shooter off until the parent Crystal_Enemy_Movement reports the player,
/// then turns it on.
/// </summary>
public class crystal_autofire : MonoBehaviour
{
    public Animator own_animator;
    // Start is called before the first frame update

    private void Awake()
    {
        gameObject.GetComponent<BulletEnemy>().enabled = false;
    }
    void Start()
    {

        gameObject.GetComponent<BulletEnemy>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponentInParent<Crystal_Enemy_Movement>().playerdetected)
        {
            // The animator is stopped so it cannot override the transform once firing starts.
            own_animator.enabled = false;
            gameObject.GetComponent<BulletEnemy>().enabled = true;
        }
    }
}
