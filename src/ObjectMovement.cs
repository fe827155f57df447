using UnityEngine;

public class ObjectMovement : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // speed is in units per frame: 0.1 at 60 fps moves 6 units per second.
        transform.Translate(speed,0,0);
    }
}
