using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject enemy;
	public float spawnTime = 3f;
	private float RandomRangeX;

	// Use this for initialization
	void Start () 
	{
		// The first spawn comes after spawnTime, then one every spawnTime seconds.
		InvokeRepeating ("Spawn", spawnTime, spawnTime);
	}

  
	// Update is called once per frame
	void Update () 
	{
	
	}

	void Spawn ()
	{
	
			// The integer Range gives a whole x from -31 to 27. 28 is excluded.
			RandomRangeX = Random.Range (-31, 28);
			Vector3 TheSpawn = new Vector3 (RandomRangeX, 28, 0); //X random, Y fissa, z=0
				Instantiate(enemy, TheSpawn, Quaternion.identity);


		}

			
	
}
