/*
 * Runs the in-app purchase shop: it builds one cell per shop config entry, attaches Unity IAP
 * buttons to them once the codeless store listener is initialized, and checks each purchase with
 * the game server. A purchase goes through OnPurchase, which asks the server for an order and only
 * then starts the store flow. OnPurchaseComplete or OnPurchaseFailed then passes the store result
 * to ValidateReceipt. The server order id and the last receipt are kept in PlayerPrefs until the
 * server answers, so an unfinished order blocks new purchases and is re-sent on Show and on store
 * events. Show subscribes to store events and Hide unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System;
using Configs;
using Protocols;
using UnityEngineExt;
using UnityEngine.Purchasing;

public class ShopPanel : UIControllerBase
{
    /// <summary>
    /// Compared against ShopConfig.Type to pick the coin-pack layout and confirm text;
    /// REMOVE_AD_TYPE picks the one-off remove-ad item.
    /// </summary>
    private const long COIN_TYPE = 1;
    private const long REMOVE_AD_TYPE = 2;
    /// <summary>
    /// A non-empty value under this key marks a receipt the server has not yet answered; OnPurchase
    /// refuses new orders while it is set.
    /// </summary>
    private const string RECEIPT_KEY = "Receipt";
    private const string ORDER_ID_KEY = "OrderId";

    private Button btnRemoveAd;
    private Button btnRestore;
    private Transform itemRoot;
    /// <summary>
    /// shopConfigList and shopItemList are parallel: entry n of each is the config and the
    /// instantiated cell for the same product, and both are only appended in InitItems.
    /// </summary>
    private List<ShopConfig> shopConfigList = new List<ShopConfig>();
    private List<GameObject> shopItemList = new List<GameObject>();
    private GameObject itemPrefab = null;
    private ShopConfig currentItem;
    private GameObject removeAdItem;
    private ShopConfig adConfig;
    /// <summary>
    /// Set by BuyRemoveAd and consumed once by the btnRemoveAd click handler, which clears it after
    /// calling.
    /// </summary>
    private Action removeAdCallback;
    public override void Create()
    {
        base.Create();
        // InitItems must run before RefreshItems, which reads shopItemList by the same index as
        // shopConfigList. Listeners are added after the cells exist.
        btnRemoveAd = GUIExt.SetDefaultClickSound(transform.Find("ButtonAdd").GetComponent<Button>());
        btnRestore = transform.Find("ButtonRestore").GetComponent<Button>();
        itemRoot = transform.Find("BG/Scroll View/Viewport");
        itemPrefab = Resources.Load<GameObject>("UI/Prefabs/Shop/ItemPrefab");
        InitItems();
        RefreshItems();
        AddListeners();
        // The restore button is only hidden on Android, so other platforms keep a visible restore
        // entry.
        if (Application.platform == RuntimePlatform.Android)
        {
            btnRestore.gameObject.SetActive(false);
        }
        if (UIManager.IsBangScreen == true)
        {
            //头部安全区域
            Utility.SetAutoAreaSize(btnRemoveAd.transform.parent, -240f);
        }
    }

    public override void Show()
    {
        base.Show();
        // The offline hint is only informational; the panel still goes on to store setup or the
        // loading state.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("NetDisable"), null, null);
        }
        // If the store is already initialized, prices and IAP buttons are set up at once, and any
        // receipt left from an earlier session is sent again. Otherwise cells show a spinner until
        // OnPurchaseEvent receives Initialized.
        if (CodelessIAPStoreListener.initializationComplete)
        {
            InitPurchase();
            if (PlayerPrefs.GetString(RECEIPT_KEY) != string.Empty)
            {
                ValidateReceipt(PlayerPrefs.GetString(RECEIPT_KEY), true, string.Empty);
            }
            HideLoading();
        }
        else
        {
            ShowLoading();
        }
        CodelessIAPStoreListener.Instance.onPurchaseEvent.AddListener(OnPurchaseEvent);
    }
    public override void Hide()
    {
        base.Hide();
        // Removed on hide so a hidden panel does not react to store events; Show adds it again on
        // each showing.
        CodelessIAPStoreListener.Instance.onPurchaseEvent.RemoveListener(OnPurchaseEvent);
    }

    void AddListeners()
    {
        // Clicking this button closes the panel and then runs the callback stored by BuyRemoveAd,
        // at most once.
        btnRemoveAd.onClick.AddListener(() =>
        {
            UIManager.CloseUI(panelInfo);
            if (removeAdCallback != null)
            {
                removeAdCallback();
            }
            removeAdCallback = null;
        });

        btnRestore.onClick.AddListener(() =>
        {
            // Restore goes through the same server order path as a purchase, flagged with restore
            // = true, using the button that InitPurchase gives its own IAPButton.
            OnPurchase(btnRestore.gameObject, ConfigManager.GetShopConfig("RemoveAd"), true);
        });

    }

    /// <summary>
    /// Disables each cell's button and starts an endless spinner. The spinner turns -30 degrees
    /// every 0.1 s, adding up through the Incremental loop. Killing old tweens first and resetting
    /// the rotation keeps repeated calls from stacking animations.
    /// </summary>
    void ShowLoading()
    {
        for (int i = 0; i < shopItemList.Count; i++)
        {
            shopItemList[i].GetComponent<Button>().enabled = false;
            Transform loading = shopItemList[i].transform.Find("Loading");
            loading.DOKill();
            CanvasGroup canvasGroup = loading.GetComponent<CanvasGroup>();
            canvasGroup.DOKill();
            canvasGroup.DOFade(1f, 0.5f);
            loading.transform.rotation = Quaternion.identity;
            loading.DOLocalRotate(new Vector3(0f, 0f, -30f), 0.1f, RotateMode.Fast).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);
        }
    }

    /// <summary>
    /// Enables the cells and stops the spinner, fading it out over 0.2 s. SetAutoKill(false) keeps
    /// the fade tween alive after it finishes.
    /// </summary>
    void HideLoading()
    {
        for (int i = 0; i < shopItemList.Count; i++)
        {
            shopItemList[i].GetComponent<Button>().enabled = true;
            Transform loading = shopItemList[i].transform.Find("Loading");
            loading.DOKill();
            CanvasGroup canvasGroup = loading.GetComponent<CanvasGroup>();
            canvasGroup.DOKill();
            canvasGroup.DOFade(0f, 0.2f).SetAutoKill(false);
        }
    }

    //初始化商品列表
    void InitItems()
    {
        // Ids with no config are skipped, so a cell is only created for configs that exist, and
        // the two lists stay aligned.
        string[] shopIds = ConfigManager.GetShopIds();
        for (int i = 0; i < shopIds.Length; i++)
        {
            var itemCfg = ConfigManager.GetShopConfig(shopIds[i]);
            if (itemCfg == null)
            {
                continue;
            }
            shopConfigList.Add(itemCfg);
            var go = GameObject.Instantiate(itemPrefab);
            go.transform.SetParent(itemRoot, false);
            shopItemList.Add(go);
        }
    }

    /// <summary>
    /// Builds each cell from config alone: the remove-ad cell by name, and coin cells by the count
    /// taken from the ItemID.
    /// </summary>
    void RefreshItems()
    {
        for (int n = 0; n < shopConfigList.Count; n++)
        {
            var shopConfig = shopConfigList[n];
            var item = shopItemList[n];
            // Before the store is ready, cells are built without prices. AddPurchaseListeners
            // fills the prices in later.
            if (shopConfig.Type == REMOVE_AD_TYPE)
            {
                // Remembered so BuyRemoveAd can buy the remove-ad item without a click on its
                // cell.
                removeAdItem = item;
                adConfig = shopConfig;
                InitItemCell(item, 0f, string.Empty, shopConfig, string.Empty, false);
            }
            else if (shopConfig.Type == COIN_TYPE)
            {
                string itemId = shopConfig.ItemID;
                // The coin count is the text after the first '_' in ItemID, e.g. "coins_500" gives
                // 500. With no '_', IndexOf gives -1, so the whole id is parsed. A non-numeric
                // tail throws FormatException.
                int num = int.Parse(itemId.Substring(itemId.IndexOf('_') + 1, itemId.Length - (itemId.IndexOf('_') + 1)));
                InitItemCell(item, num, string.Empty, shopConfig, string.Empty, false);
            }
        }
    }

    /// <summary>
    /// Safe to call again: prices and cells are refreshed each time, but the restore IAPButton is
    /// only created the first time.
    /// </summary>
    void InitPurchase()
    {
        AddPurchaseListeners();
        var iapButton = btnRestore.GetComponent<IAPButton>();
        if (iapButton != null)
        {
            return;
        }
        iapButton = btnRestore.gameObject.AddComponent<IAPButton>();
        iapButton.onPurchaseComplete = new IAPButton.OnPurchaseCompletedEvent();
        iapButton.onPurchaseComplete.AddListener(OnPurchaseComplete);
        iapButton.onPurchaseFailed = new IAPButton.OnPurchaseFailedEvent();
        iapButton.onPurchaseFailed.AddListener(OnPurchaseFailed);
        // No productId is set for the restore button; as a Restore-type button its results arrive
        // through the same complete and failed handlers as purchases.
        iapButton.buttonType = IAPButton.ButtonType.Restore;
    }

    /// <summary>
    /// Fills in the store prices and the coin-pack discounts. It also attaches one IAPButton per
    /// cell, wired to the shared complete and failed handlers.
    /// </summary>
    void AddPurchaseListeners()
    {
        string discountText = string.Empty;
        float coinNum = 0f;
        float price = 0f;
        float unitPrice = 0f;//比例
        float discount = 0f;
        int baseIndex = -1;
        for (int i = 0; i < shopConfigList.Count; i++)
        {
            // Only configs whose Price starts with 'C' get an IAPButton. OnPurchase returns at
            // once for the others, and an empty Price string throws here.
            if (shopConfigList[i].Price[0] != 'C')
            {
                continue;
            }
            var shopConfig = shopConfigList[i];
            var item = shopItemList[i];
            var iapButton = item.GetComponent<IAPButton>();
            if (null == iapButton)
            {
                iapButton = item.AddComponent<IAPButton>();
                //初始化IAP Product 购买货币信息
                iapButton.productId = shopConfig.ItemID;
                iapButton.onPurchaseComplete = new IAPButton.OnPurchaseCompletedEvent();
                iapButton.onPurchaseComplete.AddListener(OnPurchaseComplete);//订单完成事件
                iapButton.onPurchaseFailed = new IAPButton.OnPurchaseFailedEvent();
                iapButton.onPurchaseFailed.AddListener(OnPurchaseFailed);//订单失败事件
            }

            if (shopConfig.Type == REMOVE_AD_TYPE)
            {
                removeAdItem = item;
                adConfig = shopConfig;
                // The store product is taken by position i in products.all, so the store's product
                // order must match shopConfigList for the price shown to belong to this item.
                string priceText = CodelessIAPStoreListener.Instance.StoreController.products.all[i].metadata.localizedPriceString;
                if (PlayerManager.IsAdRemoved)
                {
                    priceText = Utility.ColorText(Palette.Gray, StringManager.GetString("Unavailable"));
                }
                InitItemCell(item, 0f, string.Empty, shopConfig, priceText, false);
            }
            else if (shopConfig.Type == COIN_TYPE)
            {
                // The first coin pack found is the base against which every later pack's discount
                // is measured; it always gets an empty discount text.
                if (baseIndex == -1)
                {
                    baseIndex = i;
                }
                string itemId = shopConfig.ItemID;
                coinNum = int.Parse(itemId.Substring(itemId.IndexOf('_') + 1, itemId.Length - (itemId.IndexOf('_') + 1)));
                price = (float)CodelessIAPStoreListener.Instance.StoreController.products.all[i].metadata.localizedPrice;
                if (i == baseIndex)
                {
                    unitPrice = price / coinNum;
                    InitItemCell(item, coinNum, discountText, shopConfig, CodelessIAPStoreListener.Instance.StoreController.products.all[i].metadata.localizedPriceString, false);
                }
                else
                {
                    // The discount is the per-coin price relative to the base, times 10, truncated
                    // to one decimal. Example: base 100 coins for 1.00 gives unitPrice 0.01. A
                    // 500-coin pack for 4.00 gives 0.008 / 0.01 * 100 = 80, cast to 80, then / 10
                    // = 8.0.
                    discount = (int)(price / coinNum / unitPrice * 100f) / 10f;
                    discountText = string.Format(StringManager.GetString("ShopDiscount"), discount);
                    InitItemCell(item, coinNum, discountText, shopConfig, CodelessIAPStoreListener.Instance.StoreController.products.all[i].metadata.localizedPriceString, true);
                }
            }
        }
    }

    /// <summary>
    /// Sets name or coin count, icon and price text. With showDiscount the Name node is hidden and
    /// CoinNum shows the count and discount; otherwise only Name is shown.
    /// </summary>
    void InitItemCell(GameObject go, float coinNum, string discountText, ShopConfig shopItem, string localizePrice, bool showDiscount)
    {
        string[] money = Utility.GetMoney(shopItem.Price);
        Transform nameNode = go.transform.Find("Name");
        Transform CoinNumNode = go.transform.Find("CoinNum");
        Image icon = go.transform.Find("Icon").GetComponent<Image>();
        Text priceText = go.transform.Find("Price/Text").GetComponent<Text>();
        priceText.text = localizePrice;
        icon.overrideSprite = AtlasManager.LoadSprite(shopItem.Icon);
        if (showDiscount)
        {
            nameNode.gameObject.SetActive(false);
            CoinNumNode.gameObject.SetActive(true);
            CoinNumNode.Find("Text").GetComponent<Text>().text = coinNum.ToString();
            CoinNumNode.Find("Discount").GetComponent<Text>().text = discountText;
        }
        else
        {
            nameNode.gameObject.SetActive(true);
            if (shopItem.Type == COIN_TYPE)
            {
                nameNode.GetComponent<Text>().text = coinNum.ToString();
            }
            else
            {
                nameNode.GetComponent<Text>().text = shopItem.Name;
            }
            CoinNumNode.gameObject.SetActive(false);
        }
        var btn = go.GetComponent<Button>();
        // Cells are initialized twice (from RefreshItems, then from AddPurchaseListeners), so old
        // click handlers are cleared to keep one confirm popup per click.
        btn.onClick.RemoveAllListeners();
        // The closure captures localizePrice and coinNum from this call, so the confirm text uses
        // the price from when the cell was last initialized.
        btn.onClick.AddListener(() =>
        {
            string message = "";
            if (shopItem.Type == REMOVE_AD_TYPE)
            {
                message = string.Format(StringManager.GetString("ConfirmRemoveAd"), localizePrice);
            }
            else if (shopItem.Type == COIN_TYPE)
            {
                message = string.Format(StringManager.GetString("统一转码"), localizePrice, coinNum);
            }
            UIManager.ShowPopup(PopupType.ChoosePopup, message, () =>
            {
                OnPurchase(go, shopItem, false);
            }, null, ChoosePopupType.Normal);
        });
        // Once ads are removed the cell gets no click handler at all, so it stays visible but does
        // nothing.
        if (shopItem.Type == REMOVE_AD_TYPE && PlayerManager.IsAdRemoved)
        {
            btn.onClick.RemoveAllListeners();
        }
    }

    /// <summary>
    /// Stores the callback even when removeAdItem is null, in which case no purchase starts.
    /// </summary>
    public void BuyRemoveAd(Action action)
    {
        removeAdCallback = action;
        if (removeAdItem != null)
        {
            OnPurchase(removeAdItem, adConfig, false);
            UnityEngine.Debug.Log("buy remove add");
        }
    }

    private void OnPurchase(GameObject go, ShopConfig shopConfig, bool restore)
    {
        // Cells get their IAPButton only after store init, so earlier calls, or calls for items
        // without a 'C' price, do nothing.
        if (go.GetComponent<IAPButton>() == null)
        {
            return;
        }
        // Only one order may be open at a time: a receipt still waiting for the server blocks new
        // purchases until ValidateReceipt clears it.
        if (PlayerPrefs.GetString(RECEIPT_KEY) != string.Empty)
        {
            UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("OrderUnfinished"), () =>
            {
                UIManager.CloseUI(UIInfo.ErrorPopup);
            });
            return;
        }
        //尝试购买
        UIManager.ShowUI(UIInfo.UILockPanel);
        var req = new ReqSubmitOrder
        {
            sessionToken = Network.SessionToken,
            itemId = shopConfig.ID,
            restore = restore,
            playerId = PlayerManager.PlayerId
        };
        UnityEngine.Debug.LogError("submitOrder:" + shopConfig.ItemID);
        // Platforms other than iOS and Android leave platform at its default value.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            req.platform = PaymentPlatform.Apple;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            req.platform = PaymentPlatform.Google;
        }
        Network.RequestAndReceive<ReqSubmitOrder, AckSubmitOrder>(req, delegate (AckSubmitOrder ack)
        {
            // An expired session triggers a login, after which the whole order request is sent
            // again with the same arguments.
            if (ack.errorCode == Error.InvalidAccount)
            {
                LoginHelper.Login(delegate
                {
                    OnPurchase(go, shopConfig, restore);
                });
                return;
            }
            // The store flow only starts after the server creates the order. The order id is saved
            // so OnPurchaseComplete and ValidateReceipt can link the receipt to it.
            if (ack.orderState == OrderState.NewOrder)
            {
                if (restore)
                {
                    go.GetComponent<IAPButton>().Restore();
                }
                else
                {
                    go.GetComponent<IAPButton>().PurchaseProduct();
                }
                PlayerPrefs.SetString(ORDER_ID_KEY, ack.orderId);
                return;
            }
            // Any other state is shown using a string key formed as "OrderError" plus the state
            // name.
            UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("OrderError" + ack.orderState), () =>
            {
                UIManager.CloseUI(UIInfo.ErrorPopup);
            });
        }, true);
    }

    void BuyCurrency(string itemId, ItemPackage package, long type, int goldPrice, int diamondPrice, int currencyPrice, int count)
    {
        ReqBuyItem reqBuyItem = new ReqBuyItem();
        reqBuyItem.playerId = PlayerManager.PlayerId;
        reqBuyItem.sessionToken = Network.SessionToken;
        reqBuyItem.itemId = itemId;
        reqBuyItem.package = package;
        reqBuyItem.type = (ItemType)type;
        reqBuyItem.goldPrice = goldPrice;
        reqBuyItem.diamondPrice = diamondPrice;
        reqBuyItem.currencyPrice = currencyPrice;
        reqBuyItem.count = count;
        // On InvalidAccount it logs in and resends the same values read back from the original
        // request; other errors are only logged.
        Network.RequestAndReceive<ReqBuyItem, AckBuyItem>(reqBuyItem, delegate (AckBuyItem ack)
        {
            UnityEngine.Debug.Log("订单失败" + ack.errorCode);
            if (ack.errorCode == Error.NoError)
            {
                UnityEngine.Debug.Log("购买成功");
            }
            else if (ack.errorCode == Error.InvalidAccount)
            {
                LoginHelper.Login(delegate
                {
                    BuyCurrency(reqBuyItem.itemId, reqBuyItem.package, (long)reqBuyItem.type, reqBuyItem.goldPrice, reqBuyItem.diamondPrice, reqBuyItem.currencyPrice, reqBuyItem.count);
                });
            }
        }, true);
    }

    void ValidateReceipt(string receipt, bool success, string error = "")
    {
        ReqValidateReceipt reqValidateReceipt = new ReqValidateReceipt();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            reqValidateReceipt.platform = PaymentPlatform.Apple;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            reqValidateReceipt.platform = PaymentPlatform.Google;
        }
        reqValidateReceipt.receiptData = receipt;
        // Without a saved order id nothing is sent and the stored receipt stays in PlayerPrefs.
        reqValidateReceipt.orderId = PlayerPrefs.GetString(ORDER_ID_KEY);
        if (string.IsNullOrEmpty(reqValidateReceipt.orderId))
        {
            return;
        }
        reqValidateReceipt.failureReason = error;
        reqValidateReceipt.sessionToken = Network.SessionToken;
        reqValidateReceipt.playerId = PlayerManager.PlayerId;
        reqValidateReceipt.gold = PlayerManager.GetPlayerInfo().gold;
        Network.RequestAndReceive<ReqValidateReceipt, AckValidateReceipt>(reqValidateReceipt, delegate (AckValidateReceipt ack)
        {
            // For reported failures (success false) the server answer is ignored, and the saved
            // keys are left in place.
            if (!success)
            {
                return;
            }
            if (ack.errorCode == Error.InvalidAccount)
            {
                UnityEngine.Debug.LogError(ack.errorCode.ToString());
                LoginHelper.Login(delegate
                {
                    ValidateReceipt(receipt, success, error);
                });
                return;
            }
            if (ack.orderState == OrderState.SuccessOrder)
            {
                UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("OrderSuccess"), null, null);
                UnityEngine.Debug.Log("direct play hard to say" + ack.gold);
                var playerInfo = PlayerManager.GetPlayerInfo();
                // The server's gold value replaces the local one rather than being added to it.
                playerInfo.gold = ack.gold;
                PlayerManager.SavePlayerInfo(playerInfo);
                if (ack.itemId == "RemoveAd")
                {
                    var item = new Item();
                    item.id = "RemoveAd";
                    item.type = ItemType.RemoveAd;
                    playerInfo.itemList.Add(item);
                    PlayerManager.SavePlayerInfo(playerInfo);
                    //更新界面信息
                    InitPurchase();
                    CodelessIAPStoreListener.Instance.StoreController.ConfirmPendingPurchase(CodelessIAPStoreListener.Instance.GetProduct("RemoveAd"));
                }
                AudioManager.PlaySound(AudioManager.Buy, false);
            }
            else if (ack.orderState == OrderState.OldOrder)
            {
                UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("OrderExpired"), () =>
                {
                    UIManager.CloseUI(UIInfo.ErrorPopup);
                });
            }
            else
            {
                UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("OrderError" + ack.orderState), () =>
                {
                    UIManager.CloseUI(UIInfo.ErrorPopup);
                });
            }
            // These keys are cleared after any answer except InvalidAccount, which returns early.
            // The saved order ends even when the result is Repeated or an error.
            PlayerPrefs.SetString(RECEIPT_KEY, string.Empty);
            PlayerPrefs.SetString(ORDER_ID_KEY, string.Empty);
        }, true);
    }

    private void OnPurchaseComplete(Product product)
    {
        UIManager.CloseUI(UIInfo.UILockPanel);
        // A completed purchase with no saved order id did not start from OnPurchase, so it is only
        // logged and not validated or recorded.
        if (string.IsNullOrEmpty(PlayerPrefs.GetString(ORDER_ID_KEY)))
        {
            UnityEngine.Debug.LogError("validate failed--------------------------------------------------");
            return;
        }
        // The receipt is saved before validation so it can be sent again from Show or
        // OnPurchaseEvent if the server never answers.
        PlayerPrefs.SetString(RECEIPT_KEY, product.receipt);
        ValidateReceipt(product.receipt, true, string.Empty);
        UnityEngine.Debug.Log("onPurchaseComplete--------------------------------------" + product.definition.id);

        ShopConfig shopConfig = null;
        string[] shopIds = ConfigManager.GetShopIds();
        // Matches the store product id against the shop id list, so the two must be the same
        // strings for analytics to be recorded.
        for (int n = 0; n < shopIds.Length; n++)
        {
            var itemId = shopIds[n];
            if (itemId == product.definition.id)
            {
                shopConfig = ConfigManager.GetShopConfig(itemId);
            }
        }
        if (shopConfig == null)
        {
            return;
        }
        if (shopConfig.Type == COIN_TYPE)
        {
            string coinCount = shopConfig.ItemID.Substring(shopConfig.ItemID.IndexOf('_') + 1);
            // The analytics amount is Price without its first character, e.g. "C6" gives 6. The
            // coin count is parsed from the ItemID as in RefreshItems.
            GameAnalytics.Pay(int.Parse(shopConfig.Price.Substring(1)), double.Parse(coinCount));
        }
        else if (shopConfig.Type == REMOVE_AD_TYPE)
        {
            GameAnalytics.Pay(int.Parse(shopConfig.Price.Substring(1)), shopConfig.ItemID);
        }
    }

    private void OnPurchaseEvent(CodelessIAPStoreListener.PurchaseEvent _event, string error)
    {
        // Init failure is only shown when the store passes a non-empty error text.
        if (_event == CodelessIAPStoreListener.PurchaseEvent.InitializeFailed && error != string.Empty)
        {
            UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("IAPInitFail"), () =>
            {
                UIManager.CloseUI(UIInfo.ErrorPopup);
            });
        }
        if (_event == CodelessIAPStoreListener.PurchaseEvent.Initialized || _event == CodelessIAPStoreListener.PurchaseEvent.Complete)
        {
            // Store init and purchase-complete events both retry validation of any saved receipt.
            if (PlayerPrefs.GetString(RECEIPT_KEY) != string.Empty)
            {
                ValidateReceipt(PlayerPrefs.GetString(RECEIPT_KEY), true, string.Empty);
            }
            if (_event == CodelessIAPStoreListener.PurchaseEvent.Initialized)
            {
                HideLoading();
                InitPurchase();
                Debug.LogError("IAP Initialized");
            }
            if (error != string.Empty)
            {
                Debug.LogError("Purchase Fail ！！");
            }
        }
        else if (_event == CodelessIAPStoreListener.PurchaseEvent.Failed)
        {
            Debug.Log("Purchase Fail ！");
        }
        else if (_event == CodelessIAPStoreListener.PurchaseEvent.Timeout)
        {
            Debug.Log("Purchase Timeout !");
            UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("OrderTimeout"), () =>
            {
                UIManager.CloseUI(UIInfo.ErrorPopup);
            });
        }
        // Runs for every event type, so any store event releases the input lock set by OnPurchase.
        UIManager.CloseUI(UIInfo.UILockPanel);
    }

    private void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        UIManager.ShowPopup(PopupType.ErrorPopup, StringManager.GetString("PurchaseError" + reason.ToString()), () =>
        {
            UIManager.CloseUI(UIInfo.ErrorPopup);
        });
        UIManager.CloseUI(UIInfo.UILockPanel);
        UnityEngine.Debug.LogError("IAP Error Product ID:" + product.receipt + ";FailedReason:" + reason.ToString());
        // Reports the failure reason to the server with success = false; a null receipt is sent as
        // an empty string.
        ValidateReceipt(product.receipt != null ? product.receipt : string.Empty, false, reason.ToString());
    }
}
