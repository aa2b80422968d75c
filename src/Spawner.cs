/*
 * Spawns an asteroid prefab every respawn seconds, placing each at x 50.
 */
using System.Collections;
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public float respawn = 1;
    public GameObject asteroidPrefab;
    
    void Start()
    {
        StartCoroutine(AsteroidWave());
    }

    void SpawnEnemy()
    {
        var go = Instantiate(asteroidPrefab);
        // The int overload of Random.Range excludes its max, so y runs from -25 to 34.
        go.transform.position = new Vector2(50,Random.Range(-25,35));
    }

    private IEnumerator AsteroidWave()
    {
        while (true)
        {
            yield return new WaitForSeconds(respawn);
            SpawnEnemy();
        }
    }
}
