using LookupTable;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Configs;
using UnityEngine;
using UnityEngine.Video;

internal partial class PromotionManager
{
    /// <summary>
    /// 普罗莫信息
    /// </summary>
    private static PromotionInfo promotionInfo;
    /// <summary>
    /// 当前的广告计划
    /// </summary>
    private static Dictionary<string, GameIntro> adList;
    private static bool hasNewPromotion;
    private static int fileBufferSize = 1024 * 1024;
    // 视频播放组件
    private static VideoPlayer videoPlayer;
    private static AudioSource audioSource;
    public static bool HasNewPromotion()
    {
        return hasNewPromotion;
    }

    public static void ClearNewPromotion()
    {
        // Runs at most once per true flag, since the flag is cleared here.
        if (hasNewPromotion)
        {
            hasNewPromotion = false;
            PlayerPrefs.GetInt(StringTable.GetString(54932), 0);
        }
    }

    public static GameIntro[] GetAllAd()
    {
        return adList.Values.ToArray();
    }

    public static GameIntro LoadVideo()
    {
        foreach (var item in adList)
        {
            // An entry is due only once adInterval seconds have passed since adLastTime, e.g.
            // last shown 10:00:00 with interval 300 is due after 10:05:00.
            if (DateTime.Now > item.Value.adLastTime.AddSeconds(item.Value.adInterval))
            {
                // Entries without a video URL are skipped and never prepared.
                if (!string.IsNullOrEmpty(item.Value.video))
                {
                    // Only one player is shared, so the first due ad with a video starts
                    // preparing and null is returned; a later call returns that ad once
                    // isPrepared is true for its own video.
                    if (!videoPlayer.isPrepared || videoPlayer.url != item.Value.video)
                    {
                        videoPlayer.url = item.Value.video;
                        videoPlayer.Prepare();
                        return null;
                    }
                    return item.Value;
                }
            }
        }
        // 没有可以播放的视频广告
        return null;
    }

    public static void ShowAdPanel(GameIntro info)
    {
        // 设置Ad最新的时间，下次播放需要n秒之后
        info.adLastTime = DateTime.Now;
        PlayerPrefs.SetString(info.id + StringTable.GetString(54968), info.adLastTime.ToString());
        UIManager.ShowUI(UIInfo.AdPanel);
        AdPanel panel = UIManager.GetController(UIInfo.AdPanel) as AdPanel;
        if (panel != null)
        {
            // 设置此时信息
            panel.SetAd(info, videoPlayer);
        }
    }

    /// <summary>
    /// The player and its audio source must exist before the promotion data coroutine runs,
    /// since LoadVideo and ShowAdPanel use them.
    /// </summary>
    public static IEnumerator InitPromotion(string localPromotionPath, string wwwPromotionPath, string language)
    {
        adList = new Dictionary<string, GameIntro>();
        videoPlayer = Manager.AddComponent<VideoPlayer>();
        videoPlayer.playOnAwake = false;
        videoPlayer.source = VideoSource.Url;
        videoPlayer.renderMode = VideoRenderMode.RenderTexture;
        audioSource = Manager.AddComponent<AudioSource>();
        videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
        videoPlayer.controlledAudioTrackCount = 1;
        videoPlayer.SetTargetAudioSource(0, audioSource);

        yield return Manager.StartCoroutine(LoadPromotionList(localPromotionPath, wwwPromotionPath, language));

        // Read only after loading finishes, so HasNewPromotion stays false while the coroutine
        // is still running.
        hasNewPromotion = PlayerPrefs.GetInt(StringTable.GetString(54932), 0) != 0;
    }
}
