using UnityEngine;

/// <summary>
/// Chases a randomly chosen Player-tagged object and faces toward it.
/// </summary>
public class TheDarkMovement : MonoBehaviour
{
    public float movementSpeed = 3F;
    public GameObject[] targetPlayer;
    GameObject PlayerSelected;
    public GameObject AttackAnimation;
    Vector2 Target;
    Vector2 variablex;
    public float X_Scale = 0.6f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A new target is picked only when the old one is destroyed; with no Player object left
        // it stands still.
        if (PlayerSelected == null)
        {
            targetPlayer = GameObject.FindGameObjectsWithTag("Player");
            if (targetPlayer.Length == 0) return;
            PlayerSelected = targetPlayer[UnityEngine.Random.Range(0, targetPlayer.Length)];
        }
        Target = PlayerSelected.transform.position;
        {
            transform.position =
            Vector2.MoveTowards(gameObject.transform.position, Target, movementSpeed * Time.deltaTime);

            // Positive means the target is to the left.
            variablex.x = gameObject.transform.position.x - Target.x;

            if (variablex.x > 0)
            {
                Flipleft();
            }
            else
            {
                Flipright();
            }


        }
        

        

    }

    void OnCollisionEnter2D(Collision2D Hit)
    {
        if (Hit.gameObject.tag == "Player")
        {
            Instantiate(AttackAnimation, gameObject.transform.position, Quaternion.identity);
        }

        if (Hit.gameObject.tag == "BulletMG3_Skill")
        {
            // Each hit halves the speed, so 4 becomes 2 then 1, approaching but never reaching
            // zero.
            movementSpeed = movementSpeed - movementSpeed / 2;
        }
    }

    void Flipright()
    {
        //moviendose a la derecha 
        Vector3 characterScale = transform.localScale;
        // Negative x scale faces right, so the sprite must be drawn facing left.
        characterScale.x = -X_Scale;
        transform.localScale = characterScale;
    }

    void Flipleft()
    {
        Vector3 characterScale = transform.localScale;
        characterScale.x = X_Scale;
        transform.localScale = characterScale;
    }
}
