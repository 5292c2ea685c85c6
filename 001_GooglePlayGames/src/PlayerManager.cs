/*
 * Manages the local player's profile and the game flow around a session: the profile is a protobuf
 * PlayerInfo kept in PlayerPrefs as base64 text, and the server sync, renames, score uploads and
 * end-of-game prompts all read and rewrite that one stored copy. Init subscribes to login; a
 * successful login syncs the profile and, in Endless mode, requests both rank lists. A session
 * runs StartGame, then EndGame, which may hold back the result callback behind a rate or share
 * popup, then NextGame, which may show an interstitial ad and a one-time remove-ad prompt first.
 * Server replies arrive through small context objects that keep each request's callback or data
 * until the reply comes.
 */
using System;
using Google.Protobuf;
using UnityEngine;
using Protocols;
using Configs;
using System.IO;
using UnityEngineExt;
using UnityEngine.Events;
using DG.Tweening;

public static class PlayerManager
{
    /// <summary>
    /// 玩家信息数据改变时触发的事件
    /// </summary>
    public class PlayerInfoEvent : UnityEvent<PlayerInfo> { }
    public class ChangeNameEvent : UnityEvent<Protocols.Error> { }

    /// <summary>
    /// 玩家ID
    /// </summary>
    static long playerId;
    /// <summary>
    /// A zero field means no id has been assigned in this run, so the id comes from the saved
    /// profile instead.
    /// </summary>
    public static long PlayerId
    {
        get
        {
            if (playerId == 0)
                return GetPlayerInfo().id;
            else
                return playerId;
        }
        set { playerId = value; }
    }

    static string playerName;
    /// <summary>
    /// The getter always reads the name from the saved profile; the setter only updates the static
    /// field, which the rename and sync replies also write.
    /// </summary>
    public static string Name
    {
        get
        {
            return GetPlayerInfo().name;
        }
        set
        {
            playerName = value;
        }
    }

    static GameMode gameMode;
    public static GameMode GameMode
    {
        get
        {
            return gameMode;
        }
    }

    static Action<GameResult> gameResultCallback;
    static float gameStartTime;
    static float gameEndTime;
    static GameResult gameResult;
    static string locationCode;
    static int currentLevel;

    /// <summary>
    /// The events are created here, so listeners can subscribe before Init runs.
    /// </summary>
    static PlayerManager()
    {
        gameResultCallback = null;
        gameStartTime = 0;
        gameEndTime = 0;
        playerName = string.Empty;
        gameMode = GameMode.Endless;
        playerId = 0;
        gameResult = new GameResult();
        OnPlayerInfoEvent = new PlayerInfoEvent();
        currentLevel = 0;
        ForceNewPlayerInfo = false;
        locationCode = string.Empty;
        OnChangeName = new ChangeNameEvent();
    }

    /// <summary>
    /// Init must run before login completes, or OnLogin will not see that login. The location code
    /// is read once here, and the LocationCode setter keeps it in step with PlayerPrefs after that.
    /// </summary>
    public static void Init(GameMode mode)
    {
        LoginHelper.OnLoginEvent.AddListener(OnLogin);
        locationCode = PlayerPrefs.GetString(LookupTable.StringTable.GetString(54108), LookupTable.StringTable.GetString(54136));
        gameMode = mode;
    }

    /// <summary>
    /// This does nothing when login fails; on success it starts a profile sync with no completion
    /// action.
    /// </summary>
    private static void OnLogin(Protocols.Error error)
    {
        if (error == Protocols.Error.NoError)
        {
            ReqPlayerInfo();
            if (gameMode == GameMode.Endless)
            {
                Leadboard.ReqRankList(Protocols.ScoreCycle.ScoreGlobal, false);
                Leadboard.ReqRankList(Protocols.ScoreCycle.ScoreDaily, false);
            }
        }
    }

    /// <summary>
    /// Each read deserializes the saved profile again and scans its item list for a single fixed
    /// item id.
    /// </summary>
    public static bool IsAdRemoved
    {
        get
        {
            foreach (var i in GetPlayerInfo().itemList)
            {
                if (i.id == LookupTable.StringTable.GetString(54144))
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// 最高分数
    /// </summary>
    public static int HighestScore
    {
        get { return PlayerPrefs.GetInt(LookupTable.StringTable.GetString(54174), 0); }
    }

    /// <summary>
    /// 本地玩家的当前关卡，0表示以服务器返回的为准
    /// </summary>
    public static int CurrentLevel { get { return currentLevel; } set { currentLevel = value; } }

    /// <summary>
    /// 是否马上获取新的玩家信息，不等下一次请求
    /// </summary>
    public static bool ForceNewPlayerInfo;

    public static PlayerInfoEvent OnPlayerInfoEvent;

    public static ChangeNameEvent OnChangeName;

    /// <summary>
    /// PlayerPrefs is written only when the value actually changes.
    /// </summary>
    public static string LocationCode { get { return locationCode; } set { if (locationCode != value) { locationCode = value; PlayerPrefs.SetString(LookupTable.StringTable.GetString(54108), value); } } }

    /// <summary>
    /// joinTime is stamped only on the first session, and EndGame later uses it to time the share
    /// prompt.
    /// </summary>
    public static void StartGame()
    {
        gameStartTime = Time.time;
        PlayerInfo info = GetPlayerInfo();
        if (info.joinTime == 0)
        {
            // 首次进入游戏
            info.joinTime = Utility.Timestamp(DateTime.UtcNow);
            SavePlayerInfo(info);
        }
    }

    /// <summary>
    /// The callback is stored before any popup, because the rate and share handlers invoke it later
    /// instead of this method.
    /// </summary>
    public static void EndGame(int score, Action<GameResult> callback)
    {
        gameEndTime = Time.time;

        if (gameMode == GameMode.Endless)
        {
            UpLoadScore(score);
        }

        gameResultCallback = callback;

        var info = GetPlayerInfo();
        //统计玩家游戏总时长
        info.playTime += (int)(gameEndTime - gameStartTime);
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (!info.rateNotice && info.playTime >= 10 * 60)
            {
                info.rateNotice = true;
                SavePlayerInfo(info);
                UIManager.ShowPopup(PopupType.ChoosePopup, StringManager.GetString(LookupTable.StringTable.GetString(54202)), OnRateConfirmed, OnRateDeclined, ChoosePopupType.Rate);
                // Returning here delays the result until the player answers the popup; the profile
                // was already saved inside this branch.
                return;
            }
            else
            {
                if (!info.shareNotice)
                {
                    DateTime joinTime = Utility.StampToDateTime(info.joinTime);
                    DateTime now = DateTime.Now;
                    // The share prompt is offered only on the calendar day after joining, and only
                    // when the local hour is 9 or later.
                    if ((now.Date - joinTime.Date).Days == 1 && now.Hour > 8)
                    {
                        info.shareNotice = true;
                        SavePlayerInfo(info);
                        UIManager.ShowPopup(PopupType.ChoosePopup, StringManager.GetString(LookupTable.StringTable.GetString(54232)), OnShareConfirmed, OnShareDeclined, ChoosePopupType.Share);
                        return;
                    }
                }
            }
        }

        // This path covers offline play and sessions where no prompt was due.
        SavePlayerInfo(info);
        gameResultCallback(gameResult);
    }

    /// <summary>
    /// With no network the ad step is skipped and play continues at once.
    /// </summary>
    public static void NextGame(Action callback)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            callback();
        }
        else
        {
            ShowInterstitialAd(callback);
        }
    }

    /// <summary>
    /// The ad is skipped when the remove-ad item is owned, when total play time is under 1200 s
    /// (1199 s still skips), or when AdManager reports it could not play.
    /// </summary>
    private static void ShowInterstitialAd(Action callback)
    {
        AdRewardContext context = new AdRewardContext();
        context.callback = callback;
        context.playerInfo = GetPlayerInfo();
        if (IsAdRemoved)
        {
            context.callback();
        }
        else if (context.playerInfo.playTime < 20 * 60)
        {
            context.callback();
        }
        else if (!AdManager.PlayAd(AdType.Interstitial, context.OnAdFinished))
        {
            // 没有广告时直接进入游戏
            context.callback();
        }
    }

    /// <summary>
    /// Confirming opens the shop to buy ad removal; declining just continues with the callback.
    /// </summary>
    private static void ShowRemoveAdPrompt(Action callback)
    {
        BuyPromptContext context = new BuyPromptContext();
        context.callback = callback;
        UIManager.ShowPopup(PopupType.ChoosePopup, StringManager.GetString(LookupTable.StringTable.GetString(54264)), context.OpenShopOrBuyAd, context.InvokeCallback, ChoosePopupType.Buy);
    }

    /// <summary>
    /// A higher score becomes the local best along with its time string. Offline, the stored best
    /// and its time are used; online, the given score and the current UTC time are used even when
    /// they are below the best.
    /// </summary>
    public static void UpLoadScore(int score = 0)
    {
        // 分数
        int current_score = PlayerPrefs.GetInt(LookupTable.StringTable.GetString(54174), 0);
        DateTime now = DateTime.UtcNow;
        if (score > current_score)
        {
            // 本地提交新高分
            PlayerPrefs.SetInt(LookupTable.StringTable.GetString(54174), score);
            PlayerPrefs.SetString(LookupTable.StringTable.GetString(54294), now.ToString());
        }

        int new_score;
        // 分数创建时间戳
        long score_time;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            new_score = PlayerPrefs.GetInt(LookupTable.StringTable.GetString(54174), 0);
            score_time = Utility.Timestamp(Convert.ToDateTime(PlayerPrefs.GetString(LookupTable.StringTable.GetString(54294), now.ToString())));
        }
        else
        {
            new_score = score;
            score_time = Utility.Timestamp(now);
        }

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // 玩家分数比较高，已在服务器榜单上
            if (PlayerPrefs.GetInt(LookupTable.StringTable.GetString(54330)) > Leadboard.thresholdScore)
            {
                ReqUploadScore reqUpload = new ReqUploadScore();

                // 当前玩家
                reqUpload.playerId = playerId;
                reqUpload.sessionToken = Network.SessionToken;
                reqUpload.score = new_score;
                reqUpload.scoreTime = score_time;

                // 发送请求
                Network.RequestAndReceive<ReqUploadScore, AckUploadScore>(reqUpload, OnUploadScoreAck, true);
            }
        }
        else
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString(LookupTable.StringTable.GetString(54356)), null, null);
        }
    }

    /// <summary>
    /// Success clears the two stored values and sets each rank flag in gameResult from whether the
    /// server returned a rank of zero or more, which also refreshes that rank list.
    /// </summary>
    private static void OnUploadScoreAck(AckUploadScore ack)
    {
        Debug.Log(LookupTable.StringTable.GetString(54480) + ack.errorCode);
        Protocols.Error error = ack.errorCode;
        if (error == Protocols.Error.NoError)
        {
            PlayerPrefs.SetInt(LookupTable.StringTable.GetString(54330), 0);
            PlayerPrefs.SetString(LookupTable.StringTable.GetString(54536), null);
            bool globalRank = false;
            bool dailyRank = false;
            if (ack.globalRank >= 0)
            {
                globalRank = true;
                Leadboard.ReqRankList(Protocols.ScoreCycle.ScoreGlobal, true);
            }
            if (ack.dailyRank >= 0)
            {
                dailyRank = true;
                Leadboard.ReqRankList(Protocols.ScoreCycle.ScoreDaily, true);
            }
            gameResult.globalRank = globalRank;
            gameResult.dailyRank = dailyRank;
        }
        else if (error == Protocols.Error.InvalidSession)
        {
            // The session is renewed, but this upload is not retried.
            LoginHelper.Login(null);
        }
    }

    /// <summary>
    /// Each of the four prompt handlers ends by passing gameResult to the callback that EndGame
    /// stored.
    /// </summary>
    private static void OnRateConfirmed()
    {
        Market.GotoReview();
        gameResultCallback(gameResult);
    }

    private static void OnRateDeclined()
    {
        gameResultCallback(gameResult);
    }

    private static void OnShareConfirmed()
    {
        ShareKit.Share(ShareType.AppLink, StringManager.GetString(LookupTable.StringTable.GetString(54446)), string.Empty);
        gameResultCallback(gameResult);
    }

    private static void OnShareDeclined()
    {
        gameResultCallback(gameResult);
    }

    /// <summary>
    /// The context keeps the request so that a reply reporting an invalid session can resend the
    /// same name after logging in again.
    /// </summary>
    public static void SetName(string name)
    {
        SetNameContext context = new SetNameContext();
        context.reqSetName = new ReqSetName();
        context.reqSetName.playerId = playerId;
        context.reqSetName.sessionToken = Network.SessionToken;
        context.name = name;
        context.reqSetName.name = context.name;
        Network.RequestAndReceive<ReqSetName, AckSetName>(context.reqSetName, context.OnSetNameAck, true);
    }

    /// <summary>
    /// With nothing saved, this returns a new profile holding only the configured starting gold,
    /// without saving it. Each call builds a separate object, so any change must go through
    /// SavePlayerInfo to last.
    /// </summary>
    public static PlayerInfo GetPlayerInfo()
    {
        PlayerInfo info;

        // 若本地无信息则初始化，本地最新玩家信息在本地CacheData中
        if (string.IsNullOrEmpty(PlayerPrefs.GetString(LookupTable.StringTable.GetString(54422))))
        {
            info = new PlayerInfo();
            info.gold = (int)ConfigManager.GetConstConfig().InitGold;
            return info;
        }

        // 从二进制读玩家信息
        using (var ms = new System.IO.MemoryStream(Convert.FromBase64String(PlayerPrefs.GetString(LookupTable.StringTable.GetString(54422)))))
        {
            info = PlayerInfo.Parser.ParseDelimitedFrom(ms);
        }

        return info;
    }

    /// <summary>
    /// The profile is written length-delimited, to match ParseDelimitedFrom in GetPlayerInfo, and
    /// then base64-encoded into PlayerPrefs before listeners are notified.
    /// </summary>
    public static void SavePlayerInfo(PlayerInfo info)
    {
        using (var ms = new System.IO.MemoryStream())
        {
            info.WriteDelimitedTo(ms);
            //序列化PlayerInfo并保存
            PlayerPrefs.SetString(LookupTable.StringTable.GetString(54422), Convert.ToBase64String(ms.GetBuffer()));
            OnPlayerInfoEvent.Invoke(info);
        }
    }

    /// <summary>
    /// The request carries the local profile. With ForceNewPlayerInfo, an empty profile replaces it
    /// and the flag is cleared, so that takes effect for one request only.
    /// </summary>
    public static void ReqPlayerInfo(Action action = null)
    {
        SyncPlayerInfoContext context = new SyncPlayerInfoContext();
        context.action = action;

        // 向服务器请求最新的玩家信息
        ReqSyncPlayerInfo req = new ReqSyncPlayerInfo();
        req.playerId = playerId;
        req.sessionToken = Network.SessionToken;

        PlayerInfo current_info = GetPlayerInfo();
        if (ForceNewPlayerInfo)
        {
            current_info = new PlayerInfo();
        }

        if (current_info.id == 0 || ForceNewPlayerInfo)
        {
            // 直接用本地id
            current_info.id = playerId;
            ForceNewPlayerInfo = false;
        }

        if (String.IsNullOrEmpty(current_info.name))
        {
            // A missing name defaults to the id as text; for example, id 42 becomes "42".
            current_info.name = current_info.id.ToString();
        }

        // 从存档中取最高分数
        current_info.highestScore = PlayerPrefs.GetInt(LookupTable.StringTable.GetString(54174), 0);
        current_info.scoreTime = Utility.Timestamp(Convert.ToDateTime(PlayerPrefs.GetString(LookupTable.StringTable.GetString(54294), DateTime.UtcNow.ToString())));
        req.playerInfo = current_info;
        // The last argument is true only when the caller supplied no completion action.
        Network.RequestAndReceive<ReqSyncPlayerInfo, AckSyncPlayerInfo>(req, context.OnSyncPlayerInfoAck, context.action == null);
    }

    /// <summary>
    /// Shows the remove-ad prompt once, after the first interstitial that finishes; after that,
    /// finished ads continue directly.
    /// </summary>
    private sealed class AdRewardContext
    {
        internal PlayerInfo playerInfo;
        internal Action callback;

        internal void OnAdFinished()
        {
            if (playerInfo.adRemoveNotice)
            {
                callback();
            }
            else
            {
                playerInfo.adRemoveNotice = true;
                SavePlayerInfo(playerInfo);
                ShowRemoveAdPrompt(callback);
            }
        }
    }

    private sealed class BuyPromptContext
    {
        internal Action callback;

        /// <summary>
        /// This relies on ShowUI making the shop panel the current controller before GetComponent
        /// reads it.
        /// </summary>
        internal void OpenShopOrBuyAd()
        {
            UIManager.ShowUI(UIInfo.ShopPanel);
            ShopPanel shopPanel = UIManager.Instance.m_currentController.GetComponent<ShopPanel>();
            shopPanel.BuyRemoveAd(callback);
        }

        internal void InvokeCallback()
        {
            callback();
        }
    }

    private sealed class SetNameContext
    {
        internal string name;
        internal ReqSetName reqSetName;

        /// <summary>
        /// The local profile and name change only after the server accepts the rename.
        /// </summary>
        internal void OnSetNameAck(AckSetName ack)
        {
            Debug.Log(LookupTable.StringTable.GetString(69246) + ack.errorCode);
            Protocols.Error error = ack.errorCode;
            if (error == Protocols.Error.NoError)
            {
                PlayerInfo info = GetPlayerInfo();
                info.name = name;
                SavePlayerInfo(info);
                playerName = name;
            }
            else if (error == Protocols.Error.InvalidSession)
            {
                LoginHelper.Login(RetrySetName);
            }
            // Raised for every reply, including InvalidSession, so listeners may see a failure
            // before the retried request succeeds.
            OnChangeName.Invoke(ack.errorCode);
        }

        internal void RetrySetName()
        {
            SetName(reqSetName.name);
        }
    }

    private sealed class SyncPlayerInfoContext
    {
        internal Action action;

        /// <summary>
        /// On any error code the local profile is left unchanged and the action is not run.
        /// </summary>
        internal void OnSyncPlayerInfoAck(AckSyncPlayerInfo ack)
        {
            Debug.Log(LookupTable.StringTable.GetString(69294) + ack.errorCode);
            if (ack.errorCode == Protocols.Error.NoError)
            {
                // The server copy replaces the local profile in full; saving it notifies listeners.
                SavePlayerInfo(ack.playerInfo);
                playerName = ack.playerInfo.name;
                if (action != null)
                {
                    action();
                }
            }
        }
    }
}
