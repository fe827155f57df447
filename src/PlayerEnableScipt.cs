using UnityEngine;

public class PlayerEnableScipt : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject[] Eggs;
    void Start()
    {
        int i=PlayerPrefs.GetInt("eggnumber");
        // eggnumber is stored 1-based, so choice 1 enables Eggs[0]. A missing key reads as 0 and
        // indexes -1.
        Eggs[i-1].SetActive(true);
        print("egg Object enabled :"+(i-1));
        // Each run starts from a zero score, which the game-over screen later reads.
        PlayerPrefs.SetInt("scorenow",0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
