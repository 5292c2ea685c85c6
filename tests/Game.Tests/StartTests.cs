using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel.
    /// </summary>
    [Collection("Player")]
    public class StartTests
    {
        [Fact]
        public void TheMainPanelOpensAndTheGuestLogsInAgainAsTheSameAccount()
        {
            using (var session = new PlayerSession())
            {
                var first = session.Play(null, null, "wait 3", "show", "wait 30");
                Assert.Contains("Canvas/MainPanel/ButtonPlay [button]", first);
                Assert.Contains("Network login success", first);
                var guest = System.Text.RegularExpressions.Regex.Match(first, "guest_id (guest\\d+)").Groups[1].Value;

                // The same prefs folder must bring back the guest id captured from the first run.
                var second = session.Play(null, null, "wait 30");
                Assert.Contains("login info  guest_id " + guest, second);
                Assert.Contains("Network login success", second);
            }
        }
    }
}
