using System.Collections.Generic;
using SharpServer;

namespace Protocols
{
    /// <summary>
    /// Maps each request and reply type to its message number and print level, so the same number
    /// identifies both halves of one exchange.
    /// </summary>
    public static class MessageTable
    {
        /// <summary>
        /// Stays null until the first Get call builds it.
        /// </summary>
        private static Dictionary<System.Type, MessageDesc> map;
        private static readonly object mapLock = new object();
        /// <summary>
        /// Every request shares its number with its reply, so the number alone cannot tell
        /// direction; the type decides which side is meant.
        /// </summary>
        private static void Init()
        {
            Add(typeof(ReqPreLogin), 103, 0);
            Add(typeof(AckPreLogin), 103, 0);
            Add(typeof(ReqLogin), 104, 0);
            Add(typeof(AckLogin), 104, 0);
            Add(typeof(ReqSyncPlayerInfo), 151, 0);
            Add(typeof(AckSyncPlayerInfo), 151, 0);
            Add(typeof(ReqGetTopRank), 152, 0);
            Add(typeof(AckGetTopRank), 152, 0);
            Add(typeof(ReqSetName), 153, 0);
            Add(typeof(AckSetName), 153, 0);
            Add(typeof(ReqUploadScore), 154, 0);
            Add(typeof(AckUploadScore), 154, 0);
            Add(typeof(ReqBuyItem), 155, 0);
            Add(typeof(AckBuyItem), 155, 0);
            Add(typeof(ReqSubmitOrder), 156, 0);
            Add(typeof(AckSubmitOrder), 156, 0);
            Add(typeof(ReqValidateReceipt), 157, 0);
            Add(typeof(AckValidateReceipt), 157, 0);
            Add(typeof(ReqPreAccountUpgrade), 158, 0);
            Add(typeof(AckPreAccountUpgrade), 158, 0);
            Add(typeof(ReqAccountUpgrade), 159, 0);
            Add(typeof(AckAccountUpgrade), 159, 0);
        }
        /// <summary>
        /// Dictionary.Add throws on a repeated type, so each type may be registered once; numbers
        /// may repeat.
        /// </summary>
        private static void Add(System.Type type, ushort msgid, int printLevel)
        {
            map.Add(type, new MessageDesc { msgid = msgid, printLevel = printLevel });
        }

        public static Dictionary<System.Type, MessageDesc> Get()
        {
            // Built once under a lock, so two threads calling first at once neither build it twice
            // nor see a half-filled map.
            lock (mapLock)
            {
                if (map == null)
                {
                    map = new Dictionary<System.Type, MessageDesc>();
                    Init();
                }
                return map;
            }
        }
    }
}
