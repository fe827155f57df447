/*
 * Every spawnTime seconds, after a first delay of spawnTime, clones a random rock prefab at a
 * random spawn point; the rock and the point are picked independently.
 */
using UnityEngine;

public class RockSpawnScript : MonoBehaviour
{
    public GameObject[] rocks;
    public Transform[] spawnPoints;
    int rockIndex;
    public int playerHealth=10;
    public float spawnTime=3f;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Spawn",spawnTime,spawnTime);
    }

    void Spawn(){
        // While playerHealth is zero or below, spawning is skipped.
        if(playerHealth<=0f){
            return;
        }
        rockIndex=Random.Range(0,rocks.Length);
        int spawnPointIndex=Random.Range(0,spawnPoints.Length);
        Instantiate(rocks[rockIndex],spawnPoints[spawnPointIndex].position,spawnPoints[spawnPointIndex].rotation);
    }
}
