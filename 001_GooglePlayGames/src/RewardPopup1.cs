/*
 * Shows a reward popup that closes when clicked and then runs a caller-supplied callback. Create
 * must run first, because it looks up the child Text components that GetInfo writes to. GetInfo
 * fills in the texts and stores the callback, and a click closes the panel through UIManager
 * before invoking that callback.
 */
using UnityEngine;
using UnityEngine.UI;
using Configs;
using DG.Tweening;
using System;

public class RewardPopup1 : UIControllerBase
{
    private Button closeBtn;
    private Text description;
    private Text countDown;
    private Text bonusName;
    private Text countText;
    private Action onCompleted;

    public RewardPopup1() : base()
    {

    }

    public override void Create()
    {
        base.Create();

        // The Button sits on the popup's own transform rather than on a child, so a click anywhere
        // on the popup closes it.
        closeBtn = transform.GetComponent<Button>();
        countDown = transform.Find("Count").GetComponent<Text>();
        bonusName = transform.Find("Name").GetComponent<Text>();
        description = transform.Find("Description").GetComponent<Text>();
        countText = transform.Find("CountText").GetComponent<Text>();
        closeBtn.onClick.AddListener(OnBtnClick);
    }

    public void GetInfo(string desc, string word, int gold, Action action)
    {
        countDown.text = desc;
        bonusName.text = word;
        onCompleted = action;
        // For example, a gold value of 50 is shown as "+50".
        countText.text = "+" + gold;
    }

    void CloseBtn(Action a)
    {
        // The panel is closed before the callback runs, so the callback can open other UI without
        // this popup still showing.
        UIManager.CloseUI(panelInfo);

        if (a != null) {
            a();
        }
    }

    void OnBtnClick()
    {
        CloseBtn(onCompleted);
    }
}
