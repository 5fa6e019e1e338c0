/*
 * Abstract base for a network manager that is also its own lazily created singleton for each T.
 * Subclasses supply login, both SendCmd forms and disposal, and use the protected decoder and
 * bridge fields. Connection status is read from the public protocolClient.
 */
using System;
using Google.Protobuf;

namespace JalsaTia.Scripts
{
    public abstract class BaseNetWorkManager<T> : INetWorkClientManager, INetWorkManager, IDisposable where T : class, new()
    {
        private NETSTATE mNetState;
        protected NetStreamDecoderBase decoder;
        protected IBridge bridge;
        public ProtocolClient protocolClient;

        public NETSTATE NetState
        {
            get => mNetState;
            // Every assignment is logged, including one that sets the same value again.
            set
            {
                mNetState = value;
                Logger.Log($"NetState :{mNetState}");
            }
        }

        public bool IsConnected()
        {
            // Returns false while no client has been assigned.
            return protocolClient != null && protocolClient.IsConnected;
        }

        private static T mInstance;

        public abstract void LoginServer();

        public abstract void SendCmd(ushort reqId, ushort rspId, IMessage msg);
        public abstract void SendCmd(ushort reqId, IMessage msg);

        protected virtual bool Update(float t)
        {
            return false;
        }

        protected BaseNetWorkManager()
        {
        }

        public static T Instance
        {
            get
            {
                // Builds T on the first read. CleanInstance only drops the reference and does not
                // call Dispose, so the next read builds a fresh T.
                if (mInstance == null)
                {
                    mInstance = new T();
                }

                return mInstance;
            }
        }

        public static void CleanInstance()
        {
            if (mInstance != null) mInstance = null;
        }

        public static bool HasInstance()
        {
            return mInstance != null;
        }

        public abstract void Dispose();

        public abstract void Dispose(bool disposing);
    } //end class
} //end namespace
