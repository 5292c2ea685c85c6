/*
 * Fills a promotion panel with one button per promoted game and closes it on request. Create finds
 * the close button and the move/mask container, loads the button prefab, then calls InitGames.
 * Show also calls TimeManager.EndGameDelayTime.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Protocols;
using Configs;
using DG.Tweening;

/// <summary>
/// Lists the other games from the promotion list (PromotionManager.GetAllAd) as buttons under move/mask and closes
/// itself through UIManager.
/// </summary>
public class PromotionPanel : UIControllerBase
{
    Button closeBtn;
    Transform intoBtnTransform;
    GameObject intoBtnPrefab;
    GameObject[] intoBtns;
    public PromotionPanel()
    {

    }

    public override void Create()
    {
        base.Create();

        closeBtn = transform.Find("move/close").GetComponent<Button>().SetDefaultClickSound();
        intoBtnTransform = transform.Find("move/mask");
        closeBtn.onClick.AddListener(OnCloseBtnClicked);
        // The prefab must be loaded before InitGames runs, because every game button is cloned
        // from it.
        intoBtnPrefab = Resources.Load<GameObject>("UI/IntoBtn");
        
        if (UIManager.IsBangScreen)
        {
            Utility.SetAutoAreaSize(closeBtn.transform.parent, -240);
        }
        InitGames();
    }

    void InitGames()
    {
        GameIntro[] intros = PromotionManager.GetAllAd();
        intoBtns = new GameObject[intros.Length];
        // Each intro gets a button parented under move/mask; an empty list leaves the container
        // empty.
        for (int i = 0; i < intros.Length; i++)
        {
            var intro = intros[i];
            var btn = UnityEngine.Object.Instantiate(intoBtnPrefab, intoBtnTransform);
            btn.transform.Find("btnIcon").GetComponent<RawImage>().texture = intro.icon;
            btn.transform.Find("btnName").GetComponent<Text>().text = intro.name;
            btn.transform.Find("brief").GetComponent<Text>().text = intro.brief;
            string id = string.Empty;
            // id is declared inside the loop, so each lambda captures its own copy; the assignment
            // on the next line still reaches it, and a click passes that intro's id to
            // Market.GotoDownload.
            btn.GetComponent<Button>().onClick.AddListener( ()=> { Market.GotoDownload(id); });
            id = intro.id;
        }
    }

    public override void Show()
    {
        base.Show();
        TimeManager.EndGameDelayTime();
    }

    void OnCloseBtnClicked()
    {
        // Closes through UIManager with the panelInfo inherited from the base class.
        UIManager.CloseUI(panelInfo);
    }
}
