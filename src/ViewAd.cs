using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Interstitial shown at the end of a stage; closing it loads the menu.
/// </summary>
public class ViewAd : MonoBehaviour
{
    public InterstitialAd interstitial_RRR;

    void Start()
    {
        interstitial_RRR = new InterstitialAd("ADMOB_INTERSTITIAL_UNIT_ID_PLACEHOLDER");
        interstitial_RRR.OnAdClosed += HandleOnAdClosed;
        interstitial_RRR.LoadAd(new AdRequest.Builder().Build());
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        SceneManager.LoadScene("GameCase 1");
    }
}
