using UnityEngine;



public class Spawner_Ground : MonoBehaviour {
	
	public GameObject enemy;
	public float spawnTime;
	private float RandomRangeX;
	public float spawn_start;
	private float timer;
	private int left_right;


	// Use this for initialization
	void Start () 
	{
		timer = spawn_start;
		// The integer Range(1, 3) gives 1 or 2, which picks the right or the left edge for the
		// next spawn.
		left_right = Random.Range (1, 3);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// timer is compared with Time.time, so spawn_start is an absolute time for the first
		// spawn.
		if (Time.time > timer && left_right ==1)	
		{
			timer = Time.time + spawnTime;
			// The integer Range(34, 35) always gives 34.
			RandomRangeX = Random.Range (34, 35);
			Vector3 TheSpawn = new Vector3 (RandomRangeX, -13.5f, 0); //X random, Y fissa, z=0
			Instantiate(enemy, TheSpawn, Quaternion.identity);
			left_right = Random.Range (1, 3);

		}

		if (Time.time > timer && left_right ==2)	
		{
			timer = Time.time + spawnTime;
			RandomRangeX = Random.Range (-37.5f, -38.5f);
			Vector3 TheSpawn = new Vector3 (RandomRangeX, -13.5f, 0); //X random, Y fissa, z=0
			Instantiate(enemy, TheSpawn, Quaternion.identity);
			left_right = Random.Range (1, 3);
		}

	}
	
	
	
}
