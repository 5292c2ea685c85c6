/*
 * Drives a leaderboard panel. Two toggles each ask Leadboard for a ranking, global or daily. The
 * Leadboard.OnTopRankUpdate event then fills a pooled list of rows from Leadboard.TopRank, plus a
 * separate summary row for the local player. Create looks up the child widgets and wires the
 * button events once. Show subscribes to the leaderboard and rename events and selects the global
 * tab, and Hide unsubscribes them, so Show and Hide are expected to alternate. A lock panel opens
 * while no ranking is cached and closes when a ranking arrives or the panel exits.
 */
using Protocols;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Rendering;
using Facebook.Unity;
using UnityEngine.Networking;
using System.Linq;

public class RankPanel : UIControllerBase
{
    private Button ExitButton; //BG 終止btn
    private Toggle EntireBtn;  //全區排名
    private Toggle FriendBtn;  //好友排名

    private Transform RankList;
    private Transform MyRankInfo;
    private Text MyRankText;
    private Text PlayerNameText;
    private Text TopScoreText;
    private Text NameText;
    private Button ChangeNameBtn; //更名btn
    private GameObject RankInfoGo; //排名prefade
    /// <summary>
    /// Pooled row instances. The pool grows to the longest list shown and is never shrunk; surplus
    /// rows are only deactivated.
    /// </summary>
    private List<GameObject> RankObjs = new List<GameObject>(); //排名物件

    public override void Create()
    {
        base.Create();
        ExitButton = GUIExt.SetDefaultClickSound(transform.Find("Title/ExitButton").GetComponent<Button>());
        EntireBtn = GUIExt.SetDefaultToggleSound(transform.Find("Toggles/全區排名").GetComponent<Toggle>());
        FriendBtn = GUIExt.SetDefaultToggleSound(transform.Find("Toggles/好友排名").GetComponent<Toggle>());
        RankList = transform.Find("RankListRoot/Scroll View/Viewport/Content");
        MyRankInfo = transform.Find("RankListRoot/RankInfo");
        MyRankText = MyRankInfo.Find("RankText").GetComponent<Text>();
        PlayerNameText = MyRankInfo.Find("Player_Name").GetComponent<Text>();
        TopScoreText = MyRankInfo.Find("TopScoreText").GetComponent<Text>();
        NameText = transform.Find("NameEditRoot/ChangeNameButton/NameText").GetComponent<Text>();
        ChangeNameBtn = GUIExt.SetDefaultClickSound(transform.Find("NameEditRoot/ChangeNameButton").GetComponent<Button>());
        RankInfoGo = Resources.Load<GameObject>("Prefabs/RankInfo");

        // When UIManager.IsBangScreen is set, Utility.SetAutoAreaSize resizes the title area
        // holding the exit button by -240.
        if (UIManager.IsBangScreen)
        {
            Utility.SetAutoAreaSize(ExitButton.transform.parent, -240f);
        }

        AddEvents();
    }

    /// <summary>
    /// 按鈕綁事件
    /// </summary>
    private void AddEvents()
    {
        ExitButton.onClick.AddListener(ExitButtonEvent);
        EntireBtn.onValueChanged.AddListener(EntireButtonEvent);
        FriendBtn.onValueChanged.AddListener(FriendButtonEvent);
        ChangeNameBtn.onClick.AddListener(() => ChangeName());
    }

    public override void Show()
    {
        base.Show();
        CheckRankButton();
        Leadboard.OnTopRankUpdate.AddListener(OnTopRankUpdate);
        PlayerManager.OnChangeName.AddListener(OnChangeName);
        // Listeners are attached before switching to the global tab, so the rank update that
        // switch requests reaches OnTopRankUpdate. A tab still on from the last showing changes no
        // value, so its ranking is requested here.
        if (EntireBtn.isOn)
        {
            EntireButtonEvent(true);
        }
        EntireBtn.isOn = true;
    }

    /// <summary>
    /// 綁按鈕確認是否有網路
    /// </summary>
    private void CheckRankButton()
    {
        // The lock panel blocks input until OnTopRankUpdate or ExitButtonEvent closes it. It opens
        // only when Leadboard.TopRank holds no entries at all, so a ranking cached from an earlier
        // request skips it.
        if (Leadboard.TopRank.Count == 0)
        {
            UIManager.ShowUI(UIInfo.UILockPanel);
        }

        // The offline hint is only a popup; Show still makes the rank request afterwards.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("與世隔絕中"), null);
        }
    }

    /// <summary>
    /// 排名資訊
    /// </summary>
    /// <param name="scoreCycle"></param>
    private void OnTopRankUpdate(ScoreCycle scoreCycle)
    {
        UIManager.CloseUI(UIInfo.UILockPanel, null);
        // Reads the list for the cycle that was just updated, so Leadboard must have stored that
        // cycle before raising the event.
        var topRank = Leadboard.TopRank[scoreCycle];

        // An empty ranking hides the whole list root, and the player's own summary row sits under
        // it too.
        if (topRank.Count == 0)
        {
            MyRankInfo.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            MyRankInfo.transform.parent.gameObject.SetActive(true);
        }

        // Example: with 10 pooled rows and 7 entries, nothing is created. Rows 0 to 6 are filled
        // as ranks 1 to 7, and rows 7 to 9 are hidden below.
        while (RankObjs.Count < topRank.Count)
        {
            var go = Instantiate(RankInfoGo);
            go.transform.SetParent(RankList, false);
            RankObjs.Add(go);
        }

        //其他玩家排名
        for (int i = 0; i < topRank.Count; i++)
        {
            SetRankValue(RankObjs[i], topRank[i], i + 1);
        }

        int countlength = RankObjs.Count - topRank.Count;
        if (countlength > 0)
        {
            for (int i = 0; i < countlength; i++)
            {
                RankObjs[i + topRank.Count].gameObject.SetActive(false);
            }
        }

        // When the player's id appears in the list, SetRankValue has already written the summary
        // row. Only the unranked case is filled here, with a dash for the rank and the locally
        // stored name and highest score.
        bool isInRank = false;
        foreach (var rankInfo in topRank)
        {
            if (rankInfo.id == PlayerManager.PlayerId)
            {
                isInRank = true;
                break;
            }
        }

        if (isInRank)
        {
            return;
        }

        MyRankText.text = "-";
        PlayerNameText.text = PlayerManager.Name;
        TopScoreText.text = PlayerManager.HighestScore.ToString();
    }

    
    /// <summary>
    /// 排名資訊詳細
    /// </summary>
    /// <param name="rankGo"></param>
    /// <param name="rankInfo"></param>
    /// <param name="rankIndex"></param>
    void SetRankValue(GameObject rankGo, TopRankInfo rankInfo, int rankIndex)
    {
        // Reactivates rows that an earlier, longer list left hidden.
        rankGo.gameObject.SetActive(true); //方便整頁顯示
        Text rankText = rankGo.transform.Find("RankText").GetComponent<Text>();
        Text nameText = rankGo.transform.Find("Player_Name").GetComponent<Text>();
        Text scoreText = rankGo.transform.Find("TopScoreText").GetComponent<Text>();
        Image bgImage = rankGo.GetComponent<Image>();

        rankText.text = (rankIndex).ToString();
        nameText.text = (rankInfo.name);
        scoreText.text = (rankInfo.score).ToString();

        // Every row's background is reset, so a row reused for another player loses the highlight.
        // The matching row also copies its rank, name and score into the summary row.
        if (rankInfo.id == PlayerManager.PlayerId)
        {
            bgImage.color = Utility.UIColor(Palette.Lightblue);
            MyRankText.text = rankIndex.ToString();
            PlayerNameText.text = rankInfo.name;
            TopScoreText.text = rankInfo.score.ToString();
        }
        else
        {
            bgImage.color = Utility.UIColor(Palette.White);
        }
    }

    private void RequestRankList(ScoreCycle scoreCycle)
    {
        // The result is not returned here; it arrives later through Leadboard.OnTopRankUpdate.
        Leadboard.ReqRankList(scoreCycle, false);
    }

    /// <summary>
    /// 全區排名
    /// </summary>
    /// <param name="isOn"></param>
    private void EntireButtonEvent(bool isOn)
    {
        Text text = EntireBtn.transform.Find("排名 (文字)").GetComponent<Text>();
        Image image = EntireBtn.GetComponent<Image>();
        // Only the turn-on path requests data. Turning off just grays the label and whitens the
        // background.
        if (isOn)
        {
            text.color = Utility.UIColor(Palette.White);
            image.color = Utility.UIColor(Palette.Black);
            RequestRankList(ScoreCycle.ScoreGlobal);
        }
        else
        {
            text.color = Utility.UIColor(Palette.Gray);
            image.color = Utility.UIColor(Palette.White);
        }
    }

    //好友排名    
    private void FriendButtonEvent(bool isOn)
    {
        Text text = FriendBtn.transform.Find("排名 (文字)").GetComponent<Text>();
        Image image = FriendBtn.GetComponent<Image>();
        if (isOn)
        {
            text.color = Utility.UIColor(Palette.White);
            image.color = Utility.UIColor(Palette.Black);
            // This tab requests ScoreCycle.ScoreDaily, so it shows the daily cycle's list.
            RequestRankList(ScoreCycle.ScoreDaily);
        }
        else
        {
            text.color = Utility.UIColor(Palette.Gray);
            image.color = Utility.UIColor(Palette.White);
        }
    }

    //跳轉更名視窗
    private void ChangeName()
    {
        var playerInfo = PlayerManager.GetPlayerInfo();
        var playerId = playerInfo.id;
        // The popup opens only while the player's name still equals the text of their id. Once a
        // different name is set, the button does nothing.
        if (playerId.ToString() == playerInfo.name)
        {
            AudioManager.PlaySound(AudioManager.Popup, false);
            UIManager.ShowUI(UIInfo.ChangeNamePopup);
        }
    }

    //點了更名按即刷新
    private void OnChangeName(Error error)
    {
        // A failed rename leaves the labels untouched. On success the edit label is hidden and the
        // summary row shows the new name.
        if (error == Error.NoError)
        {
            NameText.gameObject.SetActive(false);
        }
        else
            return;

        PlayerNameText.text = PlayerManager.GetPlayerInfo().name;
    }

    //退出
    private void ExitButtonEvent()
    {
        // Closes the lock panel as well, so a lock left open by a pending request is cleared.
        UIManager.CloseUI(panelInfo, null);
        UIManager.CloseUI(UIInfo.UILockPanel, null);
    }

    /// <summary>
    /// 把綁的按鈕移除
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        // Matches the subscriptions in Show. Without this, a later Show would add each handler
        // again, and every update would run it twice.
        Leadboard.OnTopRankUpdate.RemoveListener(OnTopRankUpdate);
        PlayerManager.OnChangeName.RemoveListener(OnChangeName);
    }
}
