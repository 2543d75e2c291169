using UnityEngine;

public class Spawner_Rocks : MonoBehaviour
{
    public GameObject enemy;
    float RandomRangeX;
    public float spawnTime = 3f;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Spawn", spawnTime, spawnTime);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Drops the enemy prefab at y 42 with a random x across the play area.
    /// </summary>
    void Spawn()
    {
        // The int overload of Random.Range excludes the max, so x is a whole number from -31 to
        // 27.
        RandomRangeX = Random.Range(-31, 28);
        Vector3 SpawnPosition = new Vector3(RandomRangeX, 42f, 0f);
        Instantiate(enemy, SpawnPosition, Quaternion.identity);
    }
}
