/*
 * Start places the first section; each SpawnLevel call places the next, cycling through levels,
 * levelHeight above the previous.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject[] levels;
    public float levelHeight;
    int spawned;

    void Start()
    {
        SpawnLevel();
    }

    public void SpawnLevel()
    {
        Instantiate(levels[spawned % levels.Length], new Vector3(0, spawned++ * levelHeight), Quaternion.identity);
    }
}
