using UnityEngine;

/// <summary>
/// One-shot trigger: when life falls to MaxLife_BeforeAttack or less it speeds the mover up, shows
/// the attack symbol and disables itself.
/// </summary>
public class Enemey_ActivateAttack_LessFife : MonoBehaviour
{
    public GameObject attackFX_symbol;
    public GameObject attackFX_symbol_place;
    public float IncreaseSpeed = 3;
    public float MaxLife_BeforeAttack = 30;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (gameObject.GetComponent<Life>().life <= MaxLife_BeforeAttack)
        {
            gameObject.GetComponent<Animator>().SetFloat("RamLife", MaxLife_BeforeAttack);
            gameObject.GetComponent<TheDarkMovement>().movementSpeed = gameObject.GetComponent<TheDarkMovement>().movementSpeed + IncreaseSpeed;

            GameObject CloneAttackFxSymbol = (GameObject)Instantiate(attackFX_symbol, attackFX_symbol_place.transform.position, attackFX_symbol.transform.rotation);
            CloneAttackFxSymbol.transform.parent = attackFX_symbol_place.transform;

            // Disabling this component stops Update, so the speed boost and symbol are applied
            // only once.
            GetComponent<Enemey_ActivateAttack_LessFife>().enabled = false;
        }
    }
}
