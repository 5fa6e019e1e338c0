using System;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// What a listener gets: the object the sender dispatched with (null when it sent none).
    /// </summary>
    public struct EventArguments
    {
        public object param;
    }

    /// <summary>
    /// An event pipe: listeners register under a name and get every dispatch of that name, on the
    /// sender's thread, in the order they registered.
    /// </summary>
    public class Notifier
    {
        public delegate void Eventhandler(ref EventArguments ea);

        private readonly Dictionary<string, List<Eventhandler>> mHandlers = new Dictionary<string, List<Eventhandler>>();

        public void Regist(string name, Eventhandler handler)
        {
            lock (mHandlers)
            {
                if (!mHandlers.TryGetValue(name, out var list))
                {
                    list = new List<Eventhandler>();
                    mHandlers.Add(name, list);
                }
                if (!list.Contains(handler))
                {
                    list.Add(handler);
                }
            }
        }

        public void Remove(string name, Eventhandler handler)
        {
            lock (mHandlers)
            {
                if (mHandlers.TryGetValue(name, out var list))
                {
                    list.Remove(handler);
                }
            }
        }

        public void DispatchCmd(string name)
        {
            DispatchCmd(name, null);
        }

        public void DispatchCmd(string name, object param)
        {
            Eventhandler[] handlers;
            lock (mHandlers)
            {
                if (!mHandlers.TryGetValue(name, out var list) || list.Count == 0)
                {
                    return;
                }
                // A copy, so listeners may register or remove while the event runs.
                handlers = list.ToArray();
            }

            var ea = new EventArguments { param = param };
            foreach (var handler in handlers)
            {
                try
                {
                    handler(ref ea);
                }
                catch (Exception e)
                {
                    Logger.LogError("DispatchCmd " + name + ": " + e);
                }
            }
        }

        public void DispatchCmdInt(string name, int value)
        {
            DispatchCmd(name, new IntValue { value = value });
        }

        public void DispatchCmdFloat(string name, float value)
        {
            DispatchCmd(name, new FloatValue { value = value });
        }
    }

    /// <summary>An int sent through a Notifier.</summary>
    public class IntValue
    {
        public int value;

        public static explicit operator int(IntValue v)
        {
            return v.value;
        }
    }

    /// <summary>A float sent through a Notifier.</summary>
    public class FloatValue
    {
        public float value;
    }

    /// <summary>Panel open and close notices of UIPanelManager and BasePanel.</summary>
    public static class FoundationEventsCenter
    {
        public static Notifier sNotifier = new Notifier();
    }

    /// <summary>Connection events of the clinic server link: CONNECTED, DISCONNECTED, CONNECT_FAILED, CONNECT_EXCEPTION, REQ_TIMEOUT.</summary>
    public static class E_NetMsg
    {
        public static Notifier sPipe = new Notifier();
    }
}
