using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Daily login reward, promotions and their video ad, exit and the debug overlay's buttons, as a new user meets them.
    [Collection("Player")]
    public class DailyRewardPromotionsAndExitTests
    {
        const string RewardStamp = "promotion_daily_reward";
        const string AdStamp = "com.example.wordhunt54968";

        static string PrefsFile(PlayerSession s)
        {
            return Path.Combine(s.Persistent, "PlayerPrefs.txt");
        }

        static string GetPref(PlayerSession s, string key)
        {
            return File.ReadAllLines(PrefsFile(s)).Select(l => l.Split('\t')).Where(p => p[0] == key).Select(p => p[2]).FirstOrDefault();
        }

        static void SetPref(PlayerSession s, string key, string value)
        {
            var lines = File.ReadAllLines(PrefsFile(s)).Where(l => !l.StartsWith(key + "\t")).ToList();
            lines.Add(key + "\tstring\t" + value);
            File.WriteAllLines(PrefsFile(s), lines);
        }

        // What the Player printed after the given command line.
        static string After(string output, string command)
        {
            int at = output.LastIndexOf("> " + command, StringComparison.Ordinal);
            Assert.True(at >= 0, "no " + command + " in " + output);
            return output.Substring(at);
        }

        [Fact]
        public void RewardOnALaterDayPromotionVideoFromTheLogoDebugButtonsAndExit()
        {
            using (var s = new PlayerSession())
            {
                // The first run only stamps the day.
                var first = s.Play(null, null, "wait 12", "show");
                Assert.Contains("Canvas/MainPanel/ButtonPlay", first);
                Assert.DoesNotContain("RewardPopup2", first);
                Assert.Equal(DateTime.Today, Convert.ToDateTime(GetPref(s, RewardStamp), CultureInfo.InvariantCulture).Date);

                // The next day the device runs in another culture (Korean dates and times carry words).
                SetPref(s, RewardStamp, DateTime.Now.AddDays(-1).ToString(CultureInfo.InvariantCulture));
                string culture = Environment.GetEnvironmentVariable("LC_ALL");
                Environment.SetEnvironmentVariable("LC_ALL", "ko_KR.UTF-8");
                string second;
                try
                {
                    second = s.Play(null, null,
                        "wait 12", "show", "click Canvas/RewardPopup2/Claim", "wait 5",
                        "click GameMain/57332", "wait 1", "click GameMain/57332", "wait 1.5", "show",
                        "wait 5", "show", "click Canvas/AdPanel/Button Close", "wait 1", "show",
                        "click GameMain/57332", "wait 1",
                        "click Canvas/Debug/Image", "click Canvas/Debug/Image", "click Canvas/Debug/Panel/DebugBtn", "wait 1",
                        "key Escape", "wait 1", "show", "click Canvas/ChoosePopup/BG/ButtonOK", "show");
                }
                finally
                {
                    Environment.SetEnvironmentVariable("LC_ALL", culture);
                }
                Assert.Contains("Canvas/RewardPopup2/Description \"Daily login reward\"", second);
                int reward = int.Parse(Regex.Match(second, "RewardPopup2/CountText \"\\+(\\d+)\"").Groups[1].Value);
                Assert.InRange(reward, 10, 30);
                Assert.Equal(DateTime.Today, Convert.ToDateTime(GetPref(s, RewardStamp), CultureInfo.InvariantCulture).Date);

                // The first logo click prepares the video, the second shows it with a 5..1 countdown on the close button.
                var shows = Regex.Split(second, "> show").Skip(1).ToArray();
                Assert.Contains("Canvas/AdPanel/TextDesc \"Word Hunt\"", shows[1]);
                Assert.Matches("Canvas/AdPanel/Button Close/Text \"[1-5]\"", shows[1]);
                Assert.Contains("Canvas/AdPanel/Button Close/Text \"Close\"", shows[2]);
                Assert.DoesNotContain("Canvas/AdPanel", shows[3]);
                // Shown just now, so it is not due again.
                Assert.Contains("[Error] 50180", After(second, "click GameMain/57332"));

                // Exit: Escape asks, OK ends the Player before the last show.
                Assert.Contains("Canvas/ChoosePopup/Message/Text \"Quit the game?\"", shows[4]);
                var quit = After(second, "click Canvas/ChoosePopup/BG/ButtonOK");
                Assert.Contains("[Umeng] kill process", quit);
                Assert.DoesNotContain("> show", quit);

                // The claimed coins, 10000 from the gold button, and the last mission unlocked once.
                Protocols.PlayerInfo info;
                using (var ms = new MemoryStream(Convert.FromBase64String(GetPref(s, "54422"))))
                {
                    info = Protocols.PlayerInfo.Parser.ParseDelimitedFrom(ms);
                }
                Assert.Equal(200 + reward + 10000, info.gold);
                Assert.Single(info.levelList, l => l.id == "cp" && l.scene == "Cheat");

                // Same day, back in the first culture: the stamp still reads and gives no reward. The ad shown more than its
                // 120 s interval ago is due again. The promotion list.
                SetPref(s, AdStamp, DateTime.Now.AddSeconds(-130).ToString());
                var third = s.Play(null, null,
                    "wait 12", "click Canvas/MainPanel/Back/ButtonGameModes/ButtonSpin", "wait 1", "show",
                    "click Canvas/PromotionPanel/move/mask/IntoBtn(Clone)", "click Canvas/PromotionPanel/move/close",
                    "click GameMain/57332", "wait 1", "click GameMain/57332", "wait 1.5", "show");
                Assert.DoesNotContain("RewardPopup2", third);
                Assert.DoesNotContain("Exception", third);
                Assert.Contains("IntoBtn(Clone)/btnName \"Word Hunt\"", third);
                Assert.Contains("IntoBtn(Clone)/brief \"Join matching numbers with lines.\"", third);
                Assert.Contains("details?id=com.example.wordhunt", third);
                Assert.Contains("Canvas/AdPanel/TextDesc \"Word Hunt\"", After(third, "show"));
            }
        }
    }

    // The rules a promotion's validity rests on (no engine state involved).
    public class PromotionAppRulesTests
    {
        static PromotionApp App(string id, string video, string end, params string[] locations)
        {
            return new PromotionApp { id = id, video = video, adEndTime = end, locations = locations };
        }

        [Fact]
        public void ValidityVideoEndAndLanguageFallbacks()
        {
            Assert.True(App("other", null, null, "XX", "*").IsValid());
            Assert.False(App("other", null, null, "XX").IsValid());
            Assert.False(App(Application.identifier, null, null, "*").IsValid());

            Assert.True(App("a", "v.mp4", "2099/12/31 PM 11:59").IsVideoValid());
            Assert.False(App("a", "v.mp4", "2001/1/2 AM 9:30").IsVideoValid());
            Assert.False(App("a", "", "2099/12/31 PM 11:59").IsVideoValid());

            var app = new PromotionApp { names = new[] { "EN", "Hunt", "zh-cn", "Lieren", "DE", "Jagd" } };
            Assert.Equal("Jagd", app.GetName("DE"));
            Assert.Equal("Lieren", app.GetName("FR"));
            app.names = new[] { "EN", "Hunt", "DE", "Jagd" };
            Assert.Equal("Hunt", app.GetName("FR"));
            app.names = new[] { "EN", "Hunt", "DE" };
            Assert.Equal(string.Empty, app.GetName("EN"));
            app.briefs = new[] { "EN", "Hunt", "DE", "" };
            Assert.Equal(string.Empty, app.GetBrief("EN"));
        }
    }
}
