using System;
using Google.Protobuf;
using SharpServer;
using UnityEngine;


public static class Network
{
    private static SharpServer.Client s_client;

    private static IPeer s_peer;

    private static Action s_connectedCallback;

    private static string s_ip;

    private static int s_port;

    public static void Init(string address, int port)
    {
        s_ip = address;
        s_port = port;

        // The client is built with this fixed address, while Connect later uses the address and
        // port stored from the arguments.
        var ip     = "203.0.113.10";
        var sndBuf = 1024 * 64;
        var rcvBuf = 1024 * 64;
        var ack    = 32000;

        // 根据连接情况冲连
        s_client = new SharpServer.Client(ip, sndBuf, rcvBuf, ack,
            (PeerEventType type, object arg) =>
            {
                switch (type)
                {
                    // 连接断开后会自动重连，不再向外通知客户端已经关闭
                    case PeerEventType.Closed:
                    {
                        Debug.Log("[SharpServer] 连接关闭");
                        // Clearing the peer makes the next request go through Connect again
                        // instead of using a closed peer; requests still waiting for a connect
                        // that failed are dropped.
                        s_peer = null;
                        s_connectedCallback = null;
                        break;
                    }
                    case PeerEventType.Connected:
                    {
                        s_peer = (IPeer) arg;

                        // 断网重连后，不需要向外通知
                        if (!s_client.IsRetrying())
                        {
                            Debug.Log("[SharpServer] 连接成功，启动客户端管线");
                            // Runs only on a first connect; a reconnect after a drop finds
                            // IsRetrying true and skips it, so queued requests are not resent.
                            Action connected = s_connectedCallback;
                            s_connectedCallback = null;
                            connected();
                        }

                        break;
                    }
                    default:
                    {
                        Debug.Log($"[SharpServer] 未知网络状态：{type}");
                        break;
                    }
                }
            });
    }

    /// <summary>
    /// Does nothing when the device reports no network, so the request is not queued and is
    /// dropped.
    /// </summary>
    private static void Connect(Action onConnected)
    {
        // 先尝试一次，如果没网不需要等待
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Every request made before the connection is up is queued here and sent once it is.
            s_connectedCallback += onConnected;
            s_client.Connect(s_ip, s_port, 3, 3);
        }
    }

    /// <summary>
    /// 发送，接受网络消息
    /// </summary>
    /// <param name="message">待发送的消息</param>
    /// <param name="callback">收到消息时的回调</param>
    /// <param name="autoClose">是否自动值</param>
    /// <typeparam name="M1">发送消息类型</typeparam>
    /// <typeparam name="M2">返回消息类型</typeparam>
    public static void RequestAndReceive<M1, M2>(M1 message, Action<M2> callback, bool autoClose = true)
        where M1 : IMessage
        where M2 : IMessage<M2>, new()
    {
        if (s_peer == null)
        {
            Debug.Log("[SharpServer] 未连接服务器，请确认连接");

            // The request is queued as the connected callback, so it is sent only after the first
            // successful connect and uses the peer set there.
            Connect(new Action(delegate
            {
                s_peer.RequestAndReceive(message, callback, 3, null, autoClose);
            }));
        }
        else
        {
            s_peer.RequestAndReceive(message, callback, 3, null, autoClose);
        }
    }

    private static string s_sessionToken = string.Empty;

    /// <summary>
    /// 玩家验签token
    /// </summary>
    /// <value></value>
    public static string SessionToken
    {
        get => s_sessionToken;
        set => s_sessionToken = value;
    }

}
