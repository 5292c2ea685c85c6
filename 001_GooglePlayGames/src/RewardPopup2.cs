/*
 * Shows a reward popup with a Claim button that closes it, plays a coin animation and then runs a
 * caller-supplied callback. Create looks up the child components and must run before GetInfo.
 * GetInfo stores the text, the gold amount, the animation target and the callback. On a click, the
 * panel closes, coins fly from the icon under CountText toward the stored position, and then the
 * callback is invoked.
 */
using UnityEngine;
using UnityEngine.UI;
using Configs;
using System;
using DG.Tweening;

public class RewardPopup2 : UIControllerBase
{
    private Button closeBtn;
    private Text description;
    private Text countText;
    private Transform content;
    private Action onCompleted;

    private int coinCount;
    private Vector3 coinEndPos;
    private bool shouldClaimCointGetBonus = false;
    private bool isProduceTargetCoin;

    public override void Create()
    {
        base.Create();
        closeBtn = transform.Find("Claim").GetComponent<Button>();
        
        description = transform.Find("Description").GetComponent<Text>();
        countText = transform.Find("CountText").GetComponent<Text>();
        // The "Image" child of CountText marks the world position where the coin animation starts.
        content = countText.transform.Find("Image");
        closeBtn.onClick.AddListener(OnBtnClick);
    }

    public void GetInfo(string str, int gold, Action action, Vector3 coinEndPos, bool isProduceTargetCoin = false)
    {
        description.text = str;
        countText.text = "+" + gold.ToString();
        onCompleted = action;
        // The gold value is kept as the coin count passed to the animation, as well as being shown
        // as text like "+50".
        this.coinCount = gold;
        this.coinEndPos = coinEndPos;
        this.isProduceTargetCoin = isProduceTargetCoin;
    }

    void CloseBtn(Action a)
    {
        UIManager.CloseUI(panelInfo);

        // The animation reads the icon's position when the click happens, after CloseUI has been
        // called, and runs before the callback.
        Utility.PlayCoinAnim(coinCount, content.transform.position, coinEndPos, null, isProduceTargetCoin);

        if (a != null) {
            a();
        }
    }

    void OnBtnClick()
    {

        CloseBtn(onCompleted);
    }
}
