// Part of the engine stand-in: UnityEngine.Object, the base of every engine object. A destroyed
// object compares equal to null; Destroy is carried out at the end of the frame; Instantiate clones
// an object tree (see Clone below).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        internal string m_Name = "";
        internal bool m_Destroyed;

        internal virtual string GetName() => m_Name;
        internal virtual void SetName(string value) => m_Name = value ?? "";

        public string name
        {
            get => GetName();
            set => SetName(value);
        }

        // Null, or destroyed: what Unity's overloaded comparisons treat as null.
        internal static bool IsNull(Object o) => o is null || o.m_Destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => !IsNull(exists);

        public override bool Equals(object other)
        {
            if (other is Object o) return this == o;
            return other == null && m_Destroyed;
        }

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        public override string ToString() => IsNull(this) ? "null" : name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            Engine.QueueDestroy(obj);
        }

        /// <summary>
        /// This does nothing in this stub; in Unity it keeps the object alive when a new scene is
        /// loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return (T)Clone(original, parent);
        }

        // A shallow copy of a non-scene object (texture, sprite, material, ...).
        internal virtual Object CloneAsset()
        {
            var copy = (Object)MemberwiseClone();
            copy.m_Destroyed = false;
            return copy;
        }

        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject go)
                return CloneGameObject(go, parent, out _);
            if (original is Component c)
            {
                CloneGameObject(c.gameObject, parent, out var map);
                return map.TryGetValue(c, out var copy) ? copy : null;
            }
            var asset = original.CloneAsset();
            asset.m_Name = original.m_Name + "(Clone)";
            return asset;
        }

        sealed class RefComparer : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b) => ReferenceEquals(a, b);
            public int GetHashCode(Object o) => RuntimeHelpers.GetHashCode(o);
        }

        // Clones the tree of 'source': names ("(Clone)" on the root), active flags, layers, the
        // placeholder flag, transforms, and components by type. A component's serialized fields
        // (public or [SerializeField], as Unity copies them) are copied shallowly: references to
        // objects inside the cloned tree point at their copies, lists and arrays are new lists with
        // the same elements, UnityEvents are fresh (no listeners). Other fields keep what the new
        // component's constructor gave them. Awake/OnEnable run on the copy when it is active.
        static GameObject CloneGameObject(GameObject source, Transform parent, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(new RefComparer());
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(source, map, pairs);
            root.m_Name = source.m_Name + "(Clone)";

            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);

            var rt = root.m_Transform;
            if (!IsNull(parent))
            {
                rt.m_Parent = parent;
                parent.m_Children.Add(rt);
                GameObject.SetAssetFlag(root, parent.m_GameObject.m_IsAsset);
            }
            else
            {
                rt.m_LocalPosition = source.m_Transform.position;
                rt.m_LocalRotation = source.m_Transform.rotation;
                GameObject.SetAssetFlag(root, false);
                Engine.roots.Add(root);
            }

            foreach (var p in pairs)
            {
                if (p.Value is MonoBehaviour mb) Engine.behaviours.Add(mb);
                p.Value.OnCloned();
            }
            Engine.RefreshTree(root);
            return root;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.m_Name, true, src.m_Placeholder);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_Layer = src.m_Layer;
            map[src] = go;
            var st = src.m_Transform;
            var dt = go.m_Transform;
            map[st] = dt;
            dt.CopyValuesFrom(st);
            foreach (var c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (var child in st.m_Children)
            {
                if (child.m_Destroyed) continue;
                var cgo = CopyTree(child.m_GameObject, map, pairs);
                cgo.m_Transform.m_Parent = dt;
                dt.m_Children.Add(cgo.m_Transform);
            }
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_SerializedFields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] SerializedFields(Type type)
        {
            lock (s_SerializedFields)
            {
                if (s_SerializedFields.TryGetValue(type, out var cached)) return cached;
                var list = new List<FieldInfo>();
                for (var t = type; t != null && t != typeof(Component); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsNotSerialized) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                        if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        list.Add(f);
                    }
                }
                var arr = list.ToArray();
                s_SerializedFields[type] = arr;
                return arr;
            }
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            foreach (var f in SerializedFields(src.GetType()))
            {
                object v = f.GetValue(src);
                if (v is UnityEventBase ev)
                {
                    // Unity's Instantiate copies an event's persistent listeners. Here the copy
                    // gets a new event with none.
                    if (f.GetValue(dst) == null) f.SetValue(dst, Activator.CreateInstance(ev.GetType(), true));
                    continue;
                }
                f.SetValue(dst, Remap(v, map));
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out var r) ? r : o;
                case Array arr when arr.Rank == 1:
                {
                    var copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                    for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                    return copy;
                }
                case IList list when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                {
                    var copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var item in list) copy.Add(Remap(item, map));
                    return copy;
                }
                default:
                    // A plain [Serializable] class held in a field is shared with the source here.
                    // Unity's Instantiate gives the copy its own instance.
                    return v;
            }
        }
    }
}
