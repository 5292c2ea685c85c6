/*
 * Keeps one Audience Network rewarded video ready to show. LoadRewardedVideo builds and requests
 * the ad, and its callbacks set isLoaded, isShowing and adClosed. ShowRewardedVideo uses up the
 * loaded ad. Closing it calls AdManager.CloseAd and starts a new load. A failed load retries after
 * 30 seconds, and Update reloads after 15 seconds whenever nothing is loaded or showing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using AudienceNetwork;

public class RewardedVideoAdManager : MonoBehaviour
{
    private RewardedVideoAd rewardedVideoAd;
    /// <summary>
    /// True only between a successful load and the next ShowRewardedVideo or LoadRewardedVideo
    /// call.
    /// </summary>
    public bool isLoaded;
    private bool isShowing;

    /// <summary>
    /// Lets the activity-destroyed callback tell whether close already ran; reset on each
    /// successful load.
    /// </summary>
    private bool adClosed;

    /// <summary>
    /// Starts at 0, so Update makes the first load once realtimeSinceStartup passes 15; at 15.1
    /// seconds with nothing loaded it calls LoadRewardedVideo.
    /// </summary>
    private float lastLoadTime;
    private float retryInterval = 15f;

    

    /// <summary>
    /// Each call disposes the previous ad object, creates a new one with fresh handlers and starts
    /// a load; nothing counts as loaded until the new one is.
    /// </summary>
    public void LoadRewardedVideo()
    {
        Debug.Log("Loading RewardedVideo ad.");
        DestroyVideo();
        isLoaded = false;
        rewardedVideoAd = new RewardedVideoAd("YOUR_REWARDED_VIDEO_PLACEMENT_ID");
        rewardedVideoAd.RewardedVideoAdDidLoad =  delegate () {
					Debug.Log("RewardedVideo ad loaded.");
					isLoaded = true;
                    adClosed = false ;
                    Debug.Log("RewardedVideo ad ready.");
                    lastLoadTime = Time.realtimeSinceStartup;
				};
        // The coroutine waits 30 seconds before loading again; Update's 15-second check keeps
        // running as well, because isLoaded stays false.
        rewardedVideoAd.RewardedVideoAdDidFailWithError = delegate (string error) {
					Debug.Log("RewardedVideo ad failed to load: " + error);
                    Debug.Log("RewardedVideo ad reload scheduled.");
                    StartCoroutine(ReloadAfterDelay());
				};
        // Closing clears isShowing, marks adClosed, notifies AdManager and starts a fresh load, so
        // another ad can be ready for the next show.
        rewardedVideoAd.RewardedVideoAdDidClose = delegate () {
            isShowing = false;
            UpLoadRewardedVideo();
            adClosed = true;
            AdManager.CloseAd();
            Debug.Log("RewardedVideo ad closed.");
            if (rewardedVideoAd != null)
            {
                rewardedVideoAd.Dispose();
            }
            LoadRewardedVideo();
        };
        rewardedVideoAd.rewardedVideoAdActivityDestroyed =  delegate () {
                    isShowing = false;
                    if (!adClosed)
                    {
                        Debug.Log("RewardedVideo ad activity destroyed.");
                        Debug.Log("RewardedVideo ad activity destroyed before close.");
                    }
				};
        rewardedVideoAd.RewardedVideoAdWillLogImpression = delegate () {
					Debug.Log("RewardedVideo ad logged impression.");
				};
        rewardedVideoAd.RewardedVideoAdDidClick = delegate () {
					Debug.Log("RewardedVideo ad clicked.");
				};
        // All handlers are assigned before Register and LoadAd, so they are in place when this
        // load reports back.
        rewardedVideoAd.Register(gameObject);
        rewardedVideoAd.LoadAd();
    }

    /** 展示广告 */
    public bool ShowRewardedVideo()
    {
        // The result is whether an ad was ready. On success, isLoaded is cleared, so a second call
        // before the next load returns false. isShowing then holds off Update's reload until the
        // close callback.
        bool result = isLoaded;
        if (!isLoaded)
        {
            Debug.Log("Rewarded video has not ready for display.");
        }
        else
        {
            rewardedVideoAd.Show();
            isShowing = true;
            isLoaded = false;
        }
        return result;

    }

    IEnumerator ReloadAfterDelay()
    {
        yield return new WaitForSeconds(30f);
        LoadRewardedVideo();
    }
    //当销毁
    void OnDestroy()
    {
        // Disposes the current ad when this component is destroyed.
        DestroyVideo();
        Debug.Log("Destroying RewardedVideo");
    }
    //停止广告，清除
    void DestroyVideo()
    {
        // The null check covers a destroy or a first load that happens before any ad was created.
        if (rewardedVideoAd != null)
        {
            rewardedVideoAd.Dispose();
        }
    }

    void UpLoadRewardedVideo()
    {

    }

    void Update()
    {
        // Reloads whenever more than 15 seconds pass since the last load or reload, unless an ad
        // is loaded or on screen.
        if(!isLoaded && !isShowing && Time.realtimeSinceStartup - lastLoadTime > retryInterval)
        {
            lastLoadTime = Time.realtimeSinceStartup;
            LoadRewardedVideo();
        }
    }
}
