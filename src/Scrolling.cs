using UnityEngine;

public class Scrolling : MonoBehaviour
{

    private Material material;
    private Vector2 offset;

    public float xVelocity;
    public float yVelocity;

    void Awake()
    {
        // .material gives this renderer its own copy, so scrolling leaves the shared material
        // untouched.
        material = GetComponent<Renderer>().material;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        offset=new Vector2(xVelocity,yVelocity);
        // The offset accumulates: xVelocity 0.5 shifts the texture half its width per second.
        material.mainTextureOffset+= offset*Time.deltaTime;
    }
}
