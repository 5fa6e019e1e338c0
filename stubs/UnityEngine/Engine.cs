// Part of the engine stand-in: its internal state and the steps of a frame — the scene's root
// objects, the live behaviours, coroutines, deferred destroys, async operations, time. Not Unity
// API; Player drives it.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();

        // ---- time ----
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static double lastFrameReal;
        internal static int frameCount;
        internal static int endOfFramePass;
        internal static float time, deltaTime, unscaledDeltaTime, timeScale = 1f;
        internal static bool quitRequested;

        internal static double RealNow => clock.Elapsed.TotalSeconds;

        // ---- the main thread ----
        // The engine's SynchronizationContext, the current one of the thread that runs the frames
        // and the commands: a callback that another thread posts to it runs on that thread in the
        // next frame, after Update.
        sealed class MainThreadContext : SynchronizationContext
        {
            internal readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> posted = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));

            public override SynchronizationContext CreateCopy() => this;
        }

        static readonly MainThreadContext s_MainContext = new MainThreadContext();

        internal static void EnterMainThread()
        {
            if (SynchronizationContext.Current != s_MainContext) SynchronizationContext.SetSynchronizationContext(s_MainContext);
        }

        static void RunPosted()
        {
            while (s_MainContext.posted.TryDequeue(out var p))
            {
                try { p.Key(p.Value); }
                catch (Exception e) { Debug.LogExceptionInternal(e); }
            }
        }

        // ---- magic methods ----
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Magic = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal static MethodInfo FindMagic(Type type, string name)
        {
            lock (s_Magic)
            {
                if (!s_Magic.TryGetValue(type, out var byName)) s_Magic[type] = byName = new Dictionary<string, MethodInfo>();
                if (byName.TryGetValue(name, out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                                    null, Type.EmptyTypes, null);
                    if (m != null && !m.IsAbstract && !m.ContainsGenericParameters) break;
                    m = null;
                }
                byName[name] = m;
                return m;
            }
        }

        internal static object CallMagic(MonoBehaviour mb, string name)
        {
            var m = FindMagic(mb.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogExceptionInternal(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogExceptionInternal(e);
            }
            return null;
        }

        internal static void Safe(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogExceptionInternal(e); }
        }

        // ---- activation ----

        // Runs Refresh on every behaviour of the subtree, parents first.
        internal static void RefreshTree(GameObject go)
        {
            if (go.m_Destroyed) return;
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb) mb.Refresh();
            foreach (var child in go.m_Transform.m_Children.ToArray())
                RefreshTree(child.m_GameObject);
        }

        // ---- finding (GameObject.Find and the player's paths) ----

        internal static GameObject FindActive(string name)
        {
            if (name.IndexOf('/') >= 0)
            {
                string path = name.Trim('/');
                bool fromRoot = name.StartsWith("/");
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? "" : path.Substring(slash + 1);
                foreach (var go in ActiveBreadthFirst(fromRoot))
                {
                    if (go.m_Name != first) continue;
                    var hit = WalkActive(go, rest);
                    if (hit != null) return hit;
                }
                return null;
            }
            foreach (var go in ActiveBreadthFirst(false))
                if (go.m_Name == name) return go;
            return null;
        }

        internal static GameObject WalkActive(GameObject go, string rest)
        {
            foreach (var seg in rest.Split('/'))
            {
                if (seg.Length == 0) continue;
                GameObject next = null;
                foreach (var c in go.m_Transform.m_Children)
                    if (!c.m_Destroyed && c.m_GameObject.m_Name == seg && c.m_GameObject.m_ActiveSelf) { next = c.m_GameObject; break; }
                if (next == null) return null;
                go = next;
            }
            return go;
        }

        internal static IEnumerable<GameObject> ActiveBreadthFirst(bool rootsOnly)
        {
            var queue = new Queue<GameObject>();
            foreach (var r in roots.ToArray())
                if (!r.m_Destroyed && r.m_ActiveSelf) queue.Enqueue(r);
            while (queue.Count > 0)
            {
                var go = queue.Dequeue();
                yield return go;
                if (rootsOnly) continue;
                foreach (var c in go.m_Transform.m_Children.ToArray())
                    if (!c.m_Destroyed && c.m_GameObject.m_ActiveSelf) queue.Enqueue(c.m_GameObject);
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj)
        {
            if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        internal static void ProcessDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var obj in batch)
                {
                    if (obj.m_Destroyed) continue;
                    switch (obj)
                    {
                        case GameObject go:
                            DestroyGameObjectNow(go);
                            break;
                        case Transform t:
                            Debug.LogError("Can't destroy Transform component of '" + t.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                            break;
                        case Component c:
                            DestroyComponentNow(c);
                            break;
                        default:
                            obj.m_Destroyed = true;
                            break;
                    }
                }
            }
        }

        static void CollectTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var c in go.m_Transform.m_Children) CollectTree(c.m_GameObject, list);
        }

        internal static void DestroyGameObjectNow(GameObject go)
        {
            var tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (var g in tree)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed) EndBehaviour(mb);
            foreach (var g in tree)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed && mb.m_Awoken) CallMagic(mb, "OnDestroy");
            var t = go.m_Transform;
            if (t.m_Parent != null && !t.m_Parent.m_Destroyed) t.m_Parent.m_Children.Remove(t);
            roots.Remove(go);
            foreach (var g in tree)
            {
                foreach (var c in g.m_Components)
                {
                    c.m_Destroyed = true;
                    if (c is MonoBehaviour mb) Forget(mb);
                }
                g.m_Destroyed = true;
            }
        }

        static void DestroyComponentNow(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                EndBehaviour(mb);
                if (mb.m_Awoken) CallMagic(mb, "OnDestroy");
                Forget(mb);
            }
            c.m_GameObject?.m_Components.Remove(c);
            c.m_Destroyed = true;
        }

        // OnDisable (when it was enabled) and its coroutines stopped.
        static void EndBehaviour(MonoBehaviour mb)
        {
            if (mb.m_EnabledState)
            {
                mb.m_EnabledState = false;
                CallMagic(mb, "OnDisable");
            }
            mb.StopCoroutinesInternal();
        }

        static void Forget(MonoBehaviour mb)
        {
            behaviours.Remove(mb);
            pendingStart.Remove(mb);
        }

        // ---- coroutines ----

        // Runs the coroutine until it waits for something or ends.
        internal static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                if (c.m_Stack.Count == 0) { Finish(c); return; }
                var top = c.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogExceptionInternal(e);
                    Finish(c);
                    return;
                }
                if (c.m_Done) return;
                if (!moved)
                {
                    c.m_Stack.Pop();
                    continue;
                }
                switch (top.Current)
                {
                    case null:
                        c.m_Wait = Coroutine.Wait.NextFrame;
                        c.m_Frame = frameCount;
                        return;
                    case WaitForSeconds w:
                        c.m_Wait = Coroutine.Wait.Seconds;
                        c.m_Frame = frameCount;
                        c.m_Until = time + w.m_Seconds;
                        return;
                    case WaitForEndOfFrame _:
                        c.m_Wait = Coroutine.Wait.EndOfFrame;
                        c.m_Frame = endOfFramePass;
                        return;
                    case WaitUntil u:
                        if (u.m_Predicate == null || Check(u.m_Predicate)) continue;
                        c.m_Wait = Coroutine.Wait.Until;
                        c.m_Predicate = u.m_Predicate;
                        return;
                    case IEnumerator nested:
                        c.m_Stack.Push(nested);
                        continue;
                    case Coroutine other:
                        if (other.m_Done) continue;
                        c.m_Wait = Coroutine.Wait.Routine;
                        c.m_Other = other;
                        return;
                    case AsyncOperation op:
                        c.m_Wait = Coroutine.Wait.Operation;
                        c.m_Operation = op;
                        c.m_Frame = frameCount;
                        return;
                    default:
                        c.m_Wait = Coroutine.Wait.NextFrame;
                        c.m_Frame = frameCount;
                        return;
                }
            }
        }

        static bool Check(Func<bool> predicate)
        {
            try { return predicate(); }
            catch (Exception e)
            {
                Debug.LogExceptionInternal(e);
                return true;
            }
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            c.m_Owner?.m_Coroutines.Remove(c);
        }

        static bool Ready(Coroutine c)
        {
            switch (c.m_Wait)
            {
                case Coroutine.Wait.NextFrame: return frameCount > c.m_Frame;
                case Coroutine.Wait.Seconds: return frameCount > c.m_Frame && time >= c.m_Until;
                case Coroutine.Wait.Until: return Check(c.m_Predicate);
                case Coroutine.Wait.Routine: return c.m_Other.m_Done;
                case Coroutine.Wait.Operation: return c.m_Operation.m_Done;
                default: return false;
            }
        }

        internal static void RunCoroutines()
        {
            foreach (var c in coroutines.ToArray())
                if (!c.m_Done && c.m_Wait != Coroutine.Wait.EndOfFrame && Ready(c)) Step(c);
            coroutines.RemoveAll(c => c.m_Done);
        }

        internal static void RunEndOfFrame()
        {
            endOfFramePass++;
            foreach (var c in coroutines.ToArray())
                if (!c.m_Done && c.m_Wait == Coroutine.Wait.EndOfFrame && c.m_Frame < endOfFramePass) Step(c);
            coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- async operations ----

        internal static void Track(AsyncOperation op)
        {
            lock (s_Operations) s_Operations.Add(op);
        }

        static void CompleteOperations()
        {
            AsyncOperation[] ready;
            lock (s_Operations)
            {
                ready = s_Operations.FindAll(o => o.m_Finished).ToArray();
                s_Operations.RemoveAll(o => o.m_Finished);
            }
            foreach (var op in ready) op.Complete();
        }

        // ---- the frame ----

        internal static void RunFrame()
        {
            EnterMainThread();
            double now = RealNow;
            unscaledDeltaTime = (float)Math.Min(0.1, Math.Max(0.0, now - lastFrameReal));
            lastFrameReal = now;
            deltaTime = unscaledDeltaTime * timeScale;
            time += deltaTime;
            frameCount++;

            Input.NewFrame();
            CompleteOperations();

            foreach (var mb in pendingStart.ToArray())
            {
                pendingStart.Remove(mb);
                if (mb.m_Destroyed || mb.m_Started || !mb.m_EnabledState) continue;
                mb.m_Started = true;
                var result = CallMagic(mb, "Start");
                if (result is IEnumerator routine && mb.ActiveInScene) mb.StartCoroutine(routine);
            }

            // FixedUpdate runs exactly once per frame, just before Update. Unity runs it on its
            // fixed timestep instead, zero or more times in a frame.
            var live = behaviours.ToArray();
            foreach (var mb in live)
                if (mb.m_Started && mb.m_EnabledState && !mb.m_Destroyed) CallMagic(mb, "FixedUpdate");
            foreach (var mb in live)
                if (mb.m_Started && mb.m_EnabledState && !mb.m_Destroyed) CallMagic(mb, "Update");

            RunPosted();
            RunCoroutines();
            RunEndOfFrame();
            ProcessDestroys();
        }

        // Drops every object, coroutine, pending operation and input; the clock starts again.
        internal static void Reset()
        {
            foreach (var go in roots.ToArray()) MarkDestroyed(go);
            foreach (var mb in behaviours.ToArray())
            {
                mb.m_Destroyed = true;
                if (mb.m_GameObject != null) mb.m_GameObject.m_Destroyed = true;
            }
            roots.Clear();
            behaviours.Clear();
            pendingStart.Clear();
            foreach (var c in coroutines) c.m_Done = true;
            coroutines.Clear();
            pendingDestroy.Clear();
            lock (s_Operations) s_Operations.Clear();
            while (s_MainContext.posted.TryDequeue(out _)) { }
            time = deltaTime = unscaledDeltaTime = 0f;
            timeScale = 1f;
            frameCount = 0;
            endOfFramePass = 0;
            quitRequested = false;
            clock.Restart();
            lastFrameReal = 0;
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (var c in go.m_Transform.m_Children) MarkDestroyed(c.m_GameObject);
            foreach (var c in go.m_Components) c.m_Destroyed = true;
            go.m_Destroyed = true;
        }
    }
}
