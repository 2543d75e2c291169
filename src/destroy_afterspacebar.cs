using UnityEngine;

/// <summary>
/// On the first space press, replaces this object with the Controls prefab placed at
/// Controls_Place, under the same parent.
/// </summary>
public class destroy_afterspacebar : MonoBehaviour {

	public GameObject Controls;
	public GameObject Controls_Place;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("space")) 
		{
			GameObject CloneControls = (GameObject)Instantiate(Controls, Controls_Place.transform.position, Quaternion.identity);
			// Reparenting keeps the new object inside the same UI hierarchy as the object it
			// replaces.
			CloneControls.transform.parent = gameObject.transform.parent;
			Destroy (gameObject);
		}

	}
}
