using UnityEngine;
using UnityEngine.SceneManagement;

public class EggSelect : MonoBehaviour
{
    public SpriteRenderer sampleEgg;
    public ParticleSystem eggParticle;
    // Start is called before the first frame update
    void Start()
    {
        // Resets the choice to egg 1 on entry, so playing without picking still has a valid egg.
        PlayerPrefs.SetInt("eggnumber",1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetEggSprite(Sprite eggSprite)
    {
        eggParticle.Play();
        sampleEgg.sprite=eggSprite;
    }

    /// <summary>
    /// eggNumber must be between 1 and the length of the Eggs arrays used in the game scene.
    /// </summary>
    public void setPlayer(int eggNumber){
        PlayerPrefs.SetInt("eggnumber",eggNumber);
        print("egg number selected : "+ PlayerPrefs.GetInt("eggnumber"));
    }

    public void playGame(){
        // Build index 1 is the game scene; the game-over menu loads the same index on retry.
        SceneManager.LoadScene(1);
    }


}
