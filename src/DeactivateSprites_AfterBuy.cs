using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides the first two children for 0.2 s after spawning, then shows them again; the object needs
/// at least two children.
/// </summary>
public class DeactivateSprites_AfterBuy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("WaitAndAppear");
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator WaitAndAppear()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(true);


    }
}
