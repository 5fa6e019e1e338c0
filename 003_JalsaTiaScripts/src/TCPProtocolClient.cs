/*
 * A TCP transport that resolves the host when constructed, connects asynchronously and keeps one
 * read outstanding at a time, handing each received chunk to the decoder's buffer. ConnectServer
 * starts the connect, OnConnectServer completes it and issues the first read, and ReceiveCallBack
 * pushes the data and issues the next read. Failures in the callbacks are not thrown to callers;
 * they set mNetworkBroken, which owners read through IsNetworkBroken. Dispose closes the socket
 * once and, when disposing, clears the references that the callbacks check.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using System.Linq;

namespace JalsaTia.Scripts
{
    public sealed class TCPProtocolClient : ProtocolClient
    {
        private TcpClient mTcpClient;
        private IPEndPoint mIPEndPoint;
        /// <summary>
        /// A single BUFFER_SIZE (1024) buffer is reused by every read, so each chunk is pushed to
        /// the decoder before the next read can overwrite it.
        /// </summary>
        private byte[] mRecvBuffer;
        private NetStreamDecoderBase decoder;
        private INetWorkManager mNetManager;
        /// <summary>
        /// Volatile because the asynchronous callbacks set it on other threads while owners poll
        /// it.
        /// </summary>
        private volatile bool mNetworkBroken;
        
        public TCPProtocolClient(string ip, int port, NetStreamDecoderBase decoder, INetWorkManager manager)
        {
            this.decoder = decoder;
            mRecvBuffer = new byte[NetworkConfig.BUFFER_SIZE];
            Logger.Log(ip + "," + port);
            // Accepts a host name or a literal address. The first resolved address is used, and
            // its family picks the socket family below, so an IPv6 result gets an IPv6 socket.
            // Parse runs only when resolution returns no addresses.
            var addresses = Dns.GetHostAddresses(ip);
            IPAddress address = null;
            if (addresses != null && addresses.Length > 0)
            {
                address = addresses[0];
                Logger.Log("IPAddress_IPV4/IPV6----Before：" + ip + "---After：" + address.ToString());
            }
            else
            {
                address = IPAddress.Parse(ip);
                Logger.Log("IPAddress_IPV4----Before：" + ip + "---After：" + address.ToString());
            }
            mIPEndPoint = new IPEndPoint(address, port);
            mTcpClient = new TcpClient(address.AddressFamily);
            mNetManager = manager;
        }

        public void ConnectServer()
        {
            // The state and the flag are set before BeginConnect, so both already read as
            // connecting while the attempt runs.
            mNetManager.NetState = NETSTATE.ns_Connecting;
            ConnectingFlag = true;
            mTcpClient.BeginConnect(mIPEndPoint.Address, mIPEndPoint.Port, OnConnectServer, mTcpClient);
        }

        private void OnConnectServer(IAsyncResult iar)
        {
            Logger.Log($"OnConnectServer");
            // Cleared first so that IsConnecting is false on every exit, including the early
            // returns below.
            ConnectingFlag = false;

            // mTcpClient is null here when Dispose ran during the attempt. The failure is then
            // sent out as a CONNECT_EXCEPTION command instead of an exception.
            if (mTcpClient == null)
            {
                Logger.LogError("OnConnectServer mTcpClient == null return");
                E_NetMsg.sPipe.DispatchCmd("CONNECT_EXCEPTION", "ConnectServer TcpClient异常");
                return;
            }

            if (mNetManager == null)
            {
                Logger.LogError("OnConnectServer mNetManager == null return");
                E_NetMsg.sPipe.DispatchCmd("CONNECT_EXCEPTION", "ConnectServer NetManager异常");
                return;
            }

            try
            {
                // EndConnect rethrows a failed connect, and the catch turns that into
                // mNetworkBroken. If EndConnect succeeds but the socket reports not connected, no
                // read starts and nothing is flagged.
                mTcpClient.EndConnect(iar);
                if (IsConnected)
                {
                    NetworkStream netStream = mTcpClient.GetStream();
                    netStream.BeginRead(mRecvBuffer, 0, mRecvBuffer.Length, mAsyncCallback, null);
                }
            }
            catch (Exception e)
            {
                Logger.Log("TCPProtocolClient Deal Connect Fail : " + e.ToString());
                mNetworkBroken = true;
            }
        }

        public override bool SendData(byte[] buffer, int size)
        {
            try
            {
                // Dumps the whole array, not only the first size bytes. Frames whose dump begins
                // with the fixed prefix are not logged.
                string hexStr1 = string.Join("-", buffer.Select(b => b.ToString("X2")));
                if (!hexStr1.StartsWith("00-00-00-0E-27-10-00-01-00-00-00"))
                {
                    Logger.Log("==>" + hexStr1);
                }


                if (mTcpClient != null && IsConnected)
                {
                    NetworkStream netStream = mTcpClient.GetStream();
                    // Writes the first size bytes synchronously. Any exception is logged and
                    // reported as false.
                    netStream.Write(buffer, 0, size);
                    return true;
                }
                else
                {
                    Logger.LogError("TCPProtocolClient 没有调用 ConnectServer()方法");
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }

            return false;
        }

        public override bool IsConnected
        {
            get
            {
                if (mTcpClient != null)
                {
                    // Connected reflects the socket's state as of its last operation, so a peer
                    // that dropped without notice may still read as true here.
                    if (mTcpClient.Connected)
                    {
                        return true;
                    }
                }
                else
                {
                    Logger.LogError("IsConnected false because mTcpClient==null");
                }

                return false;
            }
        }

        public override bool IsNetworkBroken => mNetworkBroken;

        protected override void ReceiveCallBack(IAsyncResult iar)
        {
            try
            {
                // Each early return here ends the read loop, because no further BeginRead is
                // issued.
                if (mNetworkBroken)
                {
                    return;
                }

                if (mTcpClient == null)
                {
                    Logger.LogError("ReceiveCallBack mTcpClient == null return");
                    return;
                }

                if (!mTcpClient.Connected)
                {
                    Logger.LogError("ReceiveCallBack !mTcpClient.Connected return");
                    return;
                }

                if (mNetManager == null)
                {
                    Logger.LogError("ReceiveCallBack mNetManager == null return");
                    return;
                }

                NetworkStream netStream = mTcpClient.GetStream();
                int rlen = netStream.EndRead(iar);
                // A zero-length read means the server closed the connection.
                if (rlen <= 0)
                {
                    Logger.LogError($"~~~~~~服务器主动断开连接");
                    mNetworkBroken = true;
                    return;
                }

                //**** 数据内容已经在统一线程里处理 ****//
                decoder.Buffer.Push(mRecvBuffer, 0, rlen);

                // The next read is issued only after the chunk has been pushed, which keeps reads
                // strictly one at a time on the shared buffer.
                if (!mNetworkBroken && mTcpClient.Connected)
                {
                    netStream.BeginRead(mRecvBuffer, 0, mRecvBuffer.Length, mAsyncCallback, null);
                }
                else
                {
                    Logger.LogError($"mTcpClient.Connected==false");
                }
            }
            catch (Exception e)
            {
                // Exceptions, such as reading from a socket closed in the meantime, mark the
                // network as broken instead of escaping the callback thread.
                Logger.Log("TCPProtocolClient Receive Deal Fail : " + e);
                mNetworkBroken = true;
            }
        }

        public override void Close()
        {
            Logger.Log("TcpClient.Close");
            // Closes the socket but leaves the field and DisposeFlag untouched, so a later Dispose
            // still runs its cleanup.
            mTcpClient.Close();
        }

        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            Logger.Log($"Dispose disposing:{disposing},DisposeFlag:{DisposeFlag}");
            // DisposeFlag makes repeat calls do nothing.
            if (!DisposeFlag)
            {
                if (mTcpClient != null)
                {
                    Logger.Log("TcpClient.Close");
                    mTcpClient.Close();
                    mTcpClient.TryDispose();
                    mTcpClient = null;
                }
                else
                {
                    Logger.LogError("TCPProtocolClient 没有调用 ConnectServer()方法");
                }

                // Clearing these makes any callback still in flight find mNetManager or mTcpClient
                // null and return.
                if (disposing)
                {
                    mAsyncCallback = null;
                    mRecvBuffer = null;
                    mIPEndPoint = null;
                    decoder = null;
                    mNetManager = null;
                }

                DisposeFlag = true;
            }
        }
    } //end class
} //end namespace
