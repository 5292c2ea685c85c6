/*
 * Logs the player in to the game server and upgrades a guest account to a Google Play, Game Center
 * or Facebook account, keeping the chosen account in PlayerPrefs. A login first sends a pre-login
 * request with version and device data. On success it builds, on a Loom worker, a login request
 * whose digest mixes a bcrypt hash of the password with the server's salt and timestamp. The
 * reply's session token and player id are then stored and OnLoginEvent fires. Platform sign-ins
 * authenticate first and feed the platform user id into that same login path. Static
 * m_FacebookLoginAction carries the pending step across the Facebook SDK callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using Protocols;
using Facebook.Unity;
using Facebook.MiniJSON;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using BCrypt.Net;
using Google.Protobuf;

public static class LoginHelper
{
    /// <summary>
    /// Raised with the server's error code when pre-login fails and after every login reply,
    /// including NoError on success.
    /// </summary>
    public class LoginEvent : UnityEvent<Error>
    {
    }

    /// <summary>
    /// Raised whenever CurrentAccountType is assigned, and by RefreshData once the Facebook profile
    /// name is fetched.
    /// </summary>
    public class onAccountTypeChanged : UnityEvent<AccountType>
    {
    }

    /// <summary>
    /// Set true after a successful login reply and never reset in this class, so AutoLogin stops
    /// retrying once any login has succeeded.
    /// </summary>
    private static bool loggedIn = false;

    public static LoginEvent OnLoginEvent = new LoginEvent();

    public static onAccountTypeChanged OnAccountTypeChanged = new onAccountTypeChanged();

    /// <summary>
    /// Stored under "login_account_type" and defaults to Guest when nothing is saved. The setter
    /// writes first and then fires OnAccountTypeChanged, even when the value is unchanged.
    /// </summary>
    public static AccountType CurrentAccountType
    {
        get
        {
            return (AccountType)PlayerPrefs.GetInt("login_account_type", (int)AccountType.Guest);
        }
        set
        {
            PlayerPrefs.SetInt("login_account_type", (int)value);
            OnAccountTypeChanged.Invoke(value);
        }
    }

    /// <summary>
    /// Account id from the last successful login, or empty when none is stored; Login() then sends
    /// an empty account. For guest and test accounts it holds the guest id the server returned.
    /// </summary>
    public static string CurrentAccount
    {
        get
        {
            return PlayerPrefs.GetString("login_account", string.Empty);
        }
        set
        {
            PlayerPrefs.SetString("login_account", value);
        }
    }

    /// <summary>
    /// Display name for platform accounts, filled from Social.localUser.userName or from the
    /// Facebook profile name.
    /// </summary>
    public static string CurrentAccountName
    {
        get
        {
            return PlayerPrefs.GetString("login_account_name", string.Empty);
        }
        set
        {
            PlayerPrefs.SetString("login_account_name", value);
        }
    }

    /// <summary>
    /// Stored as 1 or 0 under "login_state". It becomes true after a login whose pre-login reply
    /// reported a non-guest type, and after an upgrade.
    /// </summary>
    public static bool LoginState
    {
        get
        {
            return PlayerPrefs.GetInt("login_state", 0) == 1 ? true : false;
        }
        set
        {
            PlayerPrefs.SetInt("login_state", value ? 1 : 0);
        }
    }

    /// <summary>
    /// m_Id and m_Token mirror the last successful login reply and are also pushed into
    /// PlayerManager.PlayerId and Network.SessionToken.
    /// </summary>
    private static long m_Id = 0;
    private static string m_Token = string.Empty;

    private static Action m_LoginAction;
    /// <summary>
    /// The step to run once Facebook login succeeds. The Facebook branches of Login and
    /// AccountUpgrade set it, and OnFacebookLoginResult runs it and clears it.
    /// </summary>
    private static Action m_FacebookLoginAction;
    /// <summary>
    /// Starts AutoLogin on Manager's coroutine runner; for example, Init(2, 30) logs in after 2
    /// seconds and then checks every 30 seconds.
    /// </summary>
    public static void Init(float startDelay, float autoLoginInterval)
    {
        Manager.StartCoroutine(AutoLogin(startDelay, autoLoginInterval));
    }

    /// <summary>
    /// The first attempt runs whatever the reachability. Later attempts run only while not logged
    /// in and with a reachable network. The loop has no exit, so it lasts as long as its runner.
    /// </summary>
    public static IEnumerator AutoLogin(float startDelay, float interval)
    {
        yield return new WaitForSeconds(startDelay);

        Login();

        while (true)
        {
            yield return new WaitForSeconds(interval);

            if (!LoginHelper.loggedIn && Application.internetReachability != NetworkReachability.NotReachable)
            {
                Login();
            }
        }
    }

    /// <summary>
    /// Logs in again with the stored account and type and an empty password.
    /// </summary>
    public static void Login(Action action = null)
    {
        Login(CurrentAccount, string.Empty, CurrentAccountType, action);
    }

    /// <summary>
    /// Switches to a platform account. With asyncInfo false it first requests player info and
    /// re-enters with asyncInfo true once that arrives. Each platform branch shows the lock panel
    /// while authenticating and ends in the string overload of Login, with OnAccountSwitched as its
    /// callback.
    /// </summary>
    public static void Login(AccountType accountType, bool asyncInfo = false)
    {
        if (!asyncInfo)
        {
            PlayerManager.ReqPlayerInfo(() => Login(accountType, true));
            return;
        }

        // This flag and the overrideByServer value saved below are set before any authentication,
        // so they stay set even when authentication later fails.
        PlayerManager.ForceNewPlayerInfo = true;

        Action action = OnAccountSwitched;

        PlayerInfo tempPlayerInfo = PlayerManager.GetPlayerInfo();
        tempPlayerInfo.overrideByServer = true;
        PlayerManager.SavePlayerInfo(tempPlayerInfo);

        switch (accountType)
        {
            // Guest sends no login request from here.
            case AccountType.Guest:
                break;
            case AccountType.GooglePlay:
                UIManager.ShowUI(UIInfo.UILockPanel);
                // Activate makes Google Play Games the Social platform before Social.localUser is
                // read.
                GooglePlayGames.PlayGamesPlatform.Activate();
                if (!Social.localUser.authenticated)
                {
                    // On failure the lock panel closes and a hint popup shows; no login is
                    // attempted.
                    Social.localUser.Authenticate((success) =>
                    {
                        if (!success)
                        {
                            UIManager.CloseUI(UIInfo.UILockPanel);
                            UIManager.ShowPopup(PopupType.HintPopup, string.Format(StringManager.GetString("id_hint_text_15"), StringManager.GetString("id_hint_text_16")), null);
                            UnityEngine.Debug.Log("Authenticate failed");

                            return;
                        }
                        UIManager.CloseUI(UIInfo.UILockPanel);
                        UnityEngine.Debug.Log("授权成功 " + Social.localUser.id);

                        Login(Social.localUser.id, string.Empty, AccountType.GooglePlay, action);
                    });
                }
                else
                {
                    UIManager.CloseUI(UIInfo.UILockPanel);
                    Login(Social.localUser.id, string.Empty, AccountType.GooglePlay, action);
                }
                break;
            case AccountType.Facebook:
                // Assigned before SDK init or login so OnFacebookLoginResult has it to run. The
                // user id is read from the access token only when it runs.
                m_FacebookLoginAction = () =>
                {
                    Login(AccessToken.CurrentAccessToken.UserId, string.Empty, AccountType.Facebook, action);
                };

                // An uninitialized SDK is initialized first, and OnFacebookInitForLogin then
                // continues to LogInWithFacebook.
                if (!FB.IsInitialized)
                {
                    UIManager.ShowUI(UIInfo.UILockPanel);
                    FB.Init(OnFacebookInitForLogin, null);
                }
                else
                {
                    UIManager.ShowUI(UIInfo.UILockPanel);

                    LogInWithFacebook();
                }
                break;
            // Unlike the Google Play branch there is no Activate call, so whichever Social
            // platform is active handles authentication.
            case AccountType.GameCenter:
                UIManager.ShowUI(UIInfo.UILockPanel);
                if (Social.localUser.authenticated)
                {
                    UIManager.CloseUI(UIInfo.UILockPanel);
                    Login(Social.localUser.id, string.Empty, AccountType.GameCenter, action);
                }
                else
                {
                    Social.localUser.Authenticate((success) =>
                    {
                        if (!success)
                        {
                            UIManager.CloseUI(UIInfo.UILockPanel);
                            UIManager.ShowPopup(PopupType.HintPopup, string.Format(StringManager.GetString("id_hint_text_15"), StringManager.GetString("id_hint_text_17")), null);
                            UnityEngine.Debug.Log("Authenticate failed");

                            return;
                        }
                        UIManager.CloseUI(UIInfo.UILockPanel);
                        UnityEngine.Debug.Log("授权成功 " + Social.localUser.id);

                        Login(Social.localUser.id, string.Empty, AccountType.GameCenter, action);
                    });
                }
                break;
        }
    }

    /// <summary>
    /// Two-step server login. Pre-login sends the client version, account, type, platform, OS and
    /// device model. Any error is passed to OnLoginEvent and stops the flow. Otherwise the location
    /// code is stored and the login request is built and sent.
    /// </summary>
    public static void Login(string account, string password, AccountType accountType, Action action = null)
    {
        ReqPreLogin req_pre_login = new ReqPreLogin();

        req_pre_login.gameVersion = GetClientVersion();
        req_pre_login.account = account;
        req_pre_login.accountType = accountType;
        req_pre_login.platform = Application.platform.ToString();
        req_pre_login.systemVersion = SystemInfo.operatingSystem;
        req_pre_login.deviceModel = SystemInfo.deviceModel;

        UnityEngine.Debug.Log("平台:" + req_pre_login.platform + "，设备:" + SystemInfo.deviceModel + "，系统:" + req_pre_login.systemVersion);

        UnityEngine.Debug.Log("账户信息 " + req_pre_login.account + "--" + req_pre_login.accountType);

        Network.RequestAndReceive<ReqPreLogin, AckPreLogin>(
            req_pre_login,
            (ackPreLogin) =>
            {
                // WrongLoginInfo only adds a log line; it is reported like every other error.
                if (ackPreLogin.errorCode != Error.NoError)
                {
                    if (ackPreLogin.errorCode == Error.WrongLoginInfo)
                    {
                        UnityEngine.Debug.Log("账户类型不匹配，无名氏转换账号中...");
                    }
                    OnLoginEvent.Invoke(ackPreLogin.errorCode);
                    return;
                }

                PlayerManager.LocationCode = ackPreLogin.locationCode;

                // Runs off the calling thread because GetLoginDigest performs two bcrypt hashes,
                // which are slow by design.
                Loom.RunAsync(() =>
                {
                    ReqLogin reqLogin = new ReqLogin();

                    // For guest and test accounts the server-issued guestId replaces the captured
                    // account variable. That guest id is also what gets saved into CurrentAccount
                    // on success.
                    if (ackPreLogin.accountType == AccountType.Guest || ackPreLogin.accountType == AccountType.Test)
                    {
                        account = ackPreLogin.guestId;

                        UnityEngine.Debug.Log("login info " + " guest_id " + ackPreLogin.guestId);
                    }

                    reqLogin.account = account;

                    // Every caller in this class passes an empty password; the digest is still
                    // salted and bound to the reply's timestamp.
                    reqLogin.digest = GetLoginDigest(password, ackPreLogin.timestamp, ackPreLogin.salt);

                    UnityEngine.Debug.Log("login info " + " id " + reqLogin.account);

                    Network.RequestAndReceive<ReqLogin, AckLogin>(
                        reqLogin,
                        (ackLogin) =>
                        {
                            UnityEngine.Debug.Log("Network Login error " + ackLogin.errorCode);

                            if (ackLogin.errorCode == Error.NoError)
                            {
                                UnityEngine.Debug.Log("Network login success");

                                GameAnalytics.Login(ackLogin.id);

                                loggedIn = true;

                                m_Id = ackLogin.id;

                                m_Token = ackLogin.token;

                                Network.SessionToken = m_Token;
                                PlayerManager.PlayerId = m_Id;

                                // LoginState follows the type the server reported in pre-login,
                                // while CurrentAccountType below stores the requested type. A Test
                                // account counts as non-guest here.
                                if (ackPreLogin.accountType == AccountType.Guest)
                                {
                                    LoginState = false;
                                }
                                else
                                {
                                    LoginState = true;

                                    // The name is refreshed only for platform accounts that are
                                    // still authenticated; Facebook names come from RefreshData.
                                    if ((accountType == AccountType.GooglePlay || accountType == AccountType.GameCenter) && Social.localUser.authenticated)
                                    {
                                        CurrentAccountName = Social.localUser.userName;
                                    }
                                }

                                CurrentAccount = account;

                                // This setter fires OnAccountTypeChanged before the action
                                // callback and before OnLoginEvent.
                                CurrentAccountType = accountType;

                                m_LoginAction = action;

                                if (m_LoginAction != null)
                                    m_LoginAction.Invoke();
                            }

                            // Runs for every reply, so listeners get NoError on success or the
                            // error code otherwise; the action runs only on success.
                            OnLoginEvent.Invoke(ackLogin.errorCode);
                        }, false);
                });
            }, false);
    }

    /// <summary>
    /// Callback given to FB.Init. If init failed it closes the lock panel and stops without a
    /// popup.
    /// </summary>
    private static void OnFacebookInitForLogin()
    {
        if (!FB.IsInitialized)
        {
            UIManager.CloseUI(UIInfo.UILockPanel);
            UnityEngine.Debug.Log("Failed to Initialize the Facebook SDK");
            return;
        }

        LogInWithFacebook();
    }

    /// <summary>
    /// Both the login and the upgrade flows use this; the result goes to OnFacebookLoginResult.
    /// </summary>
    private static void LogInWithFacebook()
    {
        FB.ActivateApp();

        List<string> permissions = new List<string>();
        permissions.Add("public_profile");
        permissions.Add("permission_placeholder");

        FB.LogInWithReadPermissions(permissions, OnFacebookLoginResult);
    }

    /// <summary>
    /// On success it starts RefreshData to fetch the profile name, which also closes the lock
    /// panel, and then runs and clears the pending step. On failure it closes the panel and shows a
    /// popup, leaving the pending step in place.
    /// </summary>
    private static void OnFacebookLoginResult(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            var token = AccessToken.CurrentAccessToken;

            UnityEngine.Debug.Log(token.UserId);

            Manager.StartCoroutine(RefreshData());

            // Runs at once rather than after RefreshData finishes, so the server request and the
            // profile fetch proceed side by side.
            m_FacebookLoginAction.Invoke();
            m_FacebookLoginAction = null;
        }
        else
        {
            UIManager.CloseUI(UIInfo.UILockPanel);

            UnityEngine.Debug.Log("Facebook login failed " + result.RawResult);

            UIManager.ShowPopup(PopupType.HintPopup, string.Format(StringManager.GetString("id_hint_text_15"), StringManager.GetString("id_hint_text_18")), null);
        }
    }

    /// <summary>
    /// The version reported to the server is Application.version.
    /// </summary>
    public static string GetClientVersion()
    {
        return Application.version;
    }

    /// <summary>
    /// Callback after a switched-account login: shows a hint and clears LevelManager.CurrentLevel.
    /// </summary>
    private static void OnAccountSwitched()
    {
        UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("id_hint_text_2"), null);
        LevelManager.CurrentLevel = string.Empty;
    }

    /// <summary>
    /// Binds a platform account to the current account. It uses the same two-pass re-entry through
    /// ReqPlayerInfo as Login(AccountType), then stops with a popup when offline. Each branch
    /// authenticates and calls RequestAccountUpgrade with the platform user id and CurrentAccount
    /// as the guest id; other account types do nothing.
    /// </summary>
    public static void AccountUpgrade(AccountType accountType, bool asyncInfo = false)
    {
        if (!asyncInfo)
        {
            PlayerManager.ReqPlayerInfo(() => AccountUpgrade(accountType, true));
            return;
        }

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("id_hint_text_19"), null);
            return;
        }

        switch (accountType)
        {
            case AccountType.GooglePlay:
                UIManager.ShowUI(UIInfo.UILockPanel);
                GooglePlayGames.PlayGamesPlatform.Activate();
                if (!Social.localUser.authenticated)
                {
                    Social.localUser.Authenticate((success) =>
                    {
                        if (!success)
                        {
                            UIManager.CloseUI(UIInfo.UILockPanel);
                            UIManager.ShowPopup(PopupType.HintPopup, string.Format(StringManager.GetString("id_hint_text_15"), StringManager.GetString("id_hint_text_16")), null);
                            UnityEngine.Debug.Log("Authenticate failed");

                            return;
                        }
                        UIManager.CloseUI(UIInfo.UILockPanel);
                        UnityEngine.Debug.Log("授权成功 " + Social.localUser.id);

                        RequestAccountUpgrade(Social.localUser.id, string.Empty, AccountType.GooglePlay, CurrentAccount);
                    });
                }
                else
                {
                    RequestAccountUpgrade(Social.localUser.id, string.Empty, AccountType.GooglePlay, CurrentAccount);
                    UIManager.CloseUI(UIInfo.UILockPanel);
                }
                break;

            // Game Center always calls Authenticate, even when already authenticated, and closes
            // the lock panel whatever the outcome.
            case AccountType.GameCenter:
                UIManager.ShowUI(UIInfo.UILockPanel);
                Social.localUser.Authenticate((success) =>
                {
                    UIManager.CloseUI(UIInfo.UILockPanel);
                    if (!success)
                    {
                        UIManager.ShowPopup(PopupType.HintPopup, string.Format(StringManager.GetString("id_hint_text_15"), StringManager.GetString("id_hint_text_17")), null);
                        return;
                    }
                    RequestAccountUpgrade(Social.localUser.id, string.Empty, AccountType.GameCenter, CurrentAccount);
                });
                break;

            case AccountType.Facebook:
                if (!FB.IsInitialized)
                {
                    UIManager.ShowUI(UIInfo.UILockPanel);
                    FB.Init(OnFacebookInitForUpgrade, null);
                }
                else
                {
                    UIManager.ShowUI(UIInfo.UILockPanel);

                    LogInWithFacebook();
                }

                // The pending step sends the Facebook user id, with the current account as guest
                // id.
                m_FacebookLoginAction = () =>
                {
                    RequestAccountUpgrade(AccessToken.CurrentAccessToken.UserId, string.Empty, AccountType.Facebook, CurrentAccount);
                };
                break;
        }
    }

    /// <summary>
    /// Two-request upgrade. The pre-upgrade sends the platform id, type, player id and session
    /// token. NoError leads to the upgrade request, salted from the reply. AccountExist at either
    /// step opens a choice popup whose confirm action is switchToRegisteredAccount. InvalidSession
    /// logs in again and then retries; other codes end silently.
    /// </summary>
    private static void RequestAccountUpgrade(string accountID, string password, AccountType accountType, string guestID)
    {
        ReqPreAccountUpgrade pre_account_upgrade = new ReqPreAccountUpgrade();

        pre_account_upgrade.account_id = accountID;
        pre_account_upgrade.accountType = accountType;
        pre_account_upgrade.playerId = PlayerManager.PlayerId;
        pre_account_upgrade.sessionToken = Network.SessionToken;
        UnityEngine.Debug.Log("账户ag " + pre_account_upgrade.account_id);

        // Popup callback that marks the local player info as server-overridden and logs into the
        // already registered platform account, ending in OnAccountSwitched.
        Action switchToRegisteredAccount = () =>
        {
            PlayerInfo tempPlayerInfo = PlayerManager.GetPlayerInfo();
            tempPlayerInfo.overrideByServer = true;
            PlayerManager.SavePlayerInfo(tempPlayerInfo);
            LoginHelper.Login(accountID, string.Empty, accountType, OnAccountSwitched);
        };

        Network.RequestAndReceive<ReqPreAccountUpgrade, AckPreAccountUpgrade>(
            pre_account_upgrade,
            (ack) => {

                UnityEngine.Debug.Log("error_code " + ack.error_code);

                switch (ack.error_code)
                {
                    case Error.NoError:
                        {
                            ReqAccountUpgrade account_upgrade = new ReqAccountUpgrade();

                            account_upgrade.account_id = accountID;
                            // Hashes the password with the salt from the pre-upgrade reply; an
                            // empty password still yields a hash string.
                            account_upgrade.account_digest = BCrypt.Net.BCrypt.HashPassword(password, ack.salt);

                            account_upgrade.accountType = accountType;
                            account_upgrade.guest_id = guestID;
                            account_upgrade.playerId = PlayerManager.PlayerId;
                            account_upgrade.sessionToken = Network.SessionToken;
                            UnityEngine.Debug.Log("账户转换2 " +
                                "  " + account_upgrade.account_id +
                                "  " + account_upgrade.accountType +
                                "  " + account_upgrade.guest_id
                            );

                            Network.RequestAndReceive<ReqAccountUpgrade, AckAccountUpgrade>(
                            account_upgrade,
                            (ackAccountUpgrade) => {

                                UnityEngine.Debug.Log("account upgrade error_code " + ackAccountUpgrade.error_code);

                                switch (ackAccountUpgrade.error_code)
                                {
                                    case Error.NoError:
                                        {
                                            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("id_upgrade_52"), null);

                                            // Google Play and Game Center copy the platform user
                                            // name; a Facebook name comes from RefreshData.
                                            if (accountType == AccountType.GooglePlay)
                                            {
                                                CurrentAccountName = Social.localUser.userName;
                                            }

                                            if (accountType == AccountType.GameCenter)
                                            {
                                                CurrentAccountName = Social.localUser.userName;
                                            }

                                            // Marks the session as a non-guest login and saves the
                                            // platform account and type, so later automatic logins
                                            // use them.
                                            LoginState = true;

                                            LoginHelper.CurrentAccount = accountID;

                                            CurrentAccountType = accountType;
                                        }
                                        break;
                                    case Error.AccountExist:
                                        {
                                            UIManager.ShowPopup(PopupType.ChoosePopup, string.Format(StringManager.GetString("id_hint_text_14"), accountType.ToString()), switchToRegisteredAccount);
                                        }
                                        break;
                                }
                            },
                            true
                            );
                        }
                        break;
                    case Error.AccountExist:
                        {
                            UIManager.ShowPopup(PopupType.ChoosePopup, string.Format(StringManager.GetString("id_hint_text_14"), accountType.ToString()), switchToRegisteredAccount);
                        }
                        break;
                    case Error.InvalidSession:
                        {
                            // Logs in again with the stored account and retries with the same
                            // arguments. The retry is the login callback, so it runs only after a
                            // successful login.
                            LoginHelper.Login(() =>
                            {
                                LoginHelper.RequestAccountUpgrade(accountID, password, accountType, guestID);
                            });
                        }
                        break;
                }
            },
            false
        );
    }

    /// <summary>
    /// Digest = bcrypt(bcrypt(password, salt) + timestamp). For timestamp 12345 the text "12345" is
    /// appended to the inner hash string. The outer HashPassword call makes its own random salt, so
    /// the digest differs on each call.
    /// </summary>
    private static string GetLoginDigest(string password, long timestamp, string salt)
    {
        string passwordHash = BCrypt.Net.BCrypt.HashPassword(password, salt);

        return BCrypt.Net.BCrypt.HashPassword(passwordHash + timestamp);
    }

    #region Delegate
    /// <summary>
    /// Same steps as OnFacebookInitForLogin. Which flow continues afterwards depends on the value
    /// held in m_FacebookLoginAction.
    /// </summary>
    private static void OnFacebookInitForUpgrade()
    {
        if (!FB.IsInitialized)
        {
            UIManager.CloseUI(UIInfo.UILockPanel);
            UnityEngine.Debug.Log("Failed to Initialize the Facebook SDK");
            return;
        }

        LogInWithFacebook();
    }
    #endregion

    /// <summary>
    /// Fetches the Facebook profile with a 10-second timeout. When offline it only closes the lock
    /// panel. An HTTP or network error or an empty body shows a popup. Otherwise it stores the name
    /// and fires OnAccountTypeChanged(Facebook) without changing the stored type.
    /// </summary>
    private static IEnumerator RefreshData()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UIManager.CloseUI(UIInfo.UILockPanel);
            yield break;
        }

        string url;

        url = "https://graph.facebook.com/v2.8/" + AccessToken.CurrentAccessToken.UserId;
        url += "?fields=id,name,email,first_name,last_name,picture,gender,location,link";
        url += "&access_token=" + AccessToken.CurrentAccessToken.TokenString;

        UnityWebRequest unityWebRequest = UnityWebRequest.Get(url);
        unityWebRequest.timeout = 10;

        yield return unityWebRequest.SendWebRequest();

        if (unityWebRequest.isHttpError
            || unityWebRequest.isNetworkError
            || unityWebRequest.downloadHandler.data == null
            || unityWebRequest.downloadHandler.data.Length == 0)
        {
            UIManager.CloseUI(UIInfo.UILockPanel);
            UIManager.ShowPopup(PopupType.HintPopup, string.Format(StringManager.GetString("id_hint_text_15"), StringManager.GetString("id_hint_text_18")), null);
            yield break;
        }

        // Empty data was already rejected above, so this fallback applies only when the bytes
        // decode to empty text.
        if (string.IsNullOrEmpty(unityWebRequest.downloadHandler.text))
        {
            CurrentAccountName = "Facebook User";
        }
        else
        {
            // The body is parsed with MiniJSON, and its "name" field becomes the display name.
            var dict = (Json.Deserialize(unityWebRequest.downloadHandler.text) as Dictionary<string, object>);

            CurrentAccountName = dict["name"] as string;
        }

        OnAccountTypeChanged.Invoke(AccountType.Facebook);

        UIManager.CloseUI(UIInfo.UILockPanel);
    }
}
