/*
 * Spawns the enemy prefab at the fixed SpawnPosition whenever the accumulated timer passes
 * spawnTime. Each spawn draws a new random interval between min_SpawnTime and Max_SpawnTime; the
 * first uses the inspector value.
 */
using UnityEngine;

public class SpawnerBonus : MonoBehaviour {

		public GameObject enemy;
		public float spawnTime;
		public float min_SpawnTime;
		public float Max_SpawnTime;
		private float timer;
		Vector3 SpawnPosition = new Vector3 (-44 , 11, 1);
		
		// Use this for initialization
		void Start () 
		{
		}
		
		
		// Update is called once per frame
		void Update () 
		{
		if (timer > spawnTime)
		{ 
		spawnTime = Random.Range (min_SpawnTime, Max_SpawnTime);
		timer = 0;
		Instantiate(enemy, SpawnPosition, Quaternion.identity);
		}
		timer += Time.deltaTime;
		}
		
}
