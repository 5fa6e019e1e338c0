using System;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Hands each reply from the glasses to the handlers registered for its protocol id.
    /// </summary>
    public class InnerNetBridge : SQSingleton<InnerNetBridge>
    {
        private readonly Dictionary<int, Action<Resp>> mHandlers = new Dictionary<int, Action<Resp>>();

        public void Regist(int protocol, Action<Resp> fn)
        {
            // A protocol not yet seen leaves handlers null, and null + fn gives fn alone.
            mHandlers.TryGetValue(protocol, out var handlers);
            // An equal delegate is added only once per protocol; a repeat Regist does nothing.
            if (handlers == null || Array.IndexOf(handlers.GetInvocationList(), fn) < 0)
            {
                mHandlers[protocol] = handlers + fn;
            }
        }

        public void Remove(int protocol, Action<Resp> fn)
        {
            if (mHandlers.TryGetValue(protocol, out var handlers))
            {
                // Removing the last handler stores null, which Invoke treats as having no
                // handlers.
                mHandlers[protocol] = handlers - fn;
            }
        }

        public void Invoke(int protocol, Resp resp)
        {
            if (!mHandlers.TryGetValue(protocol, out var handlers) || handlers == null)
            {
                return;
            }
            // The list is taken before the loop, so handlers added or removed during a call count
            // from the next reply. Each handler has its own try, so one that throws only logs and
            // does not stop the rest.
            foreach (Action<Resp> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(resp);
                }
                catch (Exception e)
                {
                    Logger.LogError("InnerNetBridge " + protocol + ": " + e);
                }
            }
        }
    }
}
