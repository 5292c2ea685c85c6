// Stand-in game server: answers the game's SharpServer messages on 127.0.0.1 from state kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Google.Protobuf;
using Protocols;
using SharpServer;

namespace GameServer
{
    internal static class Program
    {
        private static async Task Main(string[] args)
        {
            string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
            int port = int.TryParse(setting, out int p) ? p : 20400;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"GameServer listening on 127.0.0.1:{port}");
            var server = new Server();
            while (true)
            {
                TcpClient tcp = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => server.Serve(tcp));
            }
        }
    }

    internal sealed class Player
    {
        internal long id;
        /// <summary>
        /// The stored profile; null until the first sync.
        /// </summary>
        internal PlayerInfo info;
    }

    internal sealed class Order
    {
        internal Player player;
        internal string itemId;
        internal bool done;
    }

    internal sealed class Server
    {
        private const int TopCount = 50;

        private readonly Dictionary<Type, MessageDesc> table = MessageTable.Get();

        private readonly Dictionary<ushort, Type> requests;

        /// <summary>
        /// Guest ids and bound social account ids, each naming one player.
        /// </summary>
        private readonly Dictionary<string, Player> accounts = new Dictionary<string, Player>();

        private readonly Dictionary<string, (string salt, long timestamp)> preLogins = new Dictionary<string, (string, long)>();

        private readonly Dictionary<string, Player> sessions = new Dictionary<string, Player>();

        private readonly Dictionary<Player, string> upgradeSalts = new Dictionary<Player, string>();

        private readonly Dictionary<string, Order> orders = new Dictionary<string, Order>();

        private readonly HashSet<string> receipts = new HashSet<string>();

        private readonly List<Player> players = new List<Player>();

        internal Server()
        {
            requests = table.Where(e => e.Key.Name.StartsWith("Req")).ToDictionary(e => e.Value.msgid, e => e.Key);
        }

        internal async Task Serve(TcpClient tcp)
        {
            using (tcp)
            {
                NetworkStream stream = tcp.GetStream();
                try
                {
                    while (true)
                    {
                        var frame = await Frame.ReadAsync(stream);
                        if (frame == null)
                        {
                            break;
                        }
                        var request = (IMessage) Activator.CreateInstance(requests[frame.Value.msgid]);
                        request.MergeFrom(frame.Value.body);
                        (IMessage reply, Error error) answer;
                        lock (this)
                        {
                            answer = Handle(request);
                        }
                        Console.WriteLine($"[GameServer] {request.GetType().Name} -> {answer.error}");
                        await stream.WriteAsync(Frame.Build(table[answer.reply.GetType()].msgid, answer.reply));
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private (IMessage reply, Error error) Handle(IMessage request)
        {
            switch (request)
            {
                case ReqPreLogin r: return PreLogin(r);
                case ReqLogin r: return Login(r);
                case ReqSyncPlayerInfo r: return SyncPlayerInfo(r);
                case ReqGetTopRank r: return GetTopRank(r);
                case ReqSetName r: return SetName(r);
                case ReqUploadScore r: return UploadScore(r);
                case ReqBuyItem r: return BuyItem(r);
                case ReqSubmitOrder r: return SubmitOrder(r);
                case ReqValidateReceipt r: return ValidateReceipt(r);
                case ReqPreAccountUpgrade r: return PreAccountUpgrade(r);
                default: return AccountUpgrade((ReqAccountUpgrade) request);
            }
        }

        /// <summary>
        /// A guest (or an account type of 0, which the client also treats as a guest) without a
        /// known guest id gets a new player and guest id; a social account unknown so far gets a new
        /// player bound to it.
        /// </summary>
        private (IMessage, Error) PreLogin(ReqPreLogin r)
        {
            bool guest = r.accountType == AccountType.Guest || r.accountType == AccountType.Test;
            string account = r.account ?? string.Empty;
            if (!guest && account.Length == 0)
            {
                return (new AckPreLogin { errorCode = Error.InvalidAccount }, Error.InvalidAccount);
            }
            if (!accounts.ContainsKey(account))
            {
                var player = new Player { id = 100001 + players.Count };
                players.Add(player);
                if (guest)
                {
                    account = "guest" + player.id;
                }
                accounts[account] = player;
            }
            var ack = new AckPreLogin
            {
                errorCode = Error.NoError,
                accountType = r.accountType,
                guestId = guest ? account : string.Empty,
                salt = BCrypt.Net.BCrypt.GenerateSalt(),
                timestamp = Now(),
                locationCode = "*",
            };
            preLogins[account] = (ack.salt, ack.timestamp);
            return (ack, Error.NoError);
        }

        /// <summary>
        /// The client sends BCrypt(BCrypt("", salt) + timestamp) with a fresh outer salt, so the
        /// digest is verified rather than recomputed.
        /// </summary>
        private (IMessage, Error) Login(ReqLogin r)
        {
            string account = r.account ?? string.Empty;
            if (!preLogins.TryGetValue(account, out var pre) || !Verify(BCrypt.Net.BCrypt.HashPassword(string.Empty, pre.salt) + pre.timestamp, r.digest))
            {
                return (new AckLogin { errorCode = Error.WrongLoginInfo }, Error.WrongLoginInfo);
            }
            preLogins.Remove(account);
            string token = Guid.NewGuid().ToString("N");
            Player player = accounts[account];
            sessions[token] = player;
            return (new AckLogin { errorCode = Error.NoError, id = player.id, token = token }, Error.NoError);
        }

        private static bool Verify(string text, string digest)
        {
            try
            {
                return BCrypt.Net.BCrypt.Verify(text, digest);
            }
            catch (Exception)
            {
                // Not a BCrypt hash at all.
                return false;
            }
        }

        private Player Session(string token)
        {
            return token != null && sessions.TryGetValue(token, out Player player) ? player : null;
        }

        private Player SessionWithInfo(string token)
        {
            Player player = Session(token);
            if (player != null && player.info == null)
            {
                player.info = new PlayerInfo { id = player.id, name = player.id.ToString() };
            }
            return player;
        }

        /// <summary>
        /// The client replaces its profile with the reply. An ordinary sync stores what it sends; a
        /// blank profile (an account switch) or one marked overrideByServer gets the stored one back.
        /// </summary>
        private (IMessage, Error) SyncPlayerInfo(ReqSyncPlayerInfo r)
        {
            Player player = Session(r.sessionToken);
            if (player == null)
            {
                return (new AckSyncPlayerInfo { errorCode = Error.InvalidSession }, Error.InvalidSession);
            }
            PlayerInfo sent = r.playerInfo ?? new PlayerInfo();
            bool blank = sent.gold == 0 && sent.levelList.Count == 0 && sent.itemList.Count == 0 && sent.joinTime == 0;
            if (player.info == null || !(blank || sent.overrideByServer))
            {
                player.info = sent.Clone();
            }
            player.info.id = player.id;
            player.info.overrideByServer = false;
            if (string.IsNullOrEmpty(player.info.name))
            {
                player.info.name = player.id.ToString();
            }
            return (new AckSyncPlayerInfo { errorCode = Error.NoError, playerInfo = player.info.Clone() }, Error.NoError);
        }

        private (IMessage, Error) SetName(ReqSetName r)
        {
            Player player = SessionWithInfo(r.sessionToken);
            Error error = player == null ? Error.InvalidSession : string.IsNullOrWhiteSpace(r.name) ? Error.InvalidArgument : Error.NoError;
            if (error == Error.NoError)
            {
                player.info.name = r.name;
            }
            return (new AckSetName { errorCode = error }, error);
        }

        /// <summary>
        /// Players by highest score, best first; the daily board holds those whose best was set today (UTC).
        /// </summary>
        private List<Player> Board(bool daily)
        {
            long today = Now() / 86400;
            return players
                .Where(p => p.info != null && (!daily || p.info.scoreTime / 86400 == today))
                .OrderByDescending(p => p.info.highestScore).ThenBy(p => p.info.scoreTime)
                .Take(TopCount).ToList();
        }

        private (IMessage, Error) GetTopRank(ReqGetTopRank r)
        {
            if (Session(r.sessionToken) == null)
            {
                return (new AckGetTopRank { errorCode = Error.InvalidSession }, Error.InvalidSession);
            }
            List<Player> board = Board(r.scoreType == ScoreCycle.ScoreDaily);
            var ack = new AckGetTopRank { errorCode = Error.NoError, thresholdScore = board.Count < TopCount ? 0 : board[board.Count - 1].info.highestScore };
            ack.list.AddRange(board.Select(p => new TopRankInfo { id = p.id, name = p.info.name, score = p.info.highestScore, updateTime = p.info.scoreTime }));
            return (ack, Error.NoError);
        }

        /// <summary>
        /// Keeps the best score; a rank is the place on that board, -1 when not on it.
        /// </summary>
        private (IMessage, Error) UploadScore(ReqUploadScore r)
        {
            Player player = SessionWithInfo(r.sessionToken);
            if (player == null)
            {
                return (new AckUploadScore { errorCode = Error.InvalidSession }, Error.InvalidSession);
            }
            if (r.score >= player.info.highestScore)
            {
                player.info.highestScore = r.score;
                player.info.scoreTime = r.scoreTime;
            }
            var ack = new AckUploadScore { errorCode = Error.NoError, globalRank = Board(false).IndexOf(player), dailyRank = Board(true).IndexOf(player) };
            return (ack, Error.NoError);
        }

        private (IMessage, Error) BuyItem(ReqBuyItem r)
        {
            Player player = SessionWithInfo(r.sessionToken);
            int cost = r.goldPrice * Math.Max(r.count, 1);
            Error error = player == null ? Error.InvalidSession : player.info.gold < cost ? Error.LackOfGold : Error.NoError;
            if (error == Error.NoError)
            {
                player.info.gold -= cost;
                player.info.itemList.Add(new Item { id = r.itemId, type = r.type });
            }
            return (new AckBuyItem { errorCode = error }, error);
        }

        private (IMessage, Error) SubmitOrder(ReqSubmitOrder r)
        {
            Player player = Session(r.sessionToken);
            if (player == null)
            {
                return (new AckSubmitOrder { errorCode = Error.InvalidSession, orderState = OrderState.InvalidOrder }, Error.InvalidSession);
            }
            string orderId = "order" + (orders.Count + 1);
            orders[orderId] = new Order { player = player, itemId = r.itemId };
            return (new AckSubmitOrder { errorCode = Error.NoError, orderState = OrderState.NewOrder, orderId = orderId }, Error.NoError);
        }

        /// <summary>
        /// An order is paid once. The coins are the first digits after a '_' in the receipt, which names
        /// the store product id ("prefix_coins"); the reply carries the new gold total.
        /// </summary>
        private (IMessage, Error) ValidateReceipt(ReqValidateReceipt r)
        {
            Player player = SessionWithInfo(r.sessionToken);
            if (player == null)
            {
                return (new AckValidateReceipt { errorCode = Error.InvalidSession, orderState = OrderState.InvalidOrder }, Error.InvalidSession);
            }
            var ack = new AckValidateReceipt { errorCode = Error.NoError, orderId = r.orderId ?? string.Empty, gold = r.gold };
            string receipt = r.receiptData ?? string.Empty;
            if (!orders.TryGetValue(ack.orderId, out Order order) || order.player != player)
            {
                ack.orderState = OrderState.InvalidOrder;
            }
            else if (!string.IsNullOrEmpty(r.failureReason) || receipt.Length == 0)
            {
                ack.orderState = OrderState.FailOrder;
            }
            else if (order.done || receipts.Contains(receipt))
            {
                ack.orderState = OrderState.OldOrder;
            }
            else
            {
                order.done = true;
                receipts.Add(receipt);
                Match coins = Regex.Match(receipt, "_(\\d+)");
                ack.gold = r.gold + (coins.Success ? int.Parse(coins.Groups[1].Value) : 0);
                player.info.gold = ack.gold;
                ack.itemId = order.itemId;
                ack.orderState = OrderState.SuccessOrder;
            }
            return (ack, Error.NoError);
        }

        private Player Owner(string accountId)
        {
            return accounts.TryGetValue(accountId ?? string.Empty, out Player owner) ? owner : null;
        }

        private (IMessage, Error) PreAccountUpgrade(ReqPreAccountUpgrade r)
        {
            Player player = Session(r.sessionToken);
            Player owner = Owner(r.account_id);
            Error error = player == null ? Error.InvalidSession
                : string.IsNullOrEmpty(r.account_id) ? Error.InvalidArgument
                : owner != null && owner != player ? Error.AccountExist : Error.NoError;
            var ack = new AckPreAccountUpgrade { error_code = error, timestamp = Now() };
            if (error == Error.NoError)
            {
                ack.salt = BCrypt.Net.BCrypt.GenerateSalt();
                upgradeSalts[player] = ack.salt;
            }
            return (ack, error);
        }

        /// <summary>
        /// Binds the social account id to the session's player; the digest is BCrypt("", salt) with
        /// the salt handed out by the pre-upgrade.
        /// </summary>
        private (IMessage, Error) AccountUpgrade(ReqAccountUpgrade r)
        {
            Player player = Session(r.sessionToken);
            Player owner = Owner(r.account_id);
            Error error = player == null ? Error.InvalidSession
                : owner != null && owner != player ? Error.AccountExist
                : !upgradeSalts.TryGetValue(player, out string salt) || r.account_digest != BCrypt.Net.BCrypt.HashPassword(string.Empty, salt) ? Error.WrongLoginInfo
                : Error.NoError;
            if (error == Error.NoError)
            {
                upgradeSalts.Remove(player);
                accounts[r.account_id] = player;
            }
            return (new AckAccountUpgrade { error_code = error }, error);
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
