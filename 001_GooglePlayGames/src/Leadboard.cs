/*
 * Caches server top-rank lists per ScoreCycle and throttles how often each is requested.
 * ReqRankList skips a cycle requested under 600 seconds earlier unless forced. It then sends
 * ReqGetTopRank with the player id and session token. A successful reply replaces TopRank for that
 * cycle, raises OnTopRankUpdate and stores thresholdScore, while an invalid session triggers
 * LoginHelper.Login.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Protocols;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 获取排行榜信息
/// </summary>
public static class Leadboard
{
    /// <summary>
    /// 区域
    /// </summary>
    public enum Area
    {
        Global,
        Region,
        Friend,
    }

    /// <summary>
    /// Listeners receive the cycle whose list was replaced and read the entries from TopRank.
    /// </summary>
    public class TopRankUpdate : UnityEvent<ScoreCycle>
    {
        
    }

    /// <summary>
    /// 能进入排行榜的阈值
    /// </summary>
    public static int thresholdScore { get; private set; }
    
    /// <summary>
    /// 排行榜更新事件，返回值为更新的排行榜类型
    /// </summary>
    public static TopRankUpdate OnTopRankUpdate = new TopRankUpdate();

    /// <summary>
    /// Holds the Time.time of the last request per cycle, recorded before any reply arrives.
    /// </summary>
    private static Dictionary<ScoreCycle, float> sScheduleUpdateDic = new Dictionary<ScoreCycle, float>();

    /// <summary>
    /// 排行榜条目，总榜，大区榜，好友榜
    /// </summary>
    public static Dictionary<ScoreCycle, RepeatedField<TopRankInfo>> TopRank { get; private set; } =
        new Dictionary<ScoreCycle, RepeatedField<TopRankInfo>>();

    /// <summary>
    /// 初始化
    /// </summary>
    public static void Init()
    {
    }


    /// <summary>
    /// 向服务器请求排行榜信息
    /// </summary>
    /// <param name="area">想获取全球总榜还是大区榜</param>
    /// <param name="callback">获取到排行榜后的回调函数</param>
    public static void Get(Area area, Action<ScoreInfo[]> callback)
    {
        
    }

    /// <summary>
    /// 向服务器请求排行榜信息
    /// </summary>
    /// <param name="scoreCycle">排行榜周期，日榜，周榜，月榜，年榜，总榜</param>
    /// <param name="ignoreUpdateInterval">是否忽略两次请求的间隔，如果此值为true，则可以随意多次请求</param>
    public static void ReqRankList(ScoreCycle scoreCycle, bool ignoreUpdateInterval = false)
    {
        if (sScheduleUpdateDic.TryGetValue(scoreCycle, out var lastUpdateTime))                                  
        {
            // Ten minutes in seconds: a request at 100s blocks repeats until 700s.
            var intervalTime = 60 * 10;
            if (!ignoreUpdateInterval && Time.time - lastUpdateTime < intervalTime)
                return;
        }
        // Also written on forced requests, so forcing restarts the ten-minute window.
        sScheduleUpdateDic[scoreCycle] = Time.time;
        var req = new ReqGetTopRank();
        req.playerId = PlayerManager.PlayerId;
        req.scoreType = scoreCycle;
        req.sessionToken = Network.SessionToken;
        Network.RequestAndReceive<ReqGetTopRank, AckGetTopRank>(req,ack =>
        {
            Debug.Log("ReackGetTopRankak msg error"+ack.errorCode);
            switch (ack.errorCode)
            {
                case Error.NoError:
                    // Replaces the whole list for this cycle only; other cycles keep their cached
                    // lists.
                    TopRank[scoreCycle] = ack.list;
                    OnTopRankUpdate.Invoke(scoreCycle);
                    thresholdScore = ack.thresholdScore;
                    break;
                // Nothing is cached here, yet the timestamp stays set, so unforced retries within
                // ten minutes are skipped.
                case Error.InvalidSession:
                    LoginHelper.Login(null);
                    break;
            }
        },true);
    }

}
