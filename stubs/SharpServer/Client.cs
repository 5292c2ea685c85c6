// Stand-in for the SharpServer network client library: a TCP client whose replies reach the caller's main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;

namespace SharpServer
{
    public enum PeerEventType
    {
        Connected,
        Closed,
    }

    public interface IPeer
    {
        /// <summary>
        /// Sends the message and hands the reply to the callback. Safe to call from any thread.
        /// With autoClose the connection is closed after the reply, once no other reply is awaited.
        /// </summary>
        void RequestAndReceive<M1, M2>(M1 message, Action<M2> callback, int retries, object state, bool autoClose)
            where M1 : IMessage
            where M2 : IMessage<M2>, new();
    }

    public class Client
    {
        private readonly Action<PeerEventType, object> onEvent;

        private readonly SynchronizationContext context;

        private readonly int sndBuf;

        private readonly int rcvBuf;

        /// <summary>
        /// True from Connect until the connection is closed; a Connect meanwhile adds nothing, the
        /// coming Connected event serves it.
        /// </summary>
        private bool busy;

        /// <summary>
        /// The address given here is not used: Connect names the address. Events are posted to
        /// the constructing thread's SynchronizationContext (called directly when there is none).
        /// </summary>
        public Client(string ip, int sndBuf, int rcvBuf, int ack, Action<PeerEventType, object> onEvent)
        {
            this.sndBuf = sndBuf;
            this.rcvBuf = rcvBuf;
            this.onEvent = onEvent;
            context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Connects once in the background and reports Connected with the IPeer, or Closed when the
        /// connect fails. Retries and interval are not used: this client makes no reconnects of its own.
        /// </summary>
        public void Connect(string ip, int port, int retries, int interval)
        {
            lock (this)
            {
                if (busy)
                {
                    return;
                }
                busy = true;
            }
            Task.Run(async () =>
            {
                var tcp = new TcpClient { SendBufferSize = sndBuf, ReceiveBufferSize = rcvBuf, NoDelay = true };
                try
                {
                    await tcp.ConnectAsync(ip, port);
                }
                catch (SocketException)
                {
                    tcp.Dispose();
                    OnClosed();
                    return;
                }
                var peer = new Peer(this, tcp);
                Post(() => onEvent(PeerEventType.Connected, peer));
                await peer.Receive();
            });
        }

        /// <summary>
        /// Always false: there are no automatic reconnects.
        /// </summary>
        public bool IsRetrying()
        {
            return false;
        }

        internal void Post(Action action)
        {
            if (context == null)
            {
                action();
            }
            else
            {
                context.Post(_ => action(), null);
            }
        }

        internal void OnClosed()
        {
            lock (this)
            {
                busy = false;
                Post(() => onEvent(PeerEventType.Closed, null));
            }
        }
    }

    internal class Peer : IPeer
    {
        private sealed class Pending
        {
            internal Action<byte[]> handle;
            internal bool autoClose;
        }

        private readonly Client client;

        private readonly TcpClient tcp;

        private readonly NetworkStream stream;

        /// <summary>
        /// The server answers in request order, so replies are matched first in, first out.
        /// </summary>
        private readonly Queue<Pending> pending = new Queue<Pending>();

        private bool closed;

        /// <summary>
        /// True once Closed was reported for this connection (it is reported once).
        /// </summary>
        private bool reported;

        internal Peer(Client client, TcpClient tcp)
        {
            this.client = client;
            this.tcp = tcp;
            stream = tcp.GetStream();
        }

        public void RequestAndReceive<M1, M2>(M1 message, Action<M2> callback, int retries, object state, bool autoClose)
            where M1 : IMessage
            where M2 : IMessage<M2>, new()
        {
            byte[] frame = Frame.Build(SharpServerConfig.MessageTable[typeof(M1)].msgid, message);
            var parser = new MessageParser<M2>(() => new M2());
            lock (pending)
            {
                // On a closed connection the request is lost, as on a dropped link.
                if (closed)
                {
                    return;
                }
                pending.Enqueue(new Pending { handle = body => callback(parser.ParseFrom(body)), autoClose = autoClose });
                try
                {
                    stream.Write(frame);
                }
                catch (IOException)
                {
                    Close();
                }
            }
        }

        internal async Task Receive()
        {
            try
            {
                while (true)
                {
                    var frame = await Frame.ReadAsync(stream);
                    if (frame == null)
                    {
                        break;
                    }
                    Pending request;
                    lock (pending)
                    {
                        request = pending.Dequeue();
                    }
                    byte[] body = frame.Value.body;
                    client.Post(() =>
                    {
                        request.handle(body);
                        if (request.autoClose)
                        {
                            lock (pending)
                            {
                                if (pending.Count == 0)
                                {
                                    Close();
                                    // Reported now, in order with this reply, so a request made on a later frame connects
                                    // anew instead of going to this closed peer.
                                    reported = true;
                                    client.OnClosed();
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            bool report;
            lock (pending)
            {
                Close();
                report = !reported;
                reported = true;
            }
            if (report)
            {
                client.OnClosed();
            }
        }

        private void Close()
        {
            closed = true;
            tcp.Close();
        }
    }
}
