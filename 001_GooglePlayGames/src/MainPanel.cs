/*
 * Builds the main menu panel, wires its buttons to other screens and grants a
 * once-per-calendar-day login reward. Create looks up every child by path, plays the opening
 * animation, starts the reward check and attaches the click handlers. Show must come after Create,
 * since it reads those fields to refresh the chapter label and to show or hide the rank and
 * promotion groups. The reward check and the reward itself share one PlayerPrefs time stamp under
 * LastLoginRewardKey.
 */
using System;
using System.Collections;
using System.Globalization;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MainPanel : UIControllerBase
{
    private const string LastLoginRewardKey = "promotion_daily_reward";

    private Transform backTrans;
    private Transform buttonsTrans;
    private Button btnPromotion;
    private Button btnRank;
    private Button btnStore;
    private Button btnSetting;
    private Button btnPlay;
    private Button btnSelectLevel;
    private Transform trNewMark;
    private Text textChapter;

    public MainPanel() { }

    public override void Create()
    {
        var aspect = transform.Find("Back").GetComponent<AspectRatioFitter>();
        aspect.enabled = true;

        base.Create();

        backTrans = transform.Find("Back");
        buttonsTrans = transform.Find("Back/ButtonGameModes");
        // SetDefaultClickSound returns the Button, which is why each lookup can be chained and
        // stored in one step.
        btnPromotion = buttonsTrans.Find("ButtonSpin").GetComponent<Button>().SetDefaultClickSound();
        trNewMark = btnPromotion.transform.Find("IcNew");
        btnRank = buttonsTrans.Find("BtnRank").GetComponent<Button>().SetDefaultClickSound();
        btnStore = buttonsTrans.Find("BtnStore").GetComponent<Button>().SetDefaultClickSound();
        btnPlay = transform.Find("ButtonPlay").GetComponent<Button>().SetDefaultClickSound();
        btnSetting = buttonsTrans.Find("BtnNormal").GetComponent<Button>().SetDefaultClickSound();
        btnSelectLevel = transform.Find("BtnMission").GetComponent<Button>().SetDefaultClickSound();
        textChapter = transform.Find("BtnModes/Mission/Text").GetComponent<Text>();

        if (UIManager.IsBangScreen)
        {
            Utility.SetAutoAreaSize(buttonsTrans, -240);
        }

        PlayAnimationAppear();
        // The reward check is started only here, so it runs once each time the panel is created,
        // not on every Show.
        StartCoroutine(CheckFirstLogin());
        // Listeners are added only in Create, and AddListener does not remove earlier ones, so
        // calling Create twice on one instance would fire each handler twice.
        AddEvents();
    }

    private void AddEvents()
    {
        btnPromotion.onClick.AddListener(OnPromotion);
        btnRank.onClick.AddListener(OnRank);
        btnStore.onClick.AddListener(OnStore);
        btnSetting.onClick.AddListener(OnSetting);
        btnPlay.onClick.AddListener(OnPlay);
        btnSelectLevel.onClick.AddListener(OnSelectLevel);
    }

    public override void Show()
    {
        base.Show();
        // This runs before UpdateView and may rewrite LevelManager.CurrentLevel when the stored
        // level is not found.
        UpdateGameInfo();
        UpdateView();
    }

    public override void Hide()
    {
        base.Hide();
    }
    
    private void UpdateView()
    {
        // The rank button's parent is toggled, so the whole group hides; any other game mode
        // leaves its state unchanged.
        if (PlayerManager.GameMode == GameMode.Levels)
            btnRank.transform.parent.gameObject.SetActive(false);
        else if (PlayerManager.GameMode == GameMode.VS)
            btnRank.transform.parent.gameObject.SetActive(true);

        if (PromotionManager.GetAllAd().Length > 0)
        {
            btnPromotion.transform.parent.gameObject.SetActive(true);
            trNewMark.gameObject.SetActive(PromotionManager.HasNewPromotion());
        }
        else
        {
            btnPromotion.transform.parent.gameObject.SetActive(false);
        }
    }
    
    private void UpdateGameInfo()
    {
        string currentMission;
        int currentMissionIndex;
        string currentMissionKey;
        int currentConfigChapter;

        currentMission = LevelManager.CurrentLevel;
        currentMissionIndex = MissionManager.GetMission(currentMission);

        // A result of -1 means the current level is not a known mission. The code then falls back
        // to the level after the highest finished one, clamped to the last mission. For example,
        // with 10 missions and GetFinishHighestLevel returning 9, the index becomes 10 and is
        // clamped to 9.
        if (currentMissionIndex == -1)
        {
            currentMissionIndex = LevelManager.GetFinishHighestLevel() + 1;

            if (currentMissionIndex >= MissionManager.MissionKey.Count)
                currentMissionIndex = MissionManager.MissionKey.Count - 1;

            LevelManager.CurrentLevel = MissionManager.GetVowelless(currentMissionIndex);
        }

        currentMissionKey = MissionManager.GetVowelless(currentMissionIndex);
        currentConfigChapter = LevelManager.GetChapter(currentMissionKey);
        // The number passed to the format is the chapter, a dash and the finished-level count in
        // that chapter, so chapter 3 with 5 finished gives "3-5".
        textChapter.text = string.Format(StringManager.GetString("str_puzzle_number"), currentConfigChapter + "-" + LevelManager.GetFinishLevelInChapter(currentMissionKey));
    }

    private void PlayAnimationAppear()
    {
        // The background starts at 1.1 scale and eases down to 1 over 3 seconds. The play button
        // grows to 1.1 and back once, two yoyo loops of 0.3 seconds each.
        backTrans.localScale = Vector3.one * 1.1f;
        backTrans.DOScale(Vector3.one, 3).SetEase(Ease.OutSine);
        btnPlay.transform.DOScale(Vector3.one * 1.1f, 0.3f).SetLoops(2, LoopType.Yoyo);
    }

    IEnumerator CheckFirstLogin()
    {
        yield return new WaitForSeconds(1);

        string lastPlayTime = PlayerPrefs.GetString(LastLoginRewardKey);

        // On the very first run there is no stamp yet, so one is stored and no reward is given;
        // a stamp that does not read as a date is replaced the same way. The stamp is written and
        // read in the invariant culture, so a change of the device's culture keeps it readable.
        DateTime lastRewardTime;
        if (string.IsNullOrEmpty(lastPlayTime) || !DateTime.TryParse(lastPlayTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastRewardTime))
        {
            PlayerPrefs.SetString(LastLoginRewardKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
            yield break;
        }

        DateTime now = DateTime.Now;
        TimeSpan elapsed = now - lastRewardTime;

        // A reward needs both a positive elapsed time and a later calendar date. A stamp at 23:50
        // followed by a check at 00:10 the next day is rewarded. If the clock is set back, no
        // reward is given and the stamp is left unchanged.
        if (elapsed.TotalMilliseconds > 0 && now.Date > lastRewardTime.Date)
        {
            PromotionReward();
        }
    }

    private void PromotionReward()
    {
        string[] coinArray = ConfigManager.GetConstConfig().LoginReward.Split(',');
        // LoginReward is read as "min,max". Random.Range with ints excludes its upper bound, so
        // the +1 makes max reachable; "50,100" gives 50 to 100.
        int lstCoinReward = UnityEngine.Random.Range(int.Parse(coinArray[0]), int.Parse(coinArray[1]) + 1);

        AudioManager.PlaySound(AudioManager.Popup, false);
        
        UIManager.ShowUI(UIInfo.RewardPopup2);
        // This relies on ShowUI having made the popup UIManager's current controller.
        var rewardPopup = UIManager.Instance.m_currentController.GetComponent<RewardPopup2>();

        // The reward starts 4 world units below the settings button.
        Vector3 startPosition = new Vector3(btnSetting.transform.position.x, btnSetting.transform.position.y - 4, btnSetting.transform.position.z);
        rewardPopup.GetInfo(StringManager.GetString("str_login_reward"), lstCoinReward, null, startPosition, true);

        // The stamp is written after the popup is shown, so the next reward needs another calendar
        // day.
        PlayerPrefs.SetString(LastLoginRewardKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
    }

    private static void OnPromotion()
    {
        UIManager.ShowUI(UIInfo.PromotionPanel);
    }

    private static void OnRank()
    {
        UIManager.ShowUI(UIInfo.RankPanel);
    }

    private static void OnStore()
    {
        UIManager.ShowUI(UIInfo.ShopPanel);
    }

    private static void OnSetting()
    {
        UIManager.ShowUI(UIInfo.SettingPanel);
    }

    private static void OnPlay()
    {
        LevelManager.LoadLevel("");
        PlayerManager.StartGame();
    }

    private static void OnSelectLevel()
    {
        UIManager.ShowUI(UIInfo.SelectLevelPanel);
    }
}
