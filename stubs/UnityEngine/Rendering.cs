// Part of the engine stand-in: the rendering and physics components the program touches (Camera,
// Canvas, Renderer, LineRenderer, SpriteRenderer, ParticleSystem, Physics2D, RectTransformUtility).
// Nothing is drawn: they hold their state. Screen and world coordinates are the same here.
using System;

namespace UnityEngine
{
    public enum HorizontalWrapMode
    {
        Wrap = 0,
        Overflow = 1,
    }

    public sealed class Camera : Behaviour
    {
        [SerializeField] RenderTexture m_TargetTexture;
        [SerializeField] float m_NearClipPlane = 0.3f;
        [SerializeField] int m_CullingMask = -1;

        // A placeholder camera stands for a prefab's camera whose render texture is art that is not
        // here: it renders into a blank texture the size of its parent's rect.
        public RenderTexture targetTexture
        {
            get
            {
                if (m_TargetTexture == null && gameObject.m_Placeholder && transform.parent is RectTransform rect)
                    m_TargetTexture = new RenderTexture((int)rect.sizeDelta.x, (int)rect.sizeDelta.y);
                return m_TargetTexture;
            }
            set => m_TargetTexture = value;
        }

        public float nearClipPlane
        {
            get => m_NearClipPlane;
            set => m_NearClipPlane = value;
        }

        public int cullingMask
        {
            get => m_CullingMask;
            set => m_CullingMask = value;
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }

    public sealed class Canvas : Behaviour
    {
        [SerializeField] bool m_OverrideSorting;
        [SerializeField] int m_SortingOrder;

        public bool overrideSorting
        {
            get => m_OverrideSorting;
            set => m_OverrideSorting = value;
        }

        public int sortingOrder
        {
            get => m_SortingOrder;
            set => m_SortingOrder = value;
        }
    }

    public class Renderer : Component
    {
        [SerializeField] Material m_Material;
        [SerializeField] int m_SortingOrder;

        public Material material
        {
            // Unity's getter gives each renderer its own copy of the shared material on first use.
            // Here the stored material itself is returned, so a change reaches every renderer
            // holding it.
            get => IsNull(m_Material) ? (m_Material = new Material("Default-Material")) : m_Material;
            set => m_Material = value;
        }

        public int sortingOrder
        {
            get => m_SortingOrder;
            set => m_SortingOrder = value;
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
    }

    public sealed class LineRenderer : Renderer
    {
        [SerializeField] Vector3[] m_Positions = new Vector3[0];
        [SerializeField] Color m_StartColor = Color.white, m_EndColor = Color.white;
        [SerializeField] float m_StartWidth = 1f, m_EndWidth = 1f;

        public Color startColor { get => m_StartColor; set => m_StartColor = value; }
        public Color endColor { get => m_EndColor; set => m_EndColor = value; }
        public float startWidth { get => m_StartWidth; set => m_StartWidth = value; }
        public float endWidth { get => m_EndWidth; set => m_EndWidth = value; }

        public int positionCount
        {
            get => m_Positions.Length;
            set => Array.Resize(ref m_Positions, Math.Max(0, value));
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index >= 0 && index < m_Positions.Length) m_Positions[index] = position;
        }

        public void SetPositions(Vector3[] positions)
        {
            if (positions == null) return;
            for (int i = 0; i < positions.Length && i < m_Positions.Length; i++) m_Positions[i] = positions[i];
        }
    }

    // Emits nothing: no particles to get.
    public sealed class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position { get; set; }
        }

        public int particleCount => 0;
        public int GetParticles(Particle[] particles) => 0;
        public void SetParticles(Particle[] particles, int size) { }
    }

    public class Collider2D : Behaviour
    {
    }

    public struct RaycastHit2D
    {
        public Collider2D collider => null;
        public Transform transform => null;
    }

    // There are no colliders: a ray hits nothing.
    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) => default;
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = IsNullRect(rect) ? screenPoint : (Vector2)rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, 0f));
            return true;
        }

        static bool IsNullRect(RectTransform rect) => Object.IsNull(rect);
    }
}
