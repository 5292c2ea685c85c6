/*
 * Shows a chapter's result: the chapter title, the finished/total count and a progress bar
 * animated up to the finished count. InitData starts a chain of tweens whose callbacks live on a
 * per-call ResultState: the background scales in, then the bar fills, then a chest reward popup
 * may open when the result is new and the chapter is complete. The back button stays disabled
 * until that chain ends. Clicking it fades the panel out, closes it and starts the next game.
 * Create must run before InitData, because it resolves the child references both use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using System.Collections.Generic;

public class ResultPanel : UIControllerBase
{
    private Button btn_Back;
    private Transform BG;
    private Text Txt_ChapterName;
    private Text Txt_Percent;
    private Slider Slider_Bar;
    private CanvasGroup m_group;

    private Transform T_Right;
    private Vector3 ChestPos;
    /// <summary>
    /// Child objects are found by fixed hierarchy paths. ChestPos is read once in world space and
    /// later handed to the reward popup.
    /// </summary>
    public override void Create()
    {
        base.Create();
        this.BG = base.transform.Find("Mask/BG");
        this.btn_Back = base.transform.GetComponent<Button>();
        this.T_Right = base.transform.Find("Mask/T_Right");
        this.Txt_ChapterName = this.T_Right.Find("Txt_ChapterName").GetComponent<Text>();
        this.Txt_Percent = this.T_Right.Find("Txt_Percent").GetComponent<Text>();
        this.Slider_Bar = this.T_Right.Find("Slider_Bar").GetComponent<Slider>();
        this.m_group = base.transform.GetComponent<CanvasGroup>();
        this.ChestPos = base.transform.Find("Title/ImgFrame/ImgMonsterFlag").position;
        this.InitBtn();
    }

    public override void Show()
    {
        base.Show();
        // Alpha is reset because OnBackClick fades the group to zero before closing, so a reopened
        // panel would otherwise stay invisible.
        this.m_group.alpha = 1f;
    }

    public void InitData(string vowelless,bool exist)
    {
        int maxValue = LevelManager.GetLevelCountInChapter(vowelless);
        // Each call gets its own ResultState, so the tween callbacks keep this call's chapter key,
        // finish count and exist flag.
        ResultPanel.ResultState state = new ResultPanel.ResultState();
        state.finishCount = LevelManager.GetFinishLevelInChapter(vowelless);
        this.Txt_ChapterName.text = string.Format(StringManager.GetString("ChapterTitleFormat"), LevelManager.GetChapter(vowelless));
        this.Txt_Percent.text = state.finishCount + "/" + maxValue;
        state.vowelless = vowelless;
        this.Slider_Bar.maxValue = maxValue;
        // The bar starts one step below the finished count so the later tween visibly fills the
        // last level. For example, 4/10 sets the value to 3 and animates it to 4.
        this.Slider_Bar.value = state.finishCount - 1;
        AudioManager.PlaySound(AudioManager.Result, false);
        this.BG.localScale = Vector3.one * 1.1f;
        // Back stays disabled until OnProgressComplete re-enables it, so the panel cannot close in
        // the middle of the animation.
        this.btn_Back.enabled = false;
        state.exist = exist;
        state.owner = this;
        // OutElastic settles the background from 1.1 back to scale 1 over 0.7 s before the bar
        // tween begins.
        this.BG.DOScale(Vector3.one, 0.7f).SetEase(Ease.OutElastic).OnComplete(new TweenCallback(state.OnScaleComplete));
    }
    #region button

    private void InitBtn()
    {
        this.btn_Back.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnBackClick));
    }

    private void OnBackClick()
    {
        // Disabling the button here stops repeated clicks from queuing several fade-outs and
        // closes.
        this.btn_Back.enabled = false;
        // Any running tween on the group is killed so the 0.5 s fade is the only one driving
        // alpha.
        this.m_group.DOKill(false);
        this.m_group.DOFade(0f, 0.5f).OnComplete(new TweenCallback(this.OnFadeOutComplete));
    }

    private void OnFadeOutComplete()
    {
        UIManager.CloseUI(panelInfo, null);
        // The delegate is created on the first close, cached in the static field and reused on
        // every later close.
        if (ResultPanel.startNextLevelAction != null)
        {
            PlayerManager.NextGame(ResultPanel.startNextLevelAction);
        }
        else
        {
            ResultPanel.startNextLevelAction = new Action(ResultPanel.StartNextLevel);
            PlayerManager.NextGame(ResultPanel.startNextLevelAction);
        }
    }

    private static void StartNextLevel()
    {
        LevelManager.LoadLevel(string.Empty);
        PlayerManager.StartGame();
    }
    #endregion

    private static Action startNextLevelAction;
    private sealed class ResultState
    {
        internal void OnScaleComplete()
        {
            AudioManager.PlaySound(AudioManager.Progress, false);
            // When finishCount is 1 the bar starts at 0. Nudging it to 0.4 shows a sliver before
            // the tween to 1.
            if (this.owner.Slider_Bar.value == 0f)
            {
                this.owner.Slider_Bar.value += 0.4f;
            }
            this.owner.Slider_Bar.DOValue(this.finishCount, 1f, false).OnComplete(new TweenCallback(this.OnProgressComplete));
        }
        internal void OnProgressComplete()
        {
            if (!this.exist)
            {
                int endIndex;
                int startIndex;
                LevelManager.GetStartAndEndIndex(this.vowelless, out startIndex, out endIndex);
                int missionIndex = MissionManager.GetMission(this.vowelless);
                // The chapter counts as cleared when the mission index stored for this chapter
                // equals the chapter's end index.
                if (missionIndex == endIndex)
                {
                    AudioManager.PlaySound(AudioManager.ChapterClear, false);
                    UIManager.ShowUI(UIInfo.RewardPopup2);
                    RewardPopup2 paneControl = UIManager.Instance.m_currentController.GetComponent<RewardPopup2>();
                    string des = StringManager.GetString("oc8Vtf52XYfWaTqKHA0");
                    int num = 0;
                    // The reward sums, over levels startIndex to endIndex inclusive, each mission
                    // string's length times ChapterReward. For example, missions of length 3 and 5
                    // with ChapterReward 10 give 80.
                    for (int i = startIndex; i <= endIndex; i++)
                    {
                        List<string> missions = new List<string>();
                        List<string> others = new List<string>();
                        MissionManager.GetMission(i, missions, others);
                        for (int j = 0; j < missions.Count; j++)
                        {
                            num += missions[j].Length * (int)ConfigManager.GetConstConfig().ChapterReward;
                        }
                    }
                    paneControl.GetInfo(des, num, delegate
                    {
                        // When the popup closes, an extra popup appears if missionIndex is the
                        // last index of MissionManager.MissionKey.
                        if (missionIndex == MissionManager.MissionKey.Count - 1)
                        {
                            UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("FrNAnbiU4pOZUQ2I9Hg"), null, null, ChoosePopupType.Normal);
                        }
                    }, this.owner.ChestPos, true);
                }
            }
            // Reached on both paths, after the bar tween has finished.
            this.owner.btn_Back.enabled = true;
        }
        internal int finishCount;
        internal bool exist;
        internal string vowelless;
        internal ResultPanel owner;
    }
}
