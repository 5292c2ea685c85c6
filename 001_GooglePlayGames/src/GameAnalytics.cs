using static LookupTable.StringTable;

/// <summary>
/// 友盟
/// </summary>
public class GameAnalytics
{
    #region Umeng事件
    public static void Init(string channel)
    {
        // Init must run before any other call, since every event here needs the started session;
        // the channel is passed through unchanged.
        Umeng.Analytics.StartWithAppKeyAndChannelId(GetString(52460), channel);
        // Turns off both SDK logging and log encryption.
        Umeng.Analytics.SetLogEnabled(false);
        Umeng.Analytics.SetLogEncryptEnabled(false);
    }
    #region 游戏统计

    /// <summary>
    /// 游戏支付统计
    /// </summary>
    /// <param name="cash">支付法币，单位为元</param>
    /// <param name="count">购买的虚拟币数量</param>
    public static void Pay(int cash, double count)
    {
        // Every payment is reported with the Google Play source, whatever the real store.
        var source = Umeng.GA.PaySource.GooglePlay;

        Umeng.GA.Pay(cash, source, count);
    }

    /// <summary>
    /// 游戏支付统计
    /// </summary>
    /// <param name="cash">该玩家购买该商品花钱的金额</param>
    /// <param name="item">道具名为非必填参数,但是强烈建议根据关卡填写不同的交易,便于后期统计道具交易情况.</param>
    public static void Pay(double cash, string item)
    {
        var source = Umeng.GA.PaySource.GooglePlay;

        // Sends cash as both the amount paid and the per-unit price, with a quantity of one.
        Umeng.GA.Pay(cash, source, item, 1, cash);
    }

    /// <summary>
    /// 玩家登陆统计
    /// </summary>
    /// <param name="id">玩家ID</param>
    public static void Login(long id)
    {
        // Signs in and signs off straight away, so only the login is recorded and no profile stays
        // active afterwards.
        Umeng.GA.ProfileSignIn(id.ToString());
        Umeng.GA.ProfileSignOff();
    }

    /// <summary>
    /// 设置当前玩家等级
    /// </summary>
    /// <param name="Level">等级</param>
    public static void SetUserLevel(int Level)
    {
        Umeng.GA.SetUserLevel(Level);

    }
    #endregion

    #region 事件统计

    /// <summary>
    /// 分享截图
    /// </summary>
    public static void ShareScreen()
    {
        Umeng.Analytics.Event(GetString(52512));
    }

    /// <summary>
    /// 分享游戏
    /// </summary>
    public static void ShareGame()
    {
        Umeng.Analytics.Event(GetString(52538));
    }

    /// <summary>
    /// 系统赠送虚拟币统计 该接口用来统计玩家的流失原因，分析玩家的流失点
    /// </summary>
    /// <param name="itemID">赠送虚拟币道具ID</param>
    /// <param name="count">赠送数量</param>
    /// <param name="price">价格（一般为0）</param>
    /// <param name="source">赠送来源</param>
    public static void Bonus(string itemID, int count, double price, Umeng.GA.BonusSource source)
    {
        Umeng.GA.Bonus(itemID, count, price, source);
    }

    /// <summary>
    /// 系统赠送虚拟币统计 该接口用来统计玩家的流失原因，分析玩家的流失点
    /// </summary>
    /// <param name="coin">赠送数量</param>
    /// <param name="source">赠送来源</param>
    public static void Bonus(int coin, Umeng.GA.BonusSource source)
    {
        Umeng.GA.Bonus(coin, source);
    }

    /// <summary>
    /// 游戏关卡计数统计 标记玩家开始某一关卡开始
    /// </summary>
    /// <param name="campaign">关卡名</param>
    public static void StartLevel(string campaign)
    {
        Umeng.GA.StartLevel(campaign);
    }

    /// <summary>
    /// 游戏关卡计数统计 标记玩家完成，失败某一关卡
    /// </summary>
    /// <param name="campaign">关卡名</param>
    /// <param name="isFinish">状态：true完成false失败</param>
    public static void FinishLevel(string campaign, bool isFinish)
    {
        // A failure is reported through its own call instead of being marked as unfinished, so a
        // level that is never finished sends no end event.
        if (isFinish)
        {
            Umeng.GA.FinishLevel(campaign);
        }
        else
        {
            Umeng.GA.FailLevel(campaign);
        }
    }
    #endregion
    #endregion
}
