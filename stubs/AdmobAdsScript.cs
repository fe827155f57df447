// Plain stand-in for the AdMob ads object, with no network.
using UnityEngine;

public class AdmobAdsScript : MonoBehaviour
{
    public bool interstitialReady;

    void Awake() => DontDestroyOnLoad(gameObject);
    void Start() => LoadAdmobInterstitial();
    public void LoadAdmobInterstitial() => interstitialReady = true;

    public void showAdmobInterstital()
    {
        print(interstitialReady ? "interstitial shown" : "no interstitial ready");
        interstitialReady = false;
    }
}
