// Part of the engine stand-in: Transform and RectTransform (position, rotation, scale, the parent
// and children). Find and GetChild make placeholder children when nothing is there, standing for
// the prefab's art that does not exist here.
using System;
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Unity also names World = 0. Here 0 has no name, and Rotate treats every value except Self as
    /// world space.
    /// </summary>
    public enum Space
    {
        Self = 1,
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly System.Collections.Generic.List<Transform> m_Children = new System.Collections.Generic.List<Transform>();
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        internal virtual void CopyValuesFrom(Transform src)
        {
            m_LocalPosition = src.m_LocalPosition;
            m_LocalRotation = src.m_LocalRotation;
            m_LocalScale = src.m_LocalScale;
        }

        public Vector3 localPosition
        {
            get => m_LocalPosition;
            set => m_LocalPosition = value;
        }

        public Quaternion localRotation
        {
            get => m_LocalRotation;
            set => m_LocalRotation = value;
        }

        public Vector3 localScale
        {
            get => m_LocalScale;
            set => m_LocalScale = value;
        }

        public Vector3 localEulerAngles
        {
            get => m_LocalRotation.ToEuler();
            set => m_LocalRotation = Quaternion.Euler(value);
        }

        /// <summary>
        /// Unity makes lossyScale public, but this stub keeps it internal.
        /// </summary>
        internal Vector3 lossyScale => m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

        public Vector3 position
        {
            get => m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition);
            set => m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => m_Parent == null ? m_LocalRotation : Quaternion.Mul(m_Parent.rotation, m_LocalRotation);
            set => m_LocalRotation = m_Parent == null ? value : Quaternion.Mul(Quaternion.Inverse(m_Parent.rotation), value);
        }

        public Vector3 TransformPoint(Vector3 position) =>
            this.position + Quaternion.Rotate(rotation, Vector3.Scale(lossyScale, position));

        public Vector3 InverseTransformPoint(Vector3 position) =>
            Vector3.Unscale(Quaternion.Rotate(Quaternion.Inverse(rotation), position - this.position), lossyScale);

        public void Translate(Vector3 translation) => position = position + Quaternion.Rotate(rotation, translation);

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) m_LocalRotation = Quaternion.Mul(m_LocalRotation, q);
            else rotation = Quaternion.Mul(q, rotation);
        }

        // ---- hierarchy ----

        public Transform parent
        {
            get => m_Parent;
            set => SetParent(value, true);
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        // Whether this transform is 'parent' itself or lies anywhere under it.
        public bool IsChildOf(Transform parent)
        {
            for (var t = this; t != null; t = t.m_Parent)
                if (ReferenceEquals(t, parent)) return true;
            return false;
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (m_Destroyed || m_GameObject == null) return;
            if (IsNull(parent)) parent = null;
            for (var t = parent; t != null; t = t.m_Parent)
            {
                if (t == this)
                {
                    Debug.LogError("SetParent: a transform can't be the parent of itself or of its parents");
                    return;
                }
            }
            if (ReferenceEquals(parent, m_Parent)) return;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            var go = m_GameObject;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else Engine.roots.Remove(go);
            m_Parent = parent;
            if (parent != null)
            {
                parent.m_Children.Add(this);
                GameObject.SetAssetFlag(go, parent.m_GameObject.m_IsAsset);
            }
            else if (!go.m_IsAsset)
            {
                Engine.roots.Add(go);
            }
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                m_LocalScale = parent == null ? ws : Vector3.Unscale(ws, parent.lossyScale);
            }
            Engine.RefreshTree(go);
        }

        System.Collections.Generic.List<Transform> SiblingList()
        {
            if (m_Parent != null) return m_Parent.m_Children;
            return null;
        }

        void MoveTo(int index)
        {
            var list = SiblingList();
            if (list == null)
            {
                var roots = Engine.roots;
                if (!roots.Remove(m_GameObject)) return;
                roots.Insert(Math.Max(0, Math.Min(index, roots.Count)), m_GameObject);
                return;
            }
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }

        public void SetAsFirstSibling() => MoveTo(0);
        public void SetAsLastSibling() => MoveTo(int.MaxValue);
        public void SetSiblingIndex(int index) => MoveTo(index);
        public int GetSiblingIndex() => SiblingList()?.IndexOf(this) ?? Engine.roots.IndexOf(m_GameObject);

        public int childCount => m_Children.Count;

        // The child at 'index'; when there are fewer children, placeholder children ("Child<n>")
        // are made up to it.
        public Transform GetChild(int index)
        {
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index), "Transform child out of bounds");
            // Unity throws for any index at or past childCount. This stub throws only for a
            // negative index and makes children up to it instead.
            while (m_Children.Count <= index)
                GameObject.CreatePlaceholderChild(this, "Child" + m_Children.Count);
            return m_Children[index];
        }

        internal Transform FindChildNamed(string childName)
        {
            foreach (var c in m_Children)
                if (!c.m_Destroyed && c.m_GameObject.m_Name == childName) return c;
            return null;
        }

        // The child at the slash path 'n' (inactive children too); placeholder children are made
        // along the path where nothing is there.
        public Transform Find(string n)
        {
            if (n == null) throw new ArgumentNullException(nameof(n));
            Transform cur = this;
            foreach (var seg in n.Split('/'))
            {
                if (seg.Length == 0) continue;
                // Unity's Find returns null when a name is missing along the path. Here a missing
                // name gives a new placeholder child instead.
                cur = cur.FindChildNamed(seg) ?? GameObject.CreatePlaceholderChild(cur, seg).m_Transform;
            }
            return cur;
        }

        public IEnumerator GetEnumerator() => m_Children.ToArray().GetEnumerator();
    }

    public sealed class RectTransform : Transform
    {
        internal Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        internal Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        internal Vector2 m_SizeDelta = new Vector2(100f, 100f);
        internal Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        internal override void CopyValuesFrom(Transform src)
        {
            base.CopyValuesFrom(src);
            if (src is RectTransform r)
            {
                m_AnchorMin = r.m_AnchorMin;
                m_AnchorMax = r.m_AnchorMax;
                m_SizeDelta = r.m_SizeDelta;
                m_Pivot = r.m_Pivot;
            }
        }

        public Vector2 anchorMin
        {
            get => m_AnchorMin;
            set => m_AnchorMin = value;
        }

        public Vector2 anchorMax
        {
            get => m_AnchorMax;
            set => m_AnchorMax = value;
        }

        public Vector2 sizeDelta
        {
            get => m_SizeDelta;
            set => m_SizeDelta = value;
        }

        // Without layout the anchor reference point is the parent's origin: the anchored position
        // is the local position's x and y.
        public Vector2 anchoredPosition
        {
            get => new Vector2(m_LocalPosition.x, m_LocalPosition.y);
            set => m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z);
        }

        public Vector2 offsetMin
        {
            get => anchoredPosition - new Vector2(m_SizeDelta.x * m_Pivot.x, m_SizeDelta.y * m_Pivot.y);
            set
            {
                Vector2 max = offsetMax;
                m_SizeDelta = max - value;
                anchoredPosition = value + new Vector2(m_SizeDelta.x * m_Pivot.x, m_SizeDelta.y * m_Pivot.y);
            }
        }

        public Vector2 offsetMax
        {
            get => anchoredPosition + new Vector2(m_SizeDelta.x * (1 - m_Pivot.x), m_SizeDelta.y * (1 - m_Pivot.y));
            set
            {
                Vector2 min = offsetMin;
                m_SizeDelta = value - min;
                anchoredPosition = min + new Vector2(m_SizeDelta.x * m_Pivot.x, m_SizeDelta.y * m_Pivot.y);
            }
        }
    }
}
