/*
 * Abstract transport base that fixes the receive callback and exposes connected, connecting and
 * broken-network status for a subclass to drive.
 */
using System;

namespace JalsaTia.Scripts
{
    public abstract class ProtocolClient : IDisposable
    {
        protected AsyncCallback mAsyncCallback;

        protected bool DisposeFlag;
        protected bool ConnectingFlag;

        public abstract bool IsConnected { get; }

        protected ProtocolClient()
        {
            // Binds the delegate once, so subclasses can pass the same instance to every
            // asynchronous read.
            mAsyncCallback = ReceiveCallBack;
        }

        protected abstract void ReceiveCallBack(IAsyncResult iar);

        public abstract bool SendData(byte[] buffer, int size);

        public abstract void Close();

        public abstract void Dispose();

        protected abstract void Dispose(bool disposing);

        public virtual bool IsNetworkBroken => false;

        public bool IsConnecting()
        {
            return ConnectingFlag;
        }
    }
} //end namespace
