using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game.Tests.PlayerSession;

namespace Game.Tests
{
    [Collection("Player")]
    public class PlayLevelTests
    {
        const string Refresh = "click Canvas/GamingPanel/62430/62776/62822";
        const string HelpTip = "Canvas/GamingPanel/62430/62776/62930 ";
        const string ExtraCount = "Canvas/GamingPanel/62430/62776/62802 ";

        // Level 1 (bt: BAT BET BIT BUT, extras BAIT ...) played by dragging vowels from the tray.
        static readonly string[] FinishLevelOne =
        {
            Refresh, "wait 1", Drag("A", 1), "wait 3", Drag("E", 1), "wait 3", Drag("I", 1), "wait 3", Drag("U", 1), "wait 8",
        };

        [Fact]
        public void ANewPlayerPlaysTheFirstLevelThroughToTheNextAndKeepsTheProgress()
        {
            using (var s = new PlayerSession())
            {
                var commands = new List<string>
                {
                    "wait 12", "click Canvas/MainPanel/ButtonPlay", "wait 9", "show",
                    // The guide's own drop (E after the last consonant) was the first miss; two more show the help tip.
                    Drag("O", 1), "wait 4", "show", Drag("U", 4), "wait 4", "show",
                    Refresh, "wait 1", Drag("A", 1), "wait 3", "show",
                    // A word already found and an extra word found twice are not counted again.
                    Drag("A", 1), "wait 4", Refresh, "wait 1", Drag("A", 1), Drag("I", 2), "wait 4", "show",
                    Drag("A", 1), Drag("I", 2), "wait 4", "show",
                    Refresh, "wait 1", Drag("E", 1), "wait 3", Drag("I", 1), "wait 3", Drag("U", 1), "wait 8", "show",
                    "click Canvas/ResultPanel", "wait 3", "show",
                };
                var output = s.Play(null, null, commands.ToArray());
                Assert.DoesNotContain("Exception", output);
                var screens = Screens(output);
                Assert.Equal("BTE", TrayLetters(screens[0]));
                Assert.Equal("BOTE", TrayLetters(screens[1]));
                Assert.DoesNotContain(HelpTip, screens[1]);
                Assert.Equal("BOTEU", TrayLetters(screens[2]));
                Assert.Contains(HelpTip, screens[2]);
                // BAT flew into its answer line and the tray holds the consonants again.
                Assert.Equal("BT", TrayLetters(screens[3]));
                Assert.Contains("63142(Clone)/63196(Clone)/56984 \"A\"", screens[3]);
                Assert.Contains(",BAT\n", screens[4]);
                Assert.Contains(ExtraCount + "\"590741\"", screens[4]);
                Assert.Contains(ExtraCount + "\"590741\"", screens[5]);
                Assert.Contains(",BAT,BET,BIT,BUT", screens[6]);
                Assert.Contains("Txt_ChapterName \"Chapter 1\"", screens[6]);
                Assert.Contains("Txt_Percent \"1/10\"", screens[6]);
                // One extra word at ExtraAnswer 2 coins was paid on this first clear.
                Assert.Contains("62704 \"202\"", screens[6]);
                // Tapping the result goes on to level 2 (ct).
                Assert.Equal("CT", TrayLetters(screens[7]));

                var again = s.Play(null, null, "wait 12", "show", "click Canvas/MainPanel/BtnMission", "wait 2", "show",
                    "click Canvas/SelectLevelPanel/Bg/Mask/Lay_HorGroup2/levelGroup(Clone)/btnPass/Btn1", "wait 3", "show");
                Assert.DoesNotContain("Exception", again);
                var kept = Screens(again);
                Assert.Contains("Mission/Text \"Puzzle 1-2\"", kept[0]);
                // Chapter 1 names the finished level; chapter 2 and the short chapter 3 are locked rows.
                Assert.Contains("levelGroup(Clone)/btnPass/Btn0/Text \"BT\"", kept[1]);
                Assert.DoesNotContain("Btn1/Text", kept[1]);
                Assert.Contains("btn(Clone)/UnlockRow/lb_level \"Chapter 2\"", kept[1]);
                Assert.Contains("btn(Clone)/UnlockRow/lb_level \"Chapter 3\"", kept[1]);
                Assert.Equal("CT", TrayLetters(kept[2]));
            }
        }

        [Fact]
        public void TheLastMissionPaysTheShortChapterRewardAndWrapsToTheFirst()
        {
            using (var s = new PlayerSession())
            {
                Seed(s.Persistent, new Protocols.PlayerInfo { gold = 200 }, "cp");
                var output = s.Play(null, null, "wait 12", "click Canvas/MainPanel/ButtonPlay", "wait 2",
                    Drag("A", 1), "wait 3", Drag("O", 1), "wait 3", Drag("U", 1), "wait 8", "show",
                    "click Canvas/RewardPopup2/Claim", "wait 3", "show", "click Canvas/ErrorPopup/BG/ButtonOK", "wait 1",
                    "click Canvas/ResultPanel", "wait 2", "show", "click Canvas/GamingPanel/62430/58530", "wait 1",
                    "click Canvas/MainPanel/BtnMission", "wait 2", "show");
                Assert.DoesNotContain("Exception", output);
                var screens = Screens(output);
                // Mission 26 of 26 ends chapter 3 of six missions; its reward is the letters of the chapter's answers.
                Assert.Contains("Txt_ChapterName \"Chapter 3\"", screens[0]);
                Assert.Contains("Txt_Percent \"6/6\"", screens[0]);
                Assert.Contains("Canvas/RewardPopup2/CountText \"+61\"", screens[0]);
                Assert.Contains("62704 \"261\"", screens[1]);
                Assert.Contains("Canvas/ErrorPopup/Message/Text", screens[1]);
                Assert.Equal("BT", TrayLetters(screens[2]));
                // With the last mission finished every row is open, the short last one too, and none is locked.
                Assert.Equal(3, Regex.Matches(screens[3], "levelGroup\\(Clone\\)/UnlockRow/lb_level").Count);
                Assert.Contains("btnUnPass/Btn5/Text \"CP\"", screens[3]);
                Assert.DoesNotContain("btn(Clone)", screens[3]);
            }
        }

        [Fact]
        public void EndGameAsksForARatingThenAShareAndTheInterstitialKeepsItsInterval()
        {
            using (var s = new PlayerSession())
            {
                // Twenty minutes played (rate prompt and interstitials due), joined yesterday (share prompt due from 9 h on).
                var joined = DateTimeOffset.Now.AddDays(-1).ToUnixTimeSeconds();
                bool shareDue = DateTime.Now.Hour > 8;
                Seed(s.Persistent, new Protocols.PlayerInfo { gold = 200, playTime = 1200, joinTime = joined }, null);
                const string Cancel = "click Canvas/ChoosePopup/BG/ButtonCancel";
                var commands = new List<string> { "wait 12", "click Canvas/MainPanel/ButtonPlay", "wait 9" };
                commands.AddRange(FinishLevelOne);
                commands.AddRange(new[] { "show", Cancel, "wait 3", "show", "click Canvas/ResultPanel", "wait 3", "show", Cancel,
                    "wait 2", Drag("A", 1), "wait 3", Drag("U", 1), "wait 3", Drag("O", 1), "wait 8", "show" });
                if (shareDue)
                {
                    commands.AddRange(new[] { Cancel, "wait 3" });
                }
                // Level 2 ended within the 60 s interval of the first interstitial; level 3 ends after it.
                commands.AddRange(new[] { "click Canvas/ResultPanel", "wait 3", "show", "wait 60",
                    Drag("I", 1), "wait 3", Drag("O", 1), "wait 3", Drag("U", 1), "wait 8", "click Canvas/ResultPanel", "wait 3", "show",
                    "wait 5", "click Canvas/AdPanel/Button Close", "wait 3", "show" });
                var output = s.Play(null, null, commands.ToArray());
                Assert.DoesNotContain("Exception", output);
                var screens = Screens(output);
                Assert.Contains("Canvas/ChoosePopup/Message/Text \"54202\"", screens[0]);
                Assert.DoesNotContain("Canvas/ResultPanel", screens[0]);
                Assert.Contains("Txt_Percent \"1/10\"", screens[1]);
                // The first interstitial plays (no promotion is ready, so Audience Network), then the remove-ad offer.
                var ads = output.Split("[Ads] show interstitial");
                Assert.Contains("> click Canvas/ResultPanel", ads[0]);
                Assert.Contains("Canvas/ChoosePopup/Message/Text \"54264\"", screens[2]);
                Assert.Equal(shareDue, screens[3].Contains("ChoosePopup/Message/Text \"54232\""));
                // Within the interval the next level comes at once; after it the promotion, now prepared, plays first.
                Assert.Equal("DG", TrayLetters(screens[4]));
                Assert.DoesNotContain("Canvas/AdPanel", screens[4]);
                Assert.Equal(2, ads.Length);
                Assert.Contains("Canvas/AdPanel/Button Close [button]", screens[5]);
                Assert.Equal("PN", TrayLetters(screens[6]));
            }
        }
    }
    // Chapter arithmetic over the mission table (Levels0: 26 missions, so chapter 3 is a short one of six).
    [Collection("Player")]
    public class ChapterTests
    {
        [Fact]
        public void ChaptersHoldTenMissionsAndTheLastOneTheRest()
        {
            var init = MissionManager.Init();
            while (init.MoveNext())
            {
            }
            int start, end;
            Assert.Equal(26, MissionManager.MissionKey.Count);
            Assert.Equal(1, LevelManager.GetChapter("bt"));
            Assert.Equal(1, LevelManager.GetChapter("ln"));
            Assert.Equal(2, LevelManager.GetChapter("plnt"));
            LevelManager.GetStartAndEndIndex("ln", out start, out end);
            Assert.Equal((0, 9), (start, end));
            Assert.Equal(10, LevelManager.GetFinishLevelInChapter("ln"));
            Assert.Equal(10, LevelManager.GetLevelCountInChapter("gt"));
            Assert.Equal(4, LevelManager.GetFinishLevelInChapter("gt"));
            Assert.Equal(3, LevelManager.GetChapter("rn"));
            LevelManager.GetStartAndEndIndex("rn", out start, out end);
            Assert.Equal((20, 25), (start, end));
            Assert.Equal(3, LevelManager.GetFinishLevelInChapter("rn"));
            Assert.Equal(6, LevelManager.GetLevelCountInChapter("cp"));
            // Four more missions make the last chapter a full one.
            MissionManager.MissionKey.AddRange(new[] { "x1", "x2", "x3", "x4" });
            LevelManager.GetStartAndEndIndex("cp", out start, out end);
            Assert.Equal((20, 29), (start, end));
            Assert.Equal(10, LevelManager.GetLevelCountInChapter("cp"));
            init = MissionManager.Init();
            while (init.MoveNext())
            {
            }
        }
    }
}
