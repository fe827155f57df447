using UnityEngine;

public class CompleteCameraController : MonoBehaviour
{
    public GameObject[] player; // Reference to the player's transform.
    int i;
    private Vector3 offset;       

    void Start()
    {
        // This uses the same 1-based egg choice as PlayerEnableScipt, so the camera tracks the egg
        // that was enabled.
        i=PlayerPrefs.GetInt("eggnumber");
        // Calculate the initial offset.
        offset = transform.position - player[i-1].transform.position;
    }

    // LateUpdate is called after Update each frame.
    void LateUpdate()
    {
        // Set the position of the camera's transform to be the same as the player's, but offset by the calculated offset distance.
        transform.position = player[i-1].transform.position + offset;
    }
}
