// Stand-in for the SharpServer network client library: its settings.
using System;
using System.Collections.Generic;

namespace SharpServer
{
    public static class SharpServerConfig
    {
        /// <summary>
        /// Message number of each message type; a request and its reply share one number.
        /// </summary>
        public static Dictionary<Type, MessageDesc> MessageTable { get; set; }
    }
}
