using UnityEngine;

public class SpawnScript : MonoBehaviour
{
    public GameObject Spawner;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        print("hit");
        // The tag must match exactly. Only Ground0 pieces are moved back to Spawner to reuse them.
        if (collision.gameObject.tag == "Ground0")
        {
            collision.gameObject.transform.position = Spawner.transform.position;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
