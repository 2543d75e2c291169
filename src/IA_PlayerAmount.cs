using UnityEngine;

public class IA_PlayerAmount : MonoBehaviour {
    public GameObject [] IaPlayers;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Refreshed every frame; it is an empty array, not null, when no Player exists.
        IaPlayers = GameObject.FindGameObjectsWithTag("Player");
	}
}
