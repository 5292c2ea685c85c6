using System.Collections;
using UnityEngine;
using AudienceNetwork;

/// <summary>
/// Wraps one Audience Network interstitial: loads it, shows it on request, and after a close
/// disposes it and loads the next one.
/// </summary>
public class AudienceInterstitialAdManager : MonoBehaviour
{
    private InterstitialAd interstitialAd;
    private bool isLoaded;
    private bool isShowing;
    private bool didClose;
    private float lastAdLoadedTime;
    private float adLoadCooldown = 30.0f;

    public void LoadInterstitial()
    {
        // The ad this one replaces is disposed first, so no old ad object or its callbacks stay
        // behind, and nothing counts as loaded until the new one is.
        if (this.interstitialAd != null)
        {
            this.interstitialAd.Dispose();
        }
        isLoaded = false;
        // Create the interstitial unit with a placement ID (generate your own on the Facebook app settings).
        var uid = "YOUR_PLACEMENT_ID";
        this.interstitialAd = new InterstitialAd(uid);
        interstitialAd.Register(gameObject);
        interstitialAd.InterstitialAdDidLoad = delegate () {
            Debug.Log("Interstitial ad loaded.");
            isLoaded = true;
            didClose = false;
            // Feeds the refresh timer checked in Update.
            lastAdLoadedTime = Time.realtimeSinceStartup;
        };
        interstitialAd.InterstitialAdDidFailWithError = (string error) =>
        {
            Debug.Log("Interstitial ad failed to load: " + error);
            // Wait for 30s then try again
            RetryLoading();
            // The coroutine runs on this MonoBehaviour, so it stops if the object is disabled or
            // destroyed.
            StartCoroutine(TryLoadAfterCooldown());
        };
        interstitialAd.InterstitialAdWillLogImpression = delegate ()
        {
            Debug.Log("Interstitial ad logged an impression.");
        };
        interstitialAd.InterstitialAdDidClick = delegate () {
            Debug.Log("Interstitial ad clicked.");
        };
        interstitialAd.InterstitialAdDidClose = delegate () {
            Debug.Log("Interstitial ad closed.");
            isShowing = false;
            // The game's ad manager is told before the ad is disposed and the next load begins.
            AdManager.CloseAd();
            didClose = true;
            if (interstitialAd != null)
            {
                interstitialAd.Dispose();
            }
            // Builds a fresh ad unit, since the closed one has just been disposed.
            LoadInterstitial();
        };
        interstitialAd.interstitialAdActivityDestroyed = delegate ()
        {
            isShowing = false;
            // Only logs when the ad activity goes away without a close callback first.
            if (!didClose)
            {
                Debug.Log("Interstitial ad activity destroyed.");
                Debug.Log("Interstitial ad was not closed.");
            }
        };
        // Initiate the request to load the ad.
        interstitialAd.LoadAd();
    }

    // Show the ad when it has loaded
    public bool ShowInterstitial()
    {
        var wasLoaded = isLoaded;
        if (isLoaded)
        {
            interstitialAd.Show();
            isShowing = true;
        }
        else
        {
            Debug.Log("Interstitial ad is not loaded yet.");
        }

        // Cleared whether or not Show ran, so a loaded ad is shown once; the return value tells
        // the caller if anything was shown.
        isLoaded = false;
        return wasLoaded;
    }

    // Destroy ad when the object is destroyed
    void OnDestroy()
    {
        if (this.interstitialAd != null)
        {
            this.interstitialAd.Dispose();
        }
        Debug.Log("Interstitial ad manager destroyed.");
    }

    private IEnumerator TryLoadAfterCooldown()
    {
        yield return new WaitForSeconds(adLoadCooldown);
        LoadInterstitial();
    }

    void Update()
    {
        // Reloads once adLoadCooldown (30 s) has passed since the last load or reload, unless an
        // ad is ready or on screen; with lastAdLoadedTime starting at 0, the first such frame after
        // 30 s of real time triggers this.
        if (!isLoaded && !isShowing && Time.realtimeSinceStartup - lastAdLoadedTime > adLoadCooldown)
        {
            LoadInterstitial(); // Reload interstitial
            // Resetting here restarts the 30 s timer even if the new load never succeeds.
            lastAdLoadedTime = Time.realtimeSinceStartup; // Reset the last ad loaded time
        }
    }

    void RetryLoading()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
        }
    }
}
