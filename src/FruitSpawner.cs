/*
 * Every spawnTime seconds, after a first delay of spawnTime, clones the fruit prefab at a random
 * spawn point's position and rotation.
 */
using UnityEngine;

public class FruitSpawner : MonoBehaviour
{
     public GameObject fruit;
    public Transform[] spawnPoints;
    public int playerHealth=10;
    public float spawnTime=3f;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Spawn",spawnTime,spawnTime);
    }

    void Spawn(){
        if(playerHealth<=0f){
            return;
        }
        // Integer Random.Range excludes its upper bound, so this picks 0 to Length-1.
        int spawnPointIndex=Random.Range(0,spawnPoints.Length);
        Instantiate(fruit,spawnPoints[spawnPointIndex].position,spawnPoints[spawnPointIndex].rotation);
    }
}
