// Part of the engine stand-in: GameObject, Component and Behaviour — the in-memory object tree.
// Every GameObject's transform is a RectTransform. Objects standing for art that is not here
// (prefabs from Resources, GameObject.Find / Transform.Find / GetChild misses) are placeholders:
// GetComponent<T>() on them adds a T when none is there.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal readonly RectTransform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_Placeholder;
        internal bool m_IsAsset;   // not in the scene: a loaded prefab, or the player's own hidden objects
        internal int m_Layer;

        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool asset, bool placeholder)
        {
            m_Name = name ?? "";
            m_IsAsset = asset;
            m_Placeholder = placeholder;
            m_Transform = new RectTransform { m_GameObject = this };
            m_Components.Add(m_Transform);
            if (!asset) Engine.roots.Add(this);
        }

        // A new placeholder child of 'parent', at the end of its children.
        internal static GameObject CreatePlaceholderChild(Transform parent, string name)
        {
            var pgo = parent.m_GameObject;
            var go = new GameObject(name, true, true) { m_IsAsset = pgo.m_IsAsset, m_Layer = pgo.m_Layer };
            go.m_Transform.m_Parent = parent;
            parent.m_Children.Add(go.m_Transform);
            return go;
        }

        internal static void SetAssetFlag(GameObject go, bool asset)
        {
            go.m_IsAsset = asset;
            foreach (var child in go.m_Transform.m_Children) SetAssetFlag(child.m_GameObject, asset);
        }

        internal bool InScene => !m_IsAsset && !m_Destroyed;

        public Transform transform => m_Transform;
        public GameObject gameObject => this;

        public int layer
        {
            get => m_Layer;
            // Any value is stored here; Unity accepts only layers 0 to 31 and logs an error for
            // others.
            set => m_Layer = value;
        }

        public bool activeSelf => m_ActiveSelf;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                // A destroyed object answers false in this stub, where Unity throws
                // MissingReferenceException.
                return !m_Destroyed;
            }
        }

        public void SetActive(bool value)
        {
            // A destroyed object ignores the call in this stub, where Unity throws
            // MissingReferenceException.
            if (m_Destroyed || m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            Engine.RefreshTree(this);
        }

        // ---- components ----

        internal Component FindComponent(Type type)
        {
            foreach (var c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        // The type a placeholder gets for GetComponent(type), or null when none fits.
        static Type PlaceholderType(Type type)
        {
            if (type == typeof(TMP_Text)) return typeof(TextMeshProUGUI);
            if (type == typeof(Graphic)) return typeof(Image);
            if (type == typeof(Selectable)) return typeof(Button);
            if (type == typeof(Renderer)) return typeof(SpriteRenderer);
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface) return null;
            if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour) || type == typeof(UIBehaviour))
                return null;
            if (type.ContainsGenericParameters) return null;
            return type;
        }

        internal Component GetOrAddForPlaceholder(Type type)
        {
            var c = FindComponent(type);
            if (c != null || !m_Placeholder || m_Destroyed) return c;
            var concrete = PlaceholderType(type);
            return concrete == null ? null : AddComponent(concrete);
        }

        public T GetComponent<T>() => GetOrAddForPlaceholder(typeof(T)) is T t ? t : default;

        public Component GetComponent(Type type) => GetOrAddForPlaceholder(type);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy)) return;
            foreach (var c in go.m_Components)
                if (!c.m_Destroyed && c is T t) list.Add(t);
            foreach (var child in go.m_Transform.m_Children) Collect(child.m_GameObject, includeInactive, list);
        }

        public T AddComponent<T>() where T : Component => AddComponent(typeof(T)) as T;

        public Component AddComponent(Type componentType)
        {
            // A destroyed object gives null in this stub, where Unity throws
            // MissingReferenceException.
            if (m_Destroyed) return null;
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) ||
                componentType.IsAbstract || componentType.IsInterface || componentType.ContainsGenericParameters)
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType)) return m_Transform;
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && FindComponent(componentType) != null)
            {
                Debug.LogWarning("Can't add component '" + componentType.Name + "' to " + m_Name +
                                 " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                var t = req.m_Type0;
                if (t != null && FindComponent(t) == null && !t.IsAbstract) AddComponent(t);
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Engine.behaviours.Add(mb);
                mb.Refresh();
            }
            return c;
        }

        // ---- finding ----

        // The first active scene object with that name (or slash path), breadth first; else a new
        // placeholder root object of that name (for a path: the root, found or made, and
        // placeholder children down the path, as Transform.Find makes them).
        public static GameObject Find(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            var found = Engine.FindActive(name);
            if (found != null) return found;
            string path = name.Trim('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            GameObject root = null;
            foreach (var r in Engine.roots)
                if (!r.m_Destroyed && r.m_ActiveSelf && r.m_Name == first) { root = r; break; }
            if (root == null) root = new GameObject(first, false, true);
            return slash < 0 ? root : root.m_Transform.Find(path.Substring(slash + 1)).m_GameObject;
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        internal override string GetName() => m_GameObject?.m_Name ?? m_Name;

        internal override void SetName(string value)
        {
            if (m_GameObject != null) m_GameObject.m_Name = value ?? "";
            else m_Name = value ?? "";
        }

        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject?.m_Transform;

        public T GetComponent<T>() => m_GameObject.GetComponent<T>();

        // Searches this object and its parents; on a placeholder with none of them having a T,
        // adds one here (as GetComponent would).
        public T GetComponentInParent<T>()
        {
            // Inactive parents are searched too. Unity's GetComponentInParent<T>() skips inactive
            // objects unless includeInactive is true.
            for (Transform t = m_GameObject.m_Transform; t != null; t = t.m_Parent)
            {
                var found = t.m_GameObject.FindComponent(typeof(T));
                if (found is T hit) return hit;
            }
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>(false);

        // After Instantiate has made this component as a copy (fields already copied).
        internal virtual void OnCloned() { }
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour mb) mb.Refresh();
            }
        }
    }
}
