// Part of the engine stand-in: UnityEngine.UI (com.unity.ugui). The widgets keep their state and
// fire their events (Button, Toggle + ToggleGroup, InputField, Dropdown, Slider, Scrollbar); the
// graphics, layout groups and fitters only hold what is set on them — nothing is drawn or laid out.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] internal Color m_Color = Color.white;
        [SerializeField] internal Material m_Material;

        public Color color
        {
            get => m_Color;
            set => m_Color = value;
        }

        // Each graphic gets a material of its own the first time one is asked for.
        public virtual Material material
        {
            // Unity hands back the shared default material without storing it, so m_Material stays
            // unset there and graphics share one material.
            get => IsNull(m_Material) ? (m_Material = new Material("Default UI Material")) : m_Material;
            set => m_Material = value;
        }

        public RectTransform rectTransform => (RectTransform)transform;

        // The nearest Canvas above; under placeholders only, the top object gets one.
        public Canvas canvas
        {
            get
            {
                Transform top = null;
                for (Transform t = transform; t != null; t = t.m_Parent)
                {
                    if (t.m_GameObject.FindComponent(typeof(Canvas)) is Canvas c) return c;
                    top = t;
                }
                return top != null && top.m_GameObject.m_Placeholder ? top.m_GameObject.GetComponent<Canvas>() : null;
            }
        }
    }

    public class Image : Graphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite
        {
            get => m_Sprite;
            set => m_Sprite = value;
        }

        public float fillAmount
        {
            get => m_FillAmount;
            set => m_FillAmount = Mathf.Clamp01(value);
        }

        public virtual void SetNativeSize()
        {
            if (IsNull(m_Sprite) || IsNull(m_Sprite.texture)) return;
            // This stub sizes the image from the whole texture. Unity takes the sprite's own rect
            // divided by its pixels per unit.
            rectTransform.sizeDelta = new Vector2(m_Sprite.texture.width, m_Sprite.texture.height);
        }
    }

    public class RawImage : Graphic
    {
        [SerializeField] Texture m_Texture;

        public Texture texture
        {
            get => m_Texture;
            set => m_Texture = value;
        }
    }

    public class Text : Graphic
    {
        [SerializeField] internal string m_Text = "";
        [SerializeField] int m_FontSize = 14;
        [SerializeField] bool m_RichText = true;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;

        public virtual string text
        {
            get => m_Text;
            set => m_Text = value ?? "";
        }

        public int fontSize
        {
            get => m_FontSize;
            set => m_FontSize = value;
        }

        public bool supportRichText
        {
            get => m_RichText;
            set => m_RichText = value;
        }

        public HorizontalWrapMode horizontalOverflow
        {
            get => m_HorizontalOverflow;
            set => m_HorizontalOverflow = value;
        }
    }

    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;

        public bool interactable
        {
            get => m_Interactable;
            set => m_Interactable = value;
        }

        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get => m_OnClick;
            set => m_OnClick = value;
        }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        public ToggleEvent onValueChanged = new ToggleEvent();

        [SerializeField] ToggleGroup m_Group;
        [SerializeField] internal bool m_IsOn;

        public ToggleGroup group
        {
            get => m_Group;
            set
            {
                if (ReferenceEquals(m_Group, value)) return;
                m_Group?.m_Toggles.Remove(this);
                m_Group = value;
                if (!IsNull(value))
                {
                    value.m_Toggles.Add(this);
                    if (m_IsOn) value.TurnOthersOff(this, true);
                }
            }
        }

        internal override void OnCloned()
        {
            if (!IsNull(m_Group)) m_Group.m_Toggles.Add(this);
        }

        // Turning on a toggle of a group turns the group's others off (firing their events) before
        // its own event fires.
        public bool isOn
        {
            get => m_IsOn;
            set => Set(value, true);
        }

        // Sets the state, and turns the group's others off, firing no events.
        public void SetIsOnWithoutNotify(bool value) => Set(value, false);

        internal void Set(bool value, bool notify)
        {
            // Turning a grouped toggle off always succeeds here. Unity's groups default to not
            // allowing switch-off, so Unity keeps the last toggle of a group on.
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (value && !IsNull(m_Group)) m_Group.TurnOthersOff(this, notify);
            if (notify) onValueChanged?.Invoke(value);
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        internal readonly List<Toggle> m_Toggles = new List<Toggle>();

        internal void TurnOthersOff(Toggle on, bool notify)
        {
            foreach (var t in m_Toggles.ToArray())
                if (!ReferenceEquals(t, on) && !t.m_Destroyed && !ReferenceEquals(t.group, null) && ReferenceEquals(t.group, this))
                    t.Set(false, notify);
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        public class SubmitEvent : UnityEvent<string>
        {
        }

        [SerializeField] internal string m_Text = "";
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();

        public OnChangeEvent onValueChanged
        {
            get => m_OnValueChanged;
            set => m_OnValueChanged = value;
        }

        public SubmitEvent onEndEdit
        {
            get => m_OnEndEdit;
            set => m_OnEndEdit = value;
        }

        public string text
        {
            get => m_Text;
            set
            {
                value = value ?? "";
                if (m_Text == value) return;
                m_Text = value;
                m_OnValueChanged?.Invoke(value);
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            [SerializeField] string m_Text;

            public string text
            {
                get => m_Text;
                set => m_Text = value;
            }
        }

        public class DropdownEvent : UnityEvent<int>
        {
        }

        [SerializeField] List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] internal int m_Value;
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

        public List<OptionData> options
        {
            get => m_Options;
            set => m_Options = value ?? new List<OptionData>();
        }

        public DropdownEvent onValueChanged
        {
            get => m_OnValueChanged;
            set => m_OnValueChanged = value;
        }

        // Kept within the options; a change fires onValueChanged.
        public int value
        {
            get => m_Value;
            set
            {
                int v = Mathf.Clamp(value, 0, Math.Max(0, m_Options.Count - 1));
                if (v == m_Value) return;
                m_Value = v;
                m_OnValueChanged?.Invoke(v);
            }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField] internal float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged
        {
            get => m_OnValueChanged;
            set => m_OnValueChanged = value;
        }

        public virtual float value
        {
            get => m_Value;
            set
            {
                // This stub does not clamp the value. Unity keeps it between minValue and
                // maxValue, which are 0 and 1 by default.
                if (m_Value == value) return;
                m_Value = value;
                m_OnValueChanged?.Invoke(value);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float>
        {
        }

        [SerializeField] ScrollEvent m_OnValueChanged = new ScrollEvent();

        public ScrollEvent onValueChanged
        {
            get => m_OnValueChanged;
            set => m_OnValueChanged = value;
        }
    }

    public class ScrollRect : UIBehaviour
    {
        [SerializeField] RectTransform m_Content;
        Vector2 m_Velocity;

        public RectTransform content
        {
            get => m_Content;
            set => m_Content = value;
        }

        public Vector2 velocity
        {
            get => m_Velocity;
            set => m_Velocity = value;
        }
    }

    public class VerticalLayoutGroup : UIBehaviour
    {
        public void SetLayoutVertical() { }
    }

    public class GridLayoutGroup : UIBehaviour
    {
        [SerializeField] Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] Vector2 m_Spacing = Vector2.zero;
        [SerializeField] int m_ConstraintCount = 2;

        public Vector2 cellSize { get => m_CellSize; set => m_CellSize = value; }
        public Vector2 spacing { get => m_Spacing; set => m_Spacing = value; }
        public int constraintCount { get => m_ConstraintCount; set => m_ConstraintCount = Math.Max(1, value); }
    }

    public class CanvasScaler : UIBehaviour
    {
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

        public Vector2 referenceResolution
        {
            get => m_ReferenceResolution;
            set => m_ReferenceResolution = value;
        }
    }

    public class AspectRatioFitter : UIBehaviour
    {
        public enum AspectMode
        {
            None = 0,
            FitInParent = 3,
        }

        [SerializeField] AspectMode m_AspectMode = AspectMode.None;
        [SerializeField] float m_AspectRatio = 1f;

        public AspectMode aspectMode { get => m_AspectMode; set => m_AspectMode = value; }
        public float aspectRatio { get => m_AspectRatio; set => m_AspectRatio = value; }
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}
