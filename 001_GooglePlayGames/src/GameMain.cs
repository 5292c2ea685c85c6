/*
 * Boots the game from one Unity coroutine. It waits for an asynchronous resource load and a
 * two-second delay, then initializes config, networking, ads, purchasing, audio, promotions and
 * missions in a fixed order. Once missions are ready it shows the main panel and binds the logo
 * button. The other methods handle a snapshot key, config text loading and the logo click.
 */
using NFCoreEx;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameMain : MonoBehaviour
{


    IEnumerator Start()
    {
        ResourceRequest request = Resources.LoadAsync(LookupTable.StringTable.GetString(60716));
        // The delay starts before waiting on the request, so this step lasts at least two seconds
        // even if the load finishes sooner.
        yield return new WaitForSeconds(2f);
        yield return request;

        Application.targetFrameRate = 120;

        Manager.Init();

        // Each config file's text is read synchronously through LoadConfigText.
        NFCoreEx.NFCElementManager.Instance.Load(string.Empty, LoadConfigText);

        SharpServer.SharpServerConfig.MessageTable = Protocols.MessageTable.Get();

        Market.Init();

        UnityEngineExt.AssetManager.Init(UnityEngineExt.AssetManager.Source.Assetbundle, null, null, null, null);

        UIManager.SetDefaultSound(DefaultSound.Click, "Sounds/Button");
        UIManager.SetDefaultSound(DefaultSound.Toggle, "Sounds/Button");
        UIManager.SetDefaultSound(DefaultSound.Popup, "Sounds/Transfer");

        gameObject.AddComponent<UIManager>();

        // Market.Init must run before this line because the language comes from Market, as it does
        // later for promotions and analytics.
        StringManager.Language = Market.Language;

        gameObject.AddComponent<ExitGame>();

        // If GAME_SERVER_PORT is unset or unparsable, for example "abc", TryParse fails and port
        // 20400 is used; the host falls back to 127.0.0.1.
        Network.Init(System.Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "127.0.0.1", int.TryParse(System.Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out int port) ? port : 20400);

        AdManager.Init(gameObject, 60f);
        AdManager.LoadAd(AdType.Interstitial);
        AdManager.LoadAd(AdType.Reward);

        Leadboard.Init();

        PlayerManager.Init(GameMode.Levels);
        LevelManager.Init();

        yield return PromotionManager.InitPromotion(Application.persistentDataPath + LookupTable.StringTable.GetString(70028), "mission", Market.Language);

        UnityEngine.Purchasing.CodelessIAPStoreListener.Instance.Init();

        gameObject.AddComponent<DeepLink>();

        GameAnalytics.Init(Market.Channel);

        AudioManager.Init();
        AudioManager.PlayBackgroundMusic("Sounds/HomeMusic", false);

        yield return MissionManager.Init();

        // The main panel appears only after the promotion and mission coroutines complete.
        UIManager.ShowUI(UIInfo.MainPanel);

        transform.Find("FPS").gameObject.SetActive(false);

        LoginHelper.Init(3f, 60f);

        // The logo listener is bound last, so a click during startup runs no handler from here.
        BindLogoButton();
    }


    void BindLogoButton()
    {
        Transform LogoOpenGame = transform.Find(LookupTable.StringTable.GetString(57332));
        Button tmpBtn = LogoOpenGame.GetComponent<Button>();
        tmpBtn.onClick.AddListener(OnLogoClicked);
        Application.targetFrameRate = 120;
    }

    void Update()
    {
        // SysReq is the Print Screen/SysRq key.
        if (Input.GetKeyDown(KeyCode.SysReq))
        {
            ShareKit.Snapshot(string.Format(LookupTable.StringTable.GetString(57364), Screen.width, Screen.height));
        }

    }


    static string LoadConfigText(object path)
    {
        // IndexOf > 0 matches only after the first character; a match at index 0 or no match takes
        // the plain load.
        if (((string)path).IndexOf(LookupTable.StringTable.GetString(57384)) > 0)
        {
            path = ((string)path).Replace(LookupTable.StringTable.GetString(57400), string.Empty);
            TextAsset tmp = Resources.Load((string)path) as TextAsset;
            return tmp.text;
        }
        else
        {
            TextAsset tmp = Resources.Load((string)path) as TextAsset;
            return tmp.text;
        }
    }

    static void OnLogoClicked()
    {
        // Without a loaded intro, an error is logged instead.
        GameIntro intro = PromotionManager.LoadVideo();
        if (intro != null)
        {
            PromotionManager.ShowAdPanel(intro);
        }
        else
        {
            Debug.LogError(LookupTable.StringTable.GetString(50180));
        }
    }
}
