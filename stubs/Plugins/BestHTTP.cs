// Stand-in for the BestHTTP asset's WebSocket client (BestHTTP.WebSocket), handing on to
// System.Net.WebSockets.ClientWebSocket. As in the asset, the events come on the main thread: a
// hidden object hands them out once a frame. Text frames go out one after another, in the order
// Send was called.
using System;
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public class HTTPResponse
    {
        public int StatusCode { get; internal set; }
        public string Message { get; internal set; }
    }

    public class HTTPRequest
    {
        /// <summary>The server's answer to the upgrade request; null while none came.</summary>
        public HTTPResponse Response { get; internal set; }
    }
}

namespace BestHTTP.WebSocket
{
    public delegate void OnWebSocketOpenDelegate(WebSocket webSocket);
    public delegate void OnWebSocketMessageDelegate(WebSocket webSocket, string message);
    public delegate void OnWebSocketBinaryDelegate(WebSocket webSocket, byte[] data);
    public delegate void OnWebSocketErrorDelegate(WebSocket webSocket, string reason);
    public delegate void OnWebSocketClosedDelegate(WebSocket webSocket, UInt16 code, string message);

    public class WebSocket
    {
        public OnWebSocketOpenDelegate OnOpen;
        public OnWebSocketMessageDelegate OnMessage;
        public OnWebSocketBinaryDelegate OnBinary;
        public OnWebSocketErrorDelegate OnError;
        public OnWebSocketClosedDelegate OnClosed;

        private readonly Uri mUri;
        private readonly ClientWebSocket mSocket = new ClientWebSocket();
        private readonly object mSendLock = new object();
        private Task mSending = Task.FromResult(0);
        private bool mClosing;

        public WebSocket(Uri uri)
        {
            mUri = uri;
            InternalRequest = new HTTPRequest();
        }

        public HTTPRequest InternalRequest { get; }

        public bool IsOpen => mSocket.State == WebSocketState.Open && !mClosing;

        public void Open()
        {
            WebSocketEvents.Ensure();
            mSocket.ConnectAsync(mUri, CancellationToken.None).ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    Post(() => OnError?.Invoke(this, t.Exception.GetBaseException().Message));
                    return;
                }
                // Unlike the BestHTTP asset, whose Response holds the server's real upgrade reply,
                // this stub always sets a fixed 101 once the connect succeeds.
                InternalRequest.Response = new HTTPResponse { StatusCode = 101, Message = "Switching Protocols" };
                Post(() => OnOpen?.Invoke(this));
                Receive();
            });
        }

        public void Send(string message)
        {
            var bytes = new ArraySegment<byte>(Encoding.UTF8.GetBytes(message));
            lock (mSendLock)
            {
                mSending = mSending.ContinueWith(_ => mSocket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None)).Unwrap();
            }
        }

        /// <summary>Closes once the frames already sent have gone out; OnClosed follows.</summary>
        public void Close()
        {
            mClosing = true;
            lock (mSendLock)
            {
                mSending = mSending.ContinueWith(_ => mSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None)).Unwrap();
            }
        }

        private async void Receive()
        {
            var buffer = new byte[8192];
            var message = new System.IO.MemoryStream();
            try
            {
                while (true)
                {
                    var result = await mSocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        ushort code = (ushort)(result.CloseStatus ?? WebSocketCloseStatus.NormalClosure);
                        string reason = result.CloseStatusDescription ?? "";
                        if (mSocket.State == WebSocketState.CloseReceived)
                        {
                            await mSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        }
                        Post(() => OnClosed?.Invoke(this, code, reason));
                        return;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage)
                    {
                        continue;
                    }
                    byte[] data = message.ToArray();
                    message.SetLength(0);
                    if (result.MessageType == WebSocketMessageType.Text)
                    {
                        string text = Encoding.UTF8.GetString(data);
                        Post(() => OnMessage?.Invoke(this, text));
                    }
                    else
                    {
                        Post(() => OnBinary?.Invoke(this, data));
                    }
                }
            }
            catch (Exception e)
            {
                if (!mClosing)
                {
                    Post(() => OnError?.Invoke(this, e.GetBaseException().Message));
                }
            }
        }

        private static void Post(Action action)
        {
            WebSocketEvents.Queue.Enqueue(action);
        }
    }

    /// <summary>The hidden object that hands the sockets' events out on the main thread, once a frame.</summary>
    internal class WebSocketEvents : MonoBehaviour
    {
        internal static readonly ConcurrentQueue<Action> Queue = new ConcurrentQueue<Action>();
        private static WebSocketEvents sRunner;

        /// <summary>Made by the first socket's Open (on the main thread), and again after a scene reset.</summary>
        internal static void Ensure()
        {
            if (sRunner == null)
            {
                sRunner = new GameObject("[BestHTTP]").AddComponent<WebSocketEvents>();
            }
        }

        private void Update()
        {
            while (Queue.TryDequeue(out var action))
            {
                action();
            }
        }
    }
}
