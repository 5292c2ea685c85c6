using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game.Tests.PlayerSession;

namespace Game.Tests
{
    // The in-level helpers of GamingPanel: hint, new tiles, coins for a video, the extra-word list and the snapshot share.
    [Collection("Player")]
    public class LevelHelpersTests
    {
        const string Bar = "Canvas/GamingPanel/62430/62776/";
        const string Hint = "click " + Bar + "62846";
        const string Refresh = "click " + Bar + "62822";
        const string Snap = "click " + Bar + "62906";
        const string Video = "click " + Bar + "63026";
        const string Extras = "click " + Bar + "63076";
        const string Coins = "Canvas/GamingPanel/62430/62666/62704 ";
        const string Countdown = Bar + "63026/63048 ";
        const string HintAsk = "Canvas/HintCostGoldPopup/Image/";
        const string VideoAsk = "Canvas/WatchVideoHintPopup/AllBack/";
        const string Tips = "Canvas/Tips/GoldTips(Clone)/Text ";
        const string Line = "63142(Clone)/63196(Clone)/56984 ";

        static int Reward(string screen)
        {
            return int.Parse(Regex.Match(screen, "Canvas/RewardPopup2/CountText \"\\+(\\d+)\"").Groups[1].Value);
        }

        [Fact]
        public void ANewPlayerUsesHintsNewTilesTheExtraListASnapshotAndAVideoForCoins()
        {
            using (var s = new PlayerSession())
            {
                var output = s.Play(null, null, "wait 12", "click Canvas/MainPanel/ButtonPlay", "wait 9",
                    Hint, "wait 1", "show", "click " + HintAsk + "ButtonCancel", "wait 1", "show",
                    Hint, "click " + HintAsk + "Toggle", "click " + HintAsk + "ButtonOK", "wait 1", Hint, "wait 1", "show",
                    Refresh, "wait 1", Drag("A", 1), Drag("I", 2), "wait 4", Drag("O", 1), "wait 1", "show",
                    Refresh, "wait 1", "show", Extras, "wait 1", "show", "click Canvas/RewardPopup1",
                    Snap, "wait 2", "key SysReq", "wait 1",
                    Video, "wait 1", "show", "click " + VideoAsk + "OKBn", "wait 1", "show",
                    "click Canvas/RewardPopup2/Claim", "wait 3", Video, "show");
                Assert.DoesNotContain("Exception", output);
                var screens = Screens(output);
                // The first hint asks, showing the cost; cancelling charges nothing.
                Assert.Contains(HintAsk + "Text \"63384\"", screens[0]);
                Assert.Contains(HintAsk + "Image (2)/TextCoin \"25\"", screens[0]);
                Assert.Contains(HintAsk + "Toggle [toggle off]", screens[0]);
                Assert.DoesNotContain(HintAsk, screens[1]);
                Assert.Contains(Coins + "\"200\"", screens[1]);
                // Confirmed with "do not show again": 25 gold. The vowels the hint looks for are hidden-string tokens, so
                // BAT counts as a word without vowels and shows whole; the next hint, without asking, completes it free.
                Assert.Contains(Coins + "\"175\"", screens[2]);
                Assert.DoesNotContain(HintAsk, screens[2]);
                Assert.Contains(Line + "\"T\"", screens[2]);
                Assert.Contains("63356\tint\t1", File.ReadAllText(Path.Combine(s.Persistent, "PlayerPrefs.txt")));
                // BAT spelled again, BAIT found as an extra word, an O left in the tray; new tiles keep BAT.
                Assert.Contains(Line + "\"A\"", screens[3]);
                Assert.Equal("BOT", TrayLetters(screens[3]));
                Assert.Equal("BT", TrayLetters(screens[4]));
                Assert.Contains(Line + "\"A\"", screens[4]);
                Assert.Contains("Canvas/RewardPopup1/Name \"<color=#FFD21F>BAIT</color>\"", screens[5]);
                Assert.Contains("Canvas/RewardPopup1/CountText \"+2\"", screens[5]);
                // The snap button shares once the file exists; SysReq only takes one.
                Assert.Contains("[ShareKit] share Snapshot text=70658 file=" + Path.Combine(s.Persistent, "BT.png"), output);
                Assert.True(File.Exists(Path.Combine(s.Persistent, "57364.png")));
                // The video is offered first, then plays; above WatchVideoConfine (50) the cooldown starts.
                Assert.Contains(VideoAsk + "DesText \"63504\"", screens[6]);
                Assert.Contains(VideoAsk + "Toggle [toggle off]", screens[6]);
                Assert.Contains("[Ads] show rewarded video", output);
                int reward = Reward(screens[7]);
                Assert.InRange(reward, 20, 40);
                Assert.Matches(Regex.Escape(Countdown) + "\"0[45]:\\d\\d\"", screens[7]);
                Assert.Contains(Coins + "\"" + (175 + reward) + "\"", screens[8]);
                Assert.Contains(Tips + "\"50358\"", screens[8]);
                Assert.DoesNotContain("Canvas/RewardPopup2", screens[8]);
            }
        }

        [Fact]
        public void HintsNeedTheGoldVideosBelowTheConfineHaveNoCooldownAndAClearedLevelPaysNoExtras()
        {
            using (var s = new PlayerSession())
            {
                // Five gold, level bt already cleared and being played again.
                var info = new Protocols.PlayerInfo { gold = 5 };
                info.levelList.Add(new Protocols.Level { id = "bt", score = 1 });
                Seed(s.Persistent, info, "bt");
                var output = s.Play(null, null, "wait 12", "click Canvas/MainPanel/ButtonPlay", "wait 9",
                    Hint, "click " + HintAsk + "ButtonOK", "show", "wait 1", Hint, "wait 1", "show", "click " + HintAsk + "ButtonOK",
                    "show", "wait 1", Extras, "show", "wait 1",
                    Video, "click " + VideoAsk + "Toggle", "click " + VideoAsk + "OKBn", "wait 1", "show",
                    "click Canvas/RewardPopup2/Claim", "wait 3", Video, Video, "show", "wait 1", "show",
                    "click Canvas/RewardPopup2/Claim", "wait 3", "show");
                Assert.DoesNotContain("Exception", output);
                var screens = Screens(output);
                // Too little gold: the confirmed hint says so and charges nothing; unticked, the question comes again.
                Assert.Contains(Tips + "\"63436\"", screens[0]);
                Assert.Contains(Coins + "\"5\"", screens[0]);
                Assert.Contains(HintAsk + "Toggle [toggle off]", screens[1]);
                Assert.DoesNotContain(Tips, screens[1]);
                Assert.Contains(Tips + "\"63436\"", screens[2]);
                Assert.DoesNotContain("63356\tint", File.ReadAllText(Path.Combine(s.Persistent, "PlayerPrefs.txt")));
                Assert.Contains(Tips + "\"63558\"", screens[3]);
                Assert.DoesNotContain("Canvas/RewardPopup1", screens[3]);
                // Below the confine no cooldown starts, so the next video plays at once (asked no more); a click while
                // the next ad is still loading gets the not-loaded hint.
                int first = Reward(screens[4]);
                Assert.InRange(first, 20, 40);
                Assert.DoesNotContain(Countdown, screens[4]);
                Assert.Contains("63474\tint\t1", File.ReadAllText(Path.Combine(s.Persistent, "PlayerPrefs.txt")));
                Assert.Contains(Tips + "\"The AD is not loaded.", screens[5]);
                Assert.DoesNotContain(VideoAsk, screens[6]);
                int second = Reward(screens[6]);
                Assert.InRange(second, 20, 40);
                Assert.DoesNotContain(Countdown, screens[6]);
                Assert.Contains(Coins + "\"" + (5 + first + second) + "\"", screens[7]);
            }
        }
    }
}
