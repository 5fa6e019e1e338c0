// Part of the engine stand-in: UnityEngine.Events — UnityAction and UnityEvent with runtime
// listeners (AddListener / RemoveListener / RemoveAllListeners / Invoke).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal UnityEventBase() { }

        internal abstract void Clear();

        public void RemoveAllListeners() => Clear();
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> m_Calls = new List<UnityAction>();

        public UnityEvent() { }

        internal override void Clear() => m_Calls.Clear();

        public void AddListener(UnityAction call)
        {
            if (call != null) m_Calls.Add(call);
        }

        /// <summary>
        /// Only the first matching entry is removed in this stub, whereas Unity removes every
        /// registration of that listener.
        /// </summary>
        public void RemoveListener(UnityAction call) => m_Calls.Remove(call);

        public void Invoke()
        {
            foreach (var call in m_Calls.ToArray()) call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

        public UnityEvent() { }

        internal override void Clear() => m_Calls.Clear();

        public void AddListener(UnityAction<T0> call)
        {
            if (call != null) m_Calls.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call) => m_Calls.Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in m_Calls.ToArray()) call(arg0);
        }
    }
}
