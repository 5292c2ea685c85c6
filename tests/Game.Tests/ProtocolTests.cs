using System.IO;
using System.Linq;
using Google.Protobuf;
using Protocols;
using Xunit;

namespace Game.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void MessagesKeepTheirFieldsThroughTheWireAndTheDelimitedForm()
        {
            var info = new PlayerInfo { id = 42, name = "Ann", gold = 310, highestScore = 7, rateNotice = true };
            info.itemList.Add(new Item { type = ItemType.RemoveAd, id = "RemoveAd", expireTime = 99 });
            info.levelList.Add(new Level { scene = "1", id = "plnt", score = 3 });
            info.levelList.Add(new Level { scene = "1", id = "bt", score = 1 });

            // The delimited form is what PlayerManager keeps in PlayerPrefs.
            var ms = new MemoryStream();
            info.WriteDelimitedTo(ms);
            // GetBuffer returns the whole backing array, including spare bytes past Length. The
            // length prefix ends the parse before those bytes.
            var back = PlayerInfo.Parser.ParseDelimitedFrom(new MemoryStream(ms.GetBuffer()));
            Assert.Equal(info, back);
            // Repeated fields keep their insertion order through the round trip.
            Assert.Equal(new[] { "plnt", "bt" }, back.levelList.Select(l => l.id));

            var ack = new AckGetTopRank { errorCode = Error.InvalidSession, thresholdScore = 5 };
            ack.list.Add(new TopRankInfo { id = 1, name = "A", score = 9 });
            ack.list.Add(new TopRankInfo { id = 2, name = "B", score = 8 });
            var parsed = AckGetTopRank.Parser.ParseFrom(ack.ToByteArray());
            Assert.Equal(Error.InvalidSession, parsed.errorCode);
            Assert.Equal(new[] { "A", "B" }, parsed.list.Select(r => r.name));

            // NoError is the unset value: a bare success reply is empty on the wire.
            Assert.Empty(new AckSyncPlayerInfo { errorCode = Error.NoError }.ToByteArray());
        }

        [Fact]
        public void EachRequestSharesItsNumberWithItsReply()
        {
            var table = MessageTable.Get();
            foreach (var req in table.Keys.Where(t => t.Name.StartsWith("Req")))
            {
                // Drops the "Req" prefix, so ReqX is paired with Protocols.AckX.
                var ack = req.Assembly.GetType("Protocols.Ack" + req.Name.Substring(3));
                Assert.True(table.ContainsKey(ack), req.Name);
                Assert.Equal(table[req].msgid, table[ack].msgid);
            }
            // 22 types and 11 distinct numbers, which is what eleven Req/Ack pairs sharing a
            // number give.
            Assert.Equal(22, table.Count);
            Assert.Equal(11, table.Values.Select(d => d.msgid).Distinct().Count());
        }
    }
}
