/*
 * Shows one interstitial ad each time Start runs, rotating ad sources through a static counter.
 * State 0 prefers Unity Ads, then the AdmobAds component, then Chartboost. State 1 uses AdmobAds,
 * and state 2 uses Chartboost.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ShowAds : MonoBehaviour
{
    /// <summary>
    /// Being static, the counter is shared by every instance and keeps its value across scene
    /// loads, cycling 0, 1, 2, 0.
    /// </summary>
    public static int adsCounter = 0;

    private void Start()
    {
        Time.timeScale = 1.0f;
        if(adsCounter == 0)
        {
            // The counter advances before any ad is shown, so the next Start takes the AdmobAds
            // branch even if nothing displays here.
            adsCounter = 1;
            if(Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if(!Advertisement.IsReady())
            {
                if(GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable())
                {
                    GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
                }
                else
                {
                    ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.locationFromName("LevelSelection"));
                }
            }
        }
        else if(adsCounter == 1)
        {
            adsCounter = 2;
            GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
        }
        else if(adsCounter == 2)
        {
            adsCounter = 0;
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.locationFromName("LevelSelection"));
        }
    }
}
