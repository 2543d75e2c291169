using UnityEngine;

/// <summary>
/// Keeps at most seven crystals alive under this spawner, adding one every half second after a one
/// second delay.
/// </summary>
public class create_crystals : MonoBehaviour
{
    public GameObject crystals;


    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("crystal_creation", 1f, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }


    void crystal_creation ()
    {
        if (this.transform.childCount < 7)
        {
            // Parenting the clone here is what lets childCount act as the cap; unparented crystals
            // would not count.
            GameObject theCrystals = (GameObject)Instantiate(crystals, gameObject.transform.position, crystals.transform.rotation);
            theCrystals.transform.parent = gameObject.transform;
        }
       
        

    }
}
