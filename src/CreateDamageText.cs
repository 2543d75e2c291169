using UnityEngine;

public class CreateDamageText : MonoBehaviour {
    public GameObject DamagePrefabText;

	// Use this for initialization
	void Start () {

        // With no position given, the copy spawns at the prefab's own position, not at this
        // object's.
        Instantiate(DamagePrefabText);
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
