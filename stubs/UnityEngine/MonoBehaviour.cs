// Part of the engine stand-in: MonoBehaviour (its Awake/OnEnable/Start/Update/FixedUpdate/
// OnDisable/OnDestroy found by reflection, at any access level), coroutines and what they can wait
// for (null, WaitForSeconds, WaitForEndOfFrame, WaitUntil, a nested IEnumerator, a Coroutine, an
// AsyncOperation).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started, m_EnabledState;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        internal bool ActiveInScene => !m_Destroyed && m_GameObject != null && m_GameObject.InScene && m_GameObject.activeInHierarchy;

        // Brings the behaviour's state in line with its object's: Awake on first activation,
        // OnEnable / OnDisable when "active and enabled" changes, coroutines stopped when the
        // object goes inactive.
        internal void Refresh()
        {
            if (m_Destroyed) return;
            bool active = ActiveInScene;
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                Engine.CallMagic(this, "Awake");
                if (m_Destroyed) return;
                active = ActiveInScene;
            }
            bool want = active && m_Enabled;
            if (want && !m_EnabledState)
            {
                m_EnabledState = true;
                if (!m_Started && !Engine.pendingStart.Contains(this)) Engine.pendingStart.Add(this);
                Engine.CallMagic(this, "OnEnable");
            }
            else if (!want && m_EnabledState)
            {
                m_EnabledState = false;
                Engine.CallMagic(this, "OnDisable");
            }
            if (!ActiveInScene) StopCoroutinesInternal();
        }

        internal void StopCoroutinesInternal()
        {
            if (m_Coroutines.Count == 0) return;
            foreach (var c in m_Coroutines.ToArray()) c.m_Done = true;
            m_Coroutines.Clear();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (!ActiveInScene)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            m_Coroutines.Add(c);
            Engine.coroutines.Add(c);
            Engine.Step(c);
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null || !ReferenceEquals(routine.m_Owner, this)) return;
            routine.m_Done = true;
            m_Coroutines.Remove(routine);
        }
    }

    public class YieldInstruction
    {
        internal YieldInstruction() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { NextFrame, Seconds, EndOfFrame, Until, Routine, Operation }

        internal readonly MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal Wait m_Wait;
        internal int m_Frame;          // frame (or end-of-frame pass) it was suspended in
        internal float m_Until;        // Time.time to wait for
        internal Func<bool> m_Predicate;
        internal Coroutine m_Other;
        internal AsyncOperation m_Operation;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
        public WaitForEndOfFrame() { }
    }

    public sealed class WaitUntil
    {
        internal readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
    }

    // An operation that finishes later: its completion (isDone, the completed event) is always seen
    // on the player's thread, at the start of a frame.
    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool m_Finished;   // set by whoever does the work, on any thread
        internal bool m_Done;                // set on the player's thread
        Action<AsyncOperation> m_Completed;

        internal AsyncOperation() { }

        internal bool isDone => m_Done;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_Done) Engine.Safe(() => value?.Invoke(this));
                else m_Completed += value;
            }
            remove => m_Completed -= value;
        }

        // Marks the work finished; the operation completes at the next frame.
        internal void Finish()
        {
            m_Finished = true;
        }

        internal void Complete()
        {
            if (m_Done) return;
            m_Done = true;
            var handlers = m_Completed;
            m_Completed = null;
            if (handlers == null) return;
            foreach (Action<AsyncOperation> h in handlers.GetInvocationList()) Engine.Safe(() => h(this));
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        internal ResourceRequest() { }

        public Object asset => m_Asset;
    }
}
