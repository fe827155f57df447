using UnityEngine;

public class EggRoll : MonoBehaviour
{
    // Start is called before the first frame update
    public float speed;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotates clockwise about Z at speed degrees per second, independent of frame rate.
        transform.Rotate(Vector3.back,speed*Time.deltaTime);
    }
}
