using System;

/// <summary>
/// Names a UI: its view under Resources (UI/&lt;Name&gt;) and its controller type.
/// </summary>
public class UIInfo
{
    public static readonly UIInfo AdPanel = new UIInfo("UI/AdPanel", typeof(AdPanel));
    public static readonly UIInfo ChangeNamePopup = new UIInfo("UI/ChangeNamePopup", typeof(ChangeNamePopup));
    public static readonly UIInfo ChoosePopup = new UIInfo("UI/ChoosePopup", typeof(ChoosePopup));
    public static readonly UIInfo ErrorPopup = new UIInfo("UI/ErrorPopup", typeof(ErrorPopup));
    public static readonly UIInfo GamingPanel = new UIInfo("UI/GamingPanel", typeof(GamingPanel));
    public static readonly UIInfo HintCostGoldPopup = new UIInfo("UI/HintCostGoldPopup", typeof(HintCostGoldPopup));
    public static readonly UIInfo MainPanel = new UIInfo("UI/MainPanel", typeof(MainPanel));
    public static readonly UIInfo PromotionPanel = new UIInfo("UI/PromotionPanel", typeof(PromotionPanel));
    public static readonly UIInfo RankPanel = new UIInfo("UI/RankPanel", typeof(RankPanel));
    public static readonly UIInfo ResultPanel = new UIInfo("UI/ResultPanel", typeof(ResultPanel));
    public static readonly UIInfo RewardPopup1 = new UIInfo("UI/RewardPopup1", typeof(RewardPopup1));
    public static readonly UIInfo RewardPopup2 = new UIInfo("UI/RewardPopup2", typeof(RewardPopup2));
    public static readonly UIInfo SelectLevelPanel = new UIInfo("UI/SelectLevelPanel", typeof(SelectLevelPanel));
    public static readonly UIInfo SettingPanel = new UIInfo("UI/SettingPanel", typeof(SettingPanel));
    public static readonly UIInfo ShopPanel = new UIInfo("UI/ShopPanel", typeof(ShopPanel));
    /// <summary>
    /// The busy overlay has no class of its own: UIManager gives its root a plain UIControllerBase.
    /// </summary>
    public static readonly UIInfo UILockPanel = new UIInfo("UI/UILockPanel", typeof(UIControllerBase));
    public static readonly UIInfo WatchVideoHintPopup = new UIInfo("UI/WatchVideoHintPopup", typeof(WatchVideoHintPopup));

    /// <summary>
    /// Resources path of the view.
    /// </summary>
    public readonly string Path;
    /// <summary>
    /// The controller class on the view's root.
    /// </summary>
    public readonly Type ControllerType;

    private UIInfo(string path, Type controllerType)
    {
        Path = path;
        ControllerType = controllerType;
    }
}
