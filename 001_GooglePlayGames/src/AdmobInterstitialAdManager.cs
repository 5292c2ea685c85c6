using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdmobInterstitialAdManager : MonoBehaviour
{
    private InterstitialAd interstitial;
    // 记录上次的广告请求时间，如果超过有效时间，就请求新的广告
    private float lastAdRequestTime = 0;
    private float adValidTime = AdManager.ADInterstitialValidTime;

    public void RequestInterstitial()
    {
        Debug.Log("Admob Interstitial Ad Request");

        // 设置插屏广告的 AdUnitId
        #if UNITY_EDITOR
            string adUnitId = "unexpected_platform";
        #elif UNITY_IOS
            string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
        #elif UNITY_ANDROID
            string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
        #else
            string adUnitId = "unexpected_platform";
        #endif

        // 先销毁旧的实例，旧广告及其回调不会残留
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }
        // 创建新的 interstitial 实例
        this.interstitial = new InterstitialAd(adUnitId);

        // 当广告收到时调用
        this.interstitial.OnAdLoaded += this.HandleOnAdLoaded;
        // 当广告加载失败时调用
        this.interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
        // 当广告打开时调用
        this.interstitial.OnAdOpening += this.HandleOnAdOpened;
        // 当广告关闭时调用
        this.interstitial.OnAdClosed += this.HandleOnAdClosed;
        // 当广告应用程序即将离开时调用
        this.interstitial.OnAdLeavingApplication += this.HandleOnAdLeavingApplication;

        // 初始化插页式广告请求
        AdRequest request = new AdRequest.Builder().Build();

        // 加载插页式广告请求
        this.interstitial.LoadAd(request);
    }

    #region 广告回调

    /// <summary>
    /// 广告加载完成
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        // 广告请求完成后，记录请求完成的时间
        Debug.Log("Admob Interstitial Ad Loaded");

        lastAdRequestTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 广告加载失败
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Admob Interstitial Ad failed, message:" + args.Message);

        CheckNetworkReachability();

        // 广告加载失败后，稍后重新请求广告
        StartCoroutine(RefreshAdCoroutine());
    }

    /// <summary>
    /// 广告打开
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        Debug.Log("Admob Interstitial Ad Opened");
    }

    /// <summary>
    /// 广告关闭
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        Debug.Log("Admob Interstitial Ad Closed");

        // 广告已经关闭，销毁广告
        this.interstitial.Destroy();
        // 通知广告管理器广告已关闭
        AdManager.CloseAd();
        // 请求新的广告
        RequestInterstitial();
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        Debug.Log("Admob Interstitial Ad Leaving Application");
    }

    #endregion

    // 如果广告已经加载，展示广告
    public bool ShowInterstitial()
    {

        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        else
        {
            Debug.Log("Admob Interstitial Ad Can not show Interstitial");
        }

        return this.interstitial.IsLoaded();
    }

    // 广告加载失败后，3秒后重新请求广告
    IEnumerator RefreshAdCoroutine()
    {
        yield return new WaitForSeconds(3f);
        RequestInterstitial();
    }

    void Update()
    {
        // 插屏广告时间控制
        // 刷新插屏广告时间
        if (Time.realtimeSinceStartup - lastAdRequestTime > adValidTime)
        {
            // 更新请求时间，不然这里会一直执行
            lastAdRequestTime = Time.realtimeSinceStartup;
            // 广告请求超过有效时间，重新请求广告
            RequestInterstitial();
        }
    }

    private void CheckNetworkReachability()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
        }
    }
}
