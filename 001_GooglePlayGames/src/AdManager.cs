/*
 * Static front end over three ad components that Init adds to one GameObject; Init must run before
 * LoadAd, PlayAd or IsRewardAdReady, which use the stored components. PlayAd picks a source and
 * spaces interstitials at least adInterval apart in Time.time. It also mutes background music
 * while an ad is shown and stores a callback. CloseAd restores the saved volume and runs that
 * callback once. RewardAdNotLoadHint keeps a PlayerPrefs flag recording whether a reward video was
 * ever ready, and picks its popup from it.
 */
using Facebook.Unity;

/// <summary>
/// 广告管理，集成其他广告商的广告。<br/>
/// <see cref="Admob"/>、<see cref="Audience Network"/>、<see cref="Rewarded Video"/>
/// </summary>
public static class AdManager
{
    /// <summary>
    /// Facebook播放器广告管理
    /// </summary>
    static AudienceInterstitialAdManager audienceAdManager;
    /// <summary>
    /// AbMob广告管理
    /// </summary>
    static AdmobInterstitialAdManager admobAdManager;
    /// <summary>
    /// Unity奖励视频
    /// </summary>
    static RewardedVideoAdManager rewardedVideoAdManager;
    /// <summary>
    /// 广告播放结束后调用的方法
    /// </summary>
    static System.Action onAdClosed;
    /// <summary>
    /// 两次广告激活的间隔时间
    /// </summary>
    static float adInterval;

    /// <summary>
    /// 上次广告激活的时间
    /// </summary>
    static float lastAdTime = -1f;
    /// <summary>
    /// 暂存BGM大小
    /// </summary>
    static float savedBgmVolume;
    public const string FB_bannerADId_Android = "test-banner-android";
    public const string FB_bannerADId_IOS = "test-banner-ios";
    public const float ADBannerValidTime = 3600f;
    public const float ADInterstitialValidTime = 3600f;

    /// <summary>
    /// Adds the three components to go. Calling again adds further components and repoints the
    /// static fields at the new ones. interval is compared with Time.time differences, so it is in
    /// seconds.
    /// </summary>
    public static void Init(UnityEngine.GameObject go, float interval)
    {
        audienceAdManager = go.AddComponent<AudienceInterstitialAdManager>();
        admobAdManager = go.AddComponent<AdmobInterstitialAdManager>();
        rewardedVideoAdManager = go.AddComponent<RewardedVideoAdManager>();
        adInterval = interval;
    }

    /// <summary>
    /// 提前请求广告资源
    /// </summary>
    /// <param name="adType">广告类型</param>
    public static void LoadAd(AdType adType)
    {
        switch (adType)
        {
            case AdType.Interstitial:
                audienceAdManager.LoadInterstitial();
                admobAdManager.RequestInterstitial();
                break;
            case AdType.Reward:
                rewardedVideoAdManager.LoadRewardedVideo();
                break;
            case AdType.Banner:
                break;
        }
    }

    /// <summary>
    /// 插页式广告是否可用
    /// </summary>
    public static bool IsInterstitialAdReady()
    {
        return false;
    }

    /// <summary>
    /// 奖励视频是否可用
    /// </summary>
    public static bool IsRewardAdReady()
    {
        return rewardedVideoAdManager.isLoaded;
    }

    /// <summary>
    /// 播放广告
    /// </summary>
    /// <param name="adType">广告类型</param>
    /// <param name="action">广告播放结束后的回调</param>
    public static bool PlayAd(AdType adType, System.Action action = null)
    {
        bool result = true;
        switch (adType)
        {
            case AdType.Interstitial:
                // lastAdTime stays -1 until an interstitial succeeds, so the first one is never
                // throttled. With interval 60 and the last ad at 100, a call at 130 returns false
                // before the music or onAdClosed is touched.
                if (lastAdTime != -1f && UnityEngine.Time.time - lastAdTime < adInterval)
                {
                    return false;
                }
                // A promotion video from PromotionManager comes first. Only when it returns null
                // are the Audience Network and then the AdMob interstitials tried, in that order.
                GameIntro intro = PromotionManager.LoadVideo();
                if (intro != null)
                {
                    PromotionManager.ShowAdPanel(intro);
                }
                else
                {
                    UnityEngine.Debug.LogError("BUG : NO Intro");
                    if (!audienceAdManager.ShowInterstitial())
                    {
                        UnityEngine.Debug.LogError("Not Loaded");
                        if (!admobAdManager.ShowInterstitial())
                        {
                            UnityEngine.Debug.LogError("Reward Ad Time Load");
                            result = false;
                        }
                    }
                }
                // The throttle clock restarts only when something was shown, so a failed attempt
                // can be retried at once.
                if (result)
                {
                    lastAdTime = UnityEngine.Time.time;
                }
                break;
            case AdType.Reward:
                // result is whatever ShowRewardedVideo reports; reward videos neither check nor
                // update the interstitial interval.
                result = rewardedVideoAdManager.ShowRewardedVideo();
                break;
        }
        // Volume is saved and muted only when an ad was shown; CloseAd puts back the value saved
        // here.
        if (result)
        {
            savedBgmVolume = AudioManager.BackgroundMusicVolume;
            AudioManager.BackgroundMusicVolume = 0f;
        }
        // Stored even when result is false, replacing any earlier callback, so the next CloseAd
        // runs it.
        onAdClosed = action;
        return result;
    }

    /// <summary>
    /// 关闭广告
    /// </summary>
    public static void CloseAd()
    {
        // Restores savedBgmVolume unconditionally; it is 0 until some PlayAd call has succeeded.
        AudioManager.BackgroundMusicVolume = savedBgmVolume;
        if (onAdClosed != null)
        {
            // Cleared before the call so one close runs the callback at most once, and a callback
            // that plays another ad keeps the one that ad stores.
            System.Action action = onAdClosed;
            onAdClosed = null;
            action();
        }
    }
    /// <summary>
    /// 关闭Banner
    /// </summary>
    public static void DestroyBanner()
    {
    }

    /// <summary>
    /// 奖励视频广告没加载的提示
    /// </summary>
    public static bool RewardAdNotLoadHint()
    {
        bool isLoaded = IsRewardAdReady();
        if (isLoaded)
        {
            // Once a reward video has been ready, the flag stays 1 across sessions, since nothing
            // here resets it.
            UnityEngine.PlayerPrefs.SetInt("REWARDAD", 1);
        }
        int rewardAdFlag = UnityEngine.PlayerPrefs.GetInt("REWARDAD", 0);
        if (!isLoaded)
        {
            // A flag of 0 means no reward video was ever ready on this device, so the error popup
            // is shown; otherwise the hint popup. Either way the method returns the current
            // readiness.
            if (rewardAdFlag == 0)
            {
                UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("Can not load this AD.\nplease try it again later.\nThere will be no advertising again in the game."), null, null, ChoosePopupType.Normal);
            }
            else
            {
                UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("The AD is not loaded.\nRestart the game after waiting for a while.\nTake advantage of us later."), null, null, ChoosePopupType.Normal);
            }
        }
        return isLoaded;
    }
}
