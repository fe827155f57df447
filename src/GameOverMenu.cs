/*
 * Shows the stored best and current scores from PlayerPrefs, then shows an interstitial through
 * the AdmobAdsScript found on AdmobAdsObject. Each button asks that script to load the next
 * interstitial before loading scene 0 (menu) or scene 1 (retry).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverMenu : MonoBehaviour
{
    public Text highScoreText;
    public Text scoreText;
    AdmobAdsScript admobscript;
    void Start()
    {
        highScoreText.text="Best : "+ PlayerPrefs.GetInt("easterHighScore").ToString();
        scoreText.text="Score : "+PlayerPrefs.GetInt("scorenow").ToString();
        admobscript=GameObject.Find("AdmobAdsObject").GetComponent<AdmobAdsScript>();
        admobscript.showAdmobInterstital();
    }

    public void loadMainMenu(){
        admobscript.LoadAdmobInterstitial();
        SceneManager.LoadScene(0);
    }

    public void retryGame(){
        GameObject.Find("AdmobAdsObject").GetComponent<AdmobAdsScript>().LoadAdmobInterstitial();
        SceneManager.LoadScene(1);
    }

    void Update()
    {
        
    }
}
