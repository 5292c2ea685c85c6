using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    [Collection("Player")]
    public class LeaderboardTests
    {
        const string OpenRank = "click Canvas/MainPanel/Back/ButtonGameModes/BtnRank";
        const string Rows = "Canvas/RankPanel/RankListRoot/Scroll View/Viewport/Content/RankInfo(Clone)/";
        const string Bar = "Canvas/RankPanel/RankListRoot/RankInfo/";
        const string Popup = "Canvas/ChangeNamePopup/";

        // A board of two players (scores from their stored best), the daily board without the player, then renames.
        [Fact]
        public void TheBoardListsThePlayersAndTheDefaultNameCanBeChangedOnce()
        {
            using (var s = new PlayerSession())
            {
                // A: best 300 set now (on today's board). B: best 500 set in 2020 (on the global board only).
                string a = Path.Combine(s.Persistent, "a"), b = Path.Combine(s.Persistent, "b");
                Directory.CreateDirectory(a);
                Directory.CreateDirectory(b);
                File.WriteAllText(Path.Combine(a, "PlayerPrefs.txt"), "54174\tint\t300\n");
                File.WriteAllText(Path.Combine(b, "PlayerPrefs.txt"), "54174\tint\t500\n54294\tstring\t01/01/2020 00:00:00\n");
                string idA = Id(s.Play(a, null, "wait 12"));

                var parts = Shows(s.Play(b, null, "wait 12", OpenRank, "show", "wait 3", "show",
                    "click Canvas/RankPanel/Toggles/好友排名", "wait 3", "show",
                    // The global tab off and on again within ten minutes: no second request.
                    "click Canvas/RankPanel/Toggles/全區排名", "click Canvas/RankPanel/Toggles/全區排名", "wait 3",
                    "click Canvas/RankPanel/NameEditRoot/ChangeNameButton", "wait 1", "show",
                    "type " + Popup + "Input", "click " + Popup + "confirm", "wait 3", "show",
                    "type " + Popup + "Input Bob", "click " + Popup + "confirm", "wait 3", "show"));
                string idB = Id(parts[0]);

                // Until the first board arrives the lock panel is up.
                Assert.Contains("Canvas/UILockPanel", parts[1]);
                // Global: B first, A second; B's own row is copied to the bar.
                Assert.DoesNotContain("Canvas/UILockPanel", parts[2]);
                Assert.Contains(Rows + "RankText \"1\"\n" + Rows + "Player_Name \"" + idB + "\"\n" + Rows + "TopScoreText \"500\"\n"
                    + Rows + "RankText \"2\"\n" + Rows + "Player_Name \"" + idA + "\"\n" + Rows + "TopScoreText \"300\"", parts[2]);
                Assert.Contains(Bar + "RankText \"1\"\n" + Bar + "Player_Name \"" + idB + "\"\n" + Bar + "TopScoreText \"500\"", parts[2]);
                // Daily: only A; the surplus row is hidden and the bar shows "-" with B's local name and best.
                Assert.Single(Regex.Matches(parts[3], Regex.Escape(Rows + "RankText")));
                Assert.Contains(Rows + "Player_Name \"" + idA + "\"", parts[3]);
                Assert.Contains(Bar + "RankText \"-\"\n" + Bar + "Player_Name \"" + idB + "\"\n" + Bar + "TopScoreText \"500\"", parts[3]);
                Assert.Equal(2, Regex.Matches(s.ServerLog.ToString(), "ReqGetTopRank -> NoError").Count);
                // The popup opens prefilled with the id; an empty name is refused and nothing changes.
                Assert.Contains(Popup + "Input [input] \"" + idB + "\"", parts[4]);
                Assert.Contains("ReqSetName -> InvalidArgument", s.ServerLog.ToString());
                Assert.Contains(Bar + "Player_Name \"" + idB + "\"", parts[5]);
                Assert.Contains("ChangeNameButton/NameText", parts[5]);
                // Bob is accepted: the bar shows it and the rename hint goes.
                Assert.Contains(Bar + "Player_Name \"Bob\"", parts[6]);
                Assert.DoesNotContain("ChangeNameButton/NameText", parts[6]);

                // Next start: the board carries the new name and the rename button no longer opens the popup.
                parts = Shows(s.Play(b, null, "wait 12", OpenRank, "wait 3",
                    "click Canvas/RankPanel/NameEditRoot/ChangeNameButton", "wait 1", "show"));
                Assert.Contains(Rows + "Player_Name \"Bob\"", parts[1]);
                Assert.Contains(Bar + "Player_Name \"Bob\"", parts[1]);
                Assert.DoesNotContain(Popup, parts[1]);

                // Both boards asked for before the connection is up are requested; the board is asked for again when the
                // panel, left on the global tab, opens after the ten-minute interval.
                int before = Regex.Matches(s.ServerLog.ToString(), "ReqGetTopRank -> NoError").Count;
                s.Play(a, null, "wait 15", OpenRank, "click Canvas/RankPanel/Toggles/好友排名", "wait 3",
                    "click Canvas/RankPanel/Title/ExitButton", "wait 601", OpenRank, "wait 3");
                Assert.Equal(before + 3, Regex.Matches(s.ServerLog.ToString(), "ReqGetTopRank -> NoError").Count);
            }
        }

        static string Id(string output)
        {
            return Regex.Match(output, "guest_id guest(\\d+)").Groups[1].Value;
        }

        // The output split at each "show": part 0 is before the first.
        static string[] Shows(string output)
        {
            return output.Replace("\r", string.Empty).Split("> show\n");
        }
    }
}
