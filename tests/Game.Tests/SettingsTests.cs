using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Settings and the account (SettingPanel, LoginHelper) as a new user uses them.
    [Collection("Player")]
    public class SettingsTests
    {
        const string OpenSettings = "click Canvas/MainPanel/Back/ButtonGameModes/BtnNormal";
        const string Panel = "Canvas/SettingPanel/";
        const string Music = Panel + "model/Setting/Music/Background";
        const string Effects = Panel + "model/Setting/Music/Effects";
        const string Language = Panel + "model/Setting/Language";
        const string LanguageItem = Panel + "LanguagePanel/Scroll View/Viewport/Content/Language";
        const string Account = Panel + "model/Setting/Setting/Account";
        const string BindGoogle = Panel + "SettingsBody/Binding/Google";
        const string Ok = "click Canvas/ChoosePopup/BG/ButtonOK";

        // Short steps with a look after each, so a half-second hint is seen whenever it comes.
        static IEnumerable<string> Watch(int steps)
        {
            // Each step is a quarter-second wait plus a look, so Watch(16) adds 32 commands
            // covering 4 seconds.
            return Enumerable.Range(0, steps).SelectMany(i => new[] { "wait 0.25", "show" });
        }

        /// <summary>
        /// PlayerPrefs.txt holds one "key\ttype\tvalue" entry per line, which is the form the
        /// assertions match.
        /// </summary>
        static string Prefs(string folder)
        {
            return File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt"));
        }

        [Fact]
        public void VolumeAndLanguageSurviveARestartAndAGuestBindsGoogleAtTheServer()
        {
            using (var s = new PlayerSession())
            {
                // This first run turns music and effects off, picks language item 1 and confirms
                // the popup. The second run then checks that all three survived the restart.
                s.Play(null, null, "wait 12", OpenSettings, "wait 1", "click " + Music, "click " + Effects,
                    "click " + Language, "click " + LanguageItem + "1", "wait 1", Ok, "wait 12");

                // With a null folder this run reuses the first run's prefs, so it starts as the
                // same guest that now binds GooglePlay.
                var after = s.Play(null, null, new[] { "wait 12", OpenSettings, "wait 1", "show", "click " + Account, "click " + BindGoogle }
                    .Concat(Watch(16)).ToArray());
                Assert.Contains(Music + "/Value \"关\"", after);
                Assert.Contains(Effects + "/Value \"关\"", after);
                Assert.Contains(Language + "/Value \"中文\"", after);
                Assert.Contains("Canvas/MainPanel/BtnModes/Mission/Text \"关卡 1-1\"", after);
                Assert.Contains("[GameServer] ReqPreAccountUpgrade -> NoError", s.ServerLog.ToString());
                Assert.Contains("[GameServer] ReqAccountUpgrade -> NoError", s.ServerLog.ToString());
                Assert.Contains("GoldTips(Clone)/Text \"账号绑定成功。\"", after);
                Assert.Contains(Account + "/Account \"已登录\"", after);
                Assert.Contains(Account + "/Value \"LocalUser\"", after);
                Assert.Contains("login_account\tstring\tlocal-user-1", Prefs(s.Persistent));
            }
        }

        [Fact]
        public void VolumeButtonsToggleTheCurrentLanguageOnlyClosesTheListAndAppleBindsOnIos()
        {
            using (var s = new PlayerSession())
            {
                var output = s.Play(null, null, "wait 12", OpenSettings, "wait 1", "show", "click " + Music, "click " + Effects, "show",
                    "click " + Music, "show", "click " + Language, "click " + LanguageItem + "0", "wait 1", "show");
                // Skip(1) drops the output before the first look, so shows[i] is the output of the
                // (i+1)th "show".
                var shows = output.Split("> show").Skip(1).ToArray();
                Assert.Contains(Music + "/Value \"On\"", shows[0]);
                Assert.Contains(Effects + "/Value \"On\"", shows[0]);
                Assert.Contains(Music + "/Value \"Off\"", shows[1]);
                Assert.Contains(Effects + "/Value \"Off\"", shows[1]);
                Assert.Contains(Music + "/Value \"On\"", shows[2]);
                Assert.Contains(Effects + "/Value \"Off\"", shows[2]);
                // Item 0 is the language already in use, so choosing it only closes the list: no
                // confirm popup appears and no language key is saved.
                Assert.DoesNotContain("ChoosePopup", shows[3]);
                Assert.DoesNotContain("LanguagePanel", shows[3]);
                var prefs = Prefs(s.Persistent);
                // The leading newline anchors the key to the start of a line, so a longer key
                // ending in "language" cannot match.
                Assert.DoesNotContain("\nlanguage\t", prefs);
                Assert.Contains("login_state\tint\t0", prefs);

                var ios = s.Play(null, "IPhonePlayer", new[] { "wait 12", OpenSettings, "wait 1", "click " + Account,
                    "click " + Panel + "SettingsBody/Binding/Apple" }.Concat(Watch(16)).ToArray());
                Assert.Contains("[GameServer] ReqAccountUpgrade -> NoError", s.ServerLog.ToString());
                Assert.Contains("GoldTips(Clone)/Text \"Account linked.\"", ios);
                // Apple binding stores type 101, while the GooglePlay switch test expects 100.
                Assert.Contains("login_account_type\tint\t101", Prefs(s.Persistent));
            }
        }

        [Fact]
        public void AnAccountAlreadyBoundOffersTheSwitchAndTheBoundLoginIsLoggedIn()
        {
            using (var s = new PlayerSession())
            {
                s.Play(null, null, "wait 12", OpenSettings, "wait 1", "click " + Account, "click " + BindGoogle, "wait 6");
                Assert.Contains("login_state\tint\t1", Prefs(s.Persistent));

                // A separate prefs folder makes this run a different guest against the same
                // server, so binding the same GooglePlay account finds it already registered.
                var second = Path.Combine(s.Persistent, "second");
                var output = s.Play(second, null, new[] { "wait 12", OpenSettings, "wait 1", "click " + Account, "click " + BindGoogle,
                    "wait 3", "show", Ok }.Concat(Watch(24)).ToArray());
                Assert.Contains("Canvas/ChoosePopup/Message/Text \"This GooglePlay account is already registered. Switch to it?\"", output);
                Assert.Contains("[GameServer] ReqPreAccountUpgrade -> AccountExist", s.ServerLog.ToString());
                Assert.Contains("GoldTips(Clone)/Text \"Switched account.\"", output);
                Assert.Contains(Account + "/Account \"Logged in\"", output);
                var prefs = Prefs(second);
                Assert.Contains("login_account\tstring\tlocal-user-1", prefs);
                Assert.Contains("login_account_type\tint\t100", prefs);
                Assert.Contains("login_state\tint\t1", prefs);

                // After a restart the bound account logs in by itself; its login button logs out, then in again, which the
                // hint confirms.
                var again = s.Play(second, null, new[] { "wait 12", OpenSettings, "wait 1", "show", "click " + Account + "/LoginButton", "show",
                    "click " + Account + "/LoginButton" }.Concat(Watch(24)).ToArray());
                var shows = again.Split("> show").Skip(1).ToArray();
                Assert.Contains("账户信息 local-user-1--GooglePlay", again);
                Assert.Contains(Account + "/Account \"Logged in\"", shows[0]);
                Assert.Contains(Account + "/Account \"Logged out\"", shows[1]);
                Assert.Contains(Account + "/Account \"Logged in\"", shows.Last());
                Assert.Contains("GoldTips(Clone)/Text \"Logged in\"", again);
                // N occurrences split the text into N+1 parts. Two logins are expected: the
                // automatic one at start and the one after the second click.
                Assert.Equal(2, again.Split("Network login success").Length - 1);
            }
        }
    }
}
