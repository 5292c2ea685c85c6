/*
 * Builds and runs the settings panel: it finds its child controls by hierarchy path, attaches
 * click handlers, and refreshes the audio, language and level-text labels each time it is shown.
 * Create must run first, because every other method reads the fields it fills. The account row is
 * driven by ChangeState, which Create subscribes to LoginHelper.OnAccountTypeChanged and also
 * calls once so the row matches the current account. The two language pickers are filled each time
 * they open. A confirmed change of language stores the new value and reloads the Startup scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Protocols;

public partial class SettingPanel : UIControllerBase
{
    /// <summary>
    /// Child references are set once in Create by path; a renamed or missing child makes Find
    /// return null and the lookup throws there.
    /// </summary>
    Transform _settingPanel;
    Button _backgroundButton;
    Button _effectsButton;
    Button _languageButton;
    Button _privacyPolicyButton;
    Button _aboutButton;
    Button _accountButton;
    Button _shareButton;
    Button _ratingButton;
    Button _closeButton;
    Button _languageSwitchButton;
    Text _accountText;
    Text _accountNameText;
    Text _accountTypeText;
    GameObject _deviceObj;
    GameObject _GoogleObj;
    GameObject _AppleObj;
    GameObject _FacebookObj;
    GameObject _visitorObj;
    Button _loginButton;
    Text _backgroundText;
    Text _effectsText;
    Text _languageText;
    Transform _languagePanel;
    Transform _languageContent;
    Button _coverButton;
    Transform _levelsLanguagePanel;
    Button _levelsCoverButton;
    Text _languageSwitchText;
    Transform _settingsBody;
    Button _bindGoogleButton;
    Button _bindAppleButton;
    Button _bindFacebookButton;
    
    public override void Create()
    {
        base.Create();
        _settingPanel = transform.Find("model/Setting");

        // SetDefaultClickSound hands back the same Button, so each lookup and its sound setup fit
        // in one assignment.
        _backgroundButton = _settingPanel.Find("Music/Background").GetComponent<Button>().SetDefaultClickSound();
        _effectsButton = _settingPanel.Find("Music/Effects").GetComponent<Button>().SetDefaultClickSound();

        _languageButton = _settingPanel.Find("Language").GetComponent<Button>().SetDefaultClickSound();
        _languageText = _languageButton.transform.Find("Value").GetComponent<Text>();

        _privacyPolicyButton = _settingPanel.Find("Setting/PrivacyPolicy").GetComponent<Button>();
        _aboutButton = _settingPanel.Find("Setting/AboutUs").GetComponent<Button>();
        _accountButton = _settingPanel.Find("Setting/Account").GetComponent<Button>();

        // Share, Rating and BackButton sit directly under the panel root, not under model/Setting.
        _shareButton = transform.Find("Share").GetComponent<Button>();
        _ratingButton = transform.Find("Rating").GetComponent<Button>();
        _closeButton = transform.Find("BackButton").GetComponent<Button>().SetDefaultClickSound();

        _backgroundText = _backgroundButton.transform.Find("Value").GetComponent<Text>();
        _effectsText = _effectsButton.transform.Find("Value").GetComponent<Text>();

        _languageSwitchButton = _settingPanel.Find("Setting/LevelsLanguage").GetComponent<Button>().SetDefaultClickSound();
        _languageSwitchText = _languageSwitchButton.transform.Find("Value").GetComponent<Text>();

        _accountText = _accountButton.transform.Find("Account").GetComponent<Text>();
        _accountNameText = _accountButton.transform.Find("Value").GetComponent<Text>();
        _accountTypeText = _accountButton.transform.Find("TypeText").GetComponent<Text>();

        _deviceObj = _accountButton.transform.Find("Type/Device").gameObject;
        _GoogleObj = _accountButton.transform.Find("Type/Google").gameObject;
        _AppleObj = _accountButton.transform.Find("Type/Apple").gameObject;
        _FacebookObj = _accountButton.transform.Find("Type/Facebook").gameObject;
        _visitorObj = _accountButton.transform.Find("Type/Visitor").gameObject;

        _loginButton = _accountButton.transform.Find("LoginButton").GetComponent<Button>();

        _languagePanel = transform.Find("LanguagePanel");
        _languageContent = _languagePanel.Find("Scroll View/Viewport/Content");
        _coverButton = _languagePanel.GetComponent<Button>().SetDefaultClickSound();

        _levelsLanguagePanel = transform.Find("LevelsLanguage");
        _levelsCoverButton = _levelsLanguagePanel.GetComponent<Button>().SetDefaultClickSound();

        // When UIManager.IsBangScreen is set, the parent of the close button is resized through
        // Utility.SetAutoAreaSize.
        if (UIManager.IsBangScreen)
        {
            Transform parent = _closeButton.transform.parent;
            Utility.SetAutoAreaSize(parent, -240);
        }

        _settingsBody = transform.Find("SettingsBody");
        _bindGoogleButton = _settingsBody.Find("Binding/Google").GetComponent<Button>();
        _bindAppleButton = _settingsBody.Find("Binding/Apple").GetComponent<Button>();
        _bindFacebookButton = _settingsBody.Find("Binding/Facebook").GetComponent<Button>();

        // Both bind buttons start hidden and at most one is shown: Google on Android, Apple on
        // iPhone, neither elsewhere. The Facebook bind button is not touched and keeps its state
        // from the hierarchy.
        _bindGoogleButton.gameObject.SetActive(false);
        _bindAppleButton.gameObject.SetActive(false);
        if (Application.platform == RuntimePlatform.Android)
        {
            _bindGoogleButton.gameObject.SetActive(true);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _bindAppleButton.gameObject.SetActive(true);
        }

        // Listeners are attached only here. Calling AddListenerOrCallback a second time would make
        // each button run its handler twice.
        AddListenerOrCallback();
        // Subscribing handles later changes, and the direct call syncs the row now, before the
        // first Show.
        LoginHelper.OnAccountTypeChanged.AddListener(ChangeState);
        ChangeState(LoginHelper.CurrentAccountType);
    }

    /// <summary>
    /// Wires the handlers that never change. The account and login buttons are left out because
    /// ChangeState rebinds them for each account type.
    /// </summary>
    private void AddListenerOrCallback()
    {
        _closeButton.onClick.AddListener(CloseButtonClicked);
        _backgroundButton.onClick.AddListener(BackgroundButtonClicked);
        _effectsButton.onClick.AddListener(EffectsButtonClicked);
        _languageButton.onClick.AddListener(ChooseLanguageButtonClicked);
        // The cover is LanguagePanel's own Button, so a click outside an entry closes the picker
        // without choosing.
        _coverButton.onClick.AddListener(delegate () { _languagePanel.gameObject.SetActive(false); });
        _privacyPolicyButton.onClick.AddListener(OpenPrivacyPolicyWeb);
        _ratingButton.onClick.AddListener(PostRatingClicked);
        _shareButton.onClick.AddListener(PostToShareClicked);
        _bindGoogleButton.onClick.AddListener(() =>
        {
            BindAccount(AccountType.GooglePlay);
        });
        _bindAppleButton.onClick.AddListener(() =>
        {
            BindAccount(AccountType.GameCenter);
        });
        _bindFacebookButton.onClick.AddListener(() =>
        {
            BindAccount(AccountType.Facebook);
        });
        // Same pattern for SettingsBody: its own Button closes the bind options.
        _settingsBody.GetComponent<Button>().SetDefaultClickSound().onClick.AddListener(delegate () { _settingsBody.gameObject.SetActive(false); });
        _languageSwitchButton.onClick.AddListener(LevelsLanguageSwitch);
        _levelsCoverButton.onClick.AddListener(delegate () { _levelsLanguagePanel.gameObject.SetActive(false); });
    }
    public override void Show()
    {
        base.Show();
        PanelShow();
    }

    /// <summary>
    /// Reads the stored settings again on every Show, so the labels follow changes made while the
    /// panel was closed.
    /// </summary>
    private void PanelShow()
    {
        // Off is written first and replaced only when the volume is exactly 1.0f, so a volume such
        // as 0.5 shows Off.
        _backgroundText.text = StringManager.GetString("Text.Off");

        if (AudioManager.BackgroundMusicVolume == 1.0f)
        {
            _backgroundText.text = StringManager.GetString("Text.On");
        }

        _effectsText.text = StringManager.GetString("Text.Off");

        if (AudioManager.SoundEffectVolume == 1.0f)
        {
            _effectsText.text = StringManager.GetString("Text.On");
        }

        _languageText.text = ConfigManager.GetLanguageConfig(StringManager.Language).Name;

        // 0 shows Simplified, and any other value, not just 1, shows Traditional.
        switch (MissionManager.LevelsLanguage)
        {
            case 0:
                _languageSwitchText.text = StringManager.GetString("Text.Simplified");
                break;
            default:
                _languageSwitchText.text = StringManager.GetString("Text.Traditional");
                break;
        }
    }

    /// <summary>
    /// Fills one prebuilt child per language id. With 3 ids it uses Language0, Language1 and
    /// Language2, so the content needs at least as many children as there are ids.
    /// </summary>
    private void SetLanguagePanel()
    {
        string[] ids = ConfigManager.GetLanguageIds();
        for (int i = 0; i < ids.Length; i++)
        {
            // languageConfig is declared inside the loop body, so each click closure captures its
            // own config.
            LanguageConfig languageConfig = ConfigManager.GetLanguageConfig(ids[i]);
            GameObject _languageObj = _languageContent.Find("Language" + i).gameObject;
            _languageObj.transform.Find("Text").GetComponent<Text>().text = languageConfig.Name;
            _languageObj.gameObject.SetActive(true);
            var _languageButton = _languageObj.GetComponent<Button>();
            // This runs on every open, so earlier handlers are removed first to keep one handler
            // per entry.
            _languageButton.onClick.RemoveAllListeners();
            _languageButton.onClick.AddListener(() => 
            {
                _languagePanel.gameObject.SetActive(false);
                // Picking the language already in use only closes the picker.
                if (StringManager.Language == languageConfig.ID)
                {
                    return;
                }
                UIManager.ShowPopup(PopupType.ChoosePopup, StringManager.GetString("Text.PromptChangeTheLanguage"), () =>
                {
                    // Runs only on confirm: stores the new language through Market.Language,
                    // updates the label, then reloads Startup.
                    Market.Language = languageConfig.ID;
                    _languageText.text = languageConfig.Name;
                    _languagePanel.gameObject.SetActive(false);
                    SceneManager.LoadScene("Startup");
                }, null, ChoosePopupType.Normal);
            });
        }
    }

    private void SetLevelsLanguagePanel()
    {
        // There are two fixed entries, Level0 and Level1, matching the 0-or-other mapping in
        // PanelShow.
        for (int i = 0; i < 2; i++)
        {
            // A C# for loop shares one variable across iterations. Without this copy, both
            // closures would read i as 2 after the loop.
            int index = i;
            GameObject _languageObj = _levelsLanguagePanel.Find($"Level{index}").gameObject;
            Button _languageButton = _languageObj.GetComponent<Button>();
            _languageButton.onClick.RemoveAllListeners();
            _languageButton.onClick.AddListener(() => 
            {
                // Runs only from the popup's confirm callback and applies the captured index.
                void ApplyLevelsLanguage()
                {
                    string langMsg = "";
                    switch (index)
                    {
                        case 0:
                            langMsg = StringManager.GetString("Text.Simplified");
                            break;
                        default:
                            langMsg = StringManager.GetString("Text.Traditional");
                            break;
                    }
                    _languageSwitchText.text = langMsg;
                    MissionManager.LevelsLanguage = index;
                    _levelsLanguagePanel.gameObject.SetActive(false);
                    SceneManager.LoadScene("Startup");
                }
                // The panel closes on every pick. A confirm popup appears only when the index
                // differs from MissionManager.LevelsLanguage.
                _levelsLanguagePanel.gameObject.SetActive(false);
                if (index != MissionManager.LevelsLanguage)
                {
                    UIManager.ShowPopup(PopupType.ChoosePopup, StringManager.GetString("Text.LevelTranslationTip"), ApplyLevelsLanguage, null, ChoosePopupType.Normal);
                }
            });
        }
    }
}
