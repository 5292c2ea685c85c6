using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AudienceNetwork;

public class AudienceBannerAdManager : MonoBehaviour
{
#if UNITY_ANDROID
    private const string FB_bannerAdId = AdManager.FB_bannerADId_Android;
#else
    private const string FB_bannerAdId = AdManager.FB_bannerADId_IOS;
#endif

    private AdView bannerAd;
    private bool isLoaded;
    private float lastAdRequestTime = 0;
    private float adValidTime = AdManager.ADBannerValidTime;

    public void LoadBanner()
    {
        // 已有广告视图时，先销毁旧的广告视图
        if ((bool)bannerAd)
            bannerAd.Dispose();
        //构建 banner 广告视图。
        bannerAd = new AdView(FB_bannerAdId, AdSize.BANNER_HEIGHT_50);

        // 确保 banner 广告的 GameObject 在 UI Canvas 下。
        bannerAd.Register(this.gameObject);

        //防止泄漏，开发人员应该在调用 Unity LoadAd()前，清除 AdView 上的事件监听者
        bannerAd.AdViewDidLoad = AdViewDidLoad;
        bannerAd.AdViewDidFailWithError = AdViewDidFailWithError;
        bannerAd.AdViewWillLogImpression = AdViewWillLogImpression;
        bannerAd.AdViewDidClick = AdViewDidClick;

        // 加载广告
        bannerAd.LoadAd();
    }

    public bool ShowBanner()
    {
        bool result = isLoaded;
        //显示广告
        if (isLoaded)
        {
            isLoaded = false;
            bannerAd.Show(AdPosition.TOP);
            Debug.Log("Admob Banner Ad Can show Banner");
        }
        else
        {
            Debug.Log("Admob Banner Ad No Banner");
        }

        return result;
    }

    public void Dispose()
    {
        if (bannerAd != null)
        {
            bannerAd.Dispose();

            Debug.Log("Admob Banner Ad Dispose");
        }
    }

	//banner加载失败后，设置一个定时器，3秒后重新发送请求加载banner
	IEnumerator RefreshAdCoroutine()
    {
		yield return new WaitForSeconds(3f);
		LoadBanner();
	}

    void Update()
    {
    }

    private void AdViewDidLoad()
    {
        Debug.Log("Admob Banner Ad Loaded");
        isLoaded = true;
        lastAdRequestTime = Time.realtimeSinceStartup;
        ShowBanner();
    }

    private void AdViewDidFailWithError(string error)
    {
        Debug.Log("Admob Banner Ad failed, message:" + error);
        // 广告失败后，3秒后重连
        StartCoroutine(RefreshAdCoroutine());
    }

    private static void AdViewWillLogImpression()
    {
        Debug.Log("Admob Banner Ad logged impression.");
    }

    private void AdViewDidClick()
    {
        Debug.Log("Admob Banner Ad clicked.");
        if (bannerAd != null)
        {
            bannerAd.Dispose();
        }
        LoadBanner();
    }
}
