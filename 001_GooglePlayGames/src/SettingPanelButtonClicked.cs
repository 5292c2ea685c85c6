/*
 * Holds the click handlers for SettingPanel. They toggle the audio, open the pickers, open links,
 * rating and sharing, and run the account flows. ChangeState rebinds the account and login buttons
 * each time LoginHelper reports an account-type change. A guest sees the bind options, and a
 * linked account sees a login toggle. BindAccount upgrades a guest directly, but asks for
 * confirmation before logging an existing account into another type.
 */
using Protocols;
using System;
using UnityEngine;
using UnityEngine.Events;
using static ShareKit;
using Object = UnityEngine.Object;

public partial class SettingPanel
{
    private void CloseButtonClicked()
    {
        UIManager.CloseUI(panelInfo, null);
    }
    /// <summary>
    /// Only an exact 0 turns the music on. Any other volume, such as 0.5, is set to 0. Only 0 and 1
    /// are written here, which fits the exact-1.0f check in PanelShow.
    /// </summary>
    private void BackgroundButtonClicked()
    {
        switch (AudioManager.BackgroundMusicVolume)
        {
            case 0:
                AudioManager.BackgroundMusicVolume = 1;
                _backgroundText.text = StringManager.GetString("Text.On");
                break;
            default:
                AudioManager.BackgroundMusicVolume = 0;
                _backgroundText.text = StringManager.GetString("Text.Off");
                break;
        }
    }
    private void EffectsButtonClicked()
    {
        switch (AudioManager.SoundEffectVolume)
        {
            case 0:
                AudioManager.SoundEffectVolume = 1;
                _effectsText.text = StringManager.GetString("Text.On");
                break;
            default:
                AudioManager.SoundEffectVolume = 0;
                _effectsText.text = StringManager.GetString("Text.Off");
                break;
        }
    }
    /// <summary>
    /// The panel is shown, then refilled, so its entries and handlers follow the current language
    /// list.
    /// </summary>
    private void ChooseLanguageButtonClicked()
    {
        _languagePanel.gameObject.SetActive(true);
        SetLanguagePanel();
    }
    private void LevelsLanguageSwitch()
    {
        _levelsLanguagePanel.gameObject.SetActive(true);
        SetLevelsLanguagePanel();
    }
    private static void OpenPrivacyPolicyWeb()
    {
        // The policy URL comes from the config of the current language, so it changes with the
        // language setting.
        Application.OpenURL(ConfigManager.GetLanguageConfig(StringManager.Language).PrivacyPolicy);
    }
    private static void PostRatingClicked()
    {
        Market.GotoReview();
    }
    private static void PostToShareClicked()
    {
        // Shares an app link with a localized message; the third argument is passed as an empty
        // string.
        Share(ShareType.AppLink, StringManager.GetString("Text.ShareWhatchat"), string.Empty);
    }

    #region 账户处理相关

    private void BindAccount(AccountType accountType)
    {
        // A guest upgrades in place through AccountUpgrade. Any other account type first gets a
        // confirm popup, and only Confirm calls Login with the target type.
        if (LoginHelper.CurrentAccountType == AccountType.Guest)
        {
            LoginHelper.AccountUpgrade(accountType, false);
        }
        else
        {
            void Confirm()
            {
                LoginHelper.Login(accountType, false);
            }
            // The confirmation format receives the current type name, then the target type name,
            // in that order.
            string text = string.Format(StringManager.GetString("Text.BindingConfirmationMessage"), LoginHelper.CurrentAccountType.ToString(), accountType.ToString());
            UIManager.ShowPopup(PopupType.ChoosePopup, text, Confirm, null, ChoosePopupType.Normal);
        }
        // SettingsBody closes right away, before the popup is answered.
        _settingsBody.gameObject.SetActive(false);
    }

    private void AccountPanelClicked()
    {
        _settingsBody.gameObject.SetActive(true);
    }

    private void LoginButtonClicked()
    {
        // When logged in, a click only clears LoginState and relabels the row. When logged out, it
        // starts Login, and OnLoginSuccess shows a hint popup when login succeeds.
        if (LoginHelper.LoginState)
        {
            LoginHelper.LoginState = false;
            _accountText.text = StringManager.GetString("Text.LoginOut");
        }
        else
        {
            LoginHelper.Login(OnLoginSuccess);
        }
    }

    private static void OnLoginSuccess()
    {
        UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("Text.LoginIn"), null, null, ChoosePopupType.Normal);
    }

    private string GetLoginStateText()
    {
        return StringManager.GetString(LoginHelper.LoginState ? "Text.LoginIn" : "Text.LoginOut");
    }

    private void ChangeState(AccountType account)
    {
        // Clearing both buttons first keeps repeated account changes from stacking handlers. The
        // click sound is then set up again.
        _accountButton.onClick.RemoveAllListeners();
        _accountButton.SetDefaultClickSound();
        _loginButton.onClick.RemoveAllListeners();
        _loginButton.SetDefaultClickSound();
        // An AccountType that matches no case leaves both buttons without handlers and the icons
        // as they were.
        switch (account)
        {
            case AccountType.Guest:
                _deviceObj.SetActive(true);
                _FacebookObj.SetActive(false);
                _AppleObj.SetActive(false);
                _GoogleObj.SetActive(false);
                _visitorObj.SetActive(true);
                _accountTypeText.gameObject.SetActive(true);
                _accountNameText.gameObject.SetActive(false);
                _loginButton.gameObject.SetActive(false);
                _accountText.gameObject.SetActive(false);
                _accountText.text = GetLoginStateText();
                _accountButton.onClick.AddListener(AccountPanelClicked);
                break;
            case AccountType.GooglePlay:
            case AccountType.GameCenter:
            case AccountType.Facebook:
                // Exactly one of the three icons is turned on, picked by comparing each against
                // the account type.
                _GoogleObj.SetActive(account == AccountType.GooglePlay);
                _AppleObj.SetActive(account == AccountType.GameCenter);
                _FacebookObj.SetActive(account == AccountType.Facebook);
                _deviceObj.SetActive(false);
                _visitorObj.SetActive(false);
                _accountTypeText.gameObject.SetActive(false);
                _loginButton.gameObject.SetActive(true);
                _accountNameText.gameObject.SetActive(true);
                _accountNameText.text = LoginHelper.CurrentAccountName;
                _accountText.gameObject.SetActive(true);
                _accountText.text = GetLoginStateText();
                _loginButton.onClick.AddListener(LoginButtonClicked);
                break;
        }
    }
    #endregion
}
