// Part of the engine stand-in: TMPro (com.unity.textmeshpro) — TMP_Text / TextMeshProUGUI holding
// their text, TMP_InputField and TMP_Dropdown keeping their state and firing their events.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : Graphic
    {
        [SerializeField] internal string m_Text = "";
        [SerializeField] float m_FontSize = 36f;

        public virtual string text
        {
            get => m_Text;
            set => m_Text = value ?? "";
        }

        public float fontSize
        {
            get => m_FontSize;
            set => m_FontSize = value;
        }

        public void SetText(string sourceText) => text = sourceText;

        public void SetText(string sourceText, bool syncTextInputBox) => text = sourceText;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Selectable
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

    public class TMP_Dropdown : Selectable
    {
        public class OptionData
        {
            [SerializeField] string m_Text;

            public OptionData() { }

            public OptionData(string text) { m_Text = text; }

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
        [SerializeField] TMP_Text m_CaptionText;
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

        public List<OptionData> options
        {
            get => m_Options;
            set
            {
                m_Options = value ?? new List<OptionData>();
                RefreshShownValue();
            }
        }

        public DropdownEvent onValueChanged
        {
            get => m_OnValueChanged;
            set => m_OnValueChanged = value;
        }

        // Shows the chosen option's text. A placeholder dropdown (its art is not here) gets a
        // "Label" child for it the first time it is asked for.
        public TMP_Text captionText
        {
            get
            {
                if (IsNull(m_CaptionText) && m_GameObject != null && m_GameObject.m_Placeholder)
                {
                    m_CaptionText = transform.Find("Label").GetComponent<TMP_Text>();
                    RefreshShownValue();
                }
                return m_CaptionText;
            }
            set
            {
                m_CaptionText = value;
                RefreshShownValue();
            }
        }

        public int value
        {
            get => m_Value;
            set => Set(value, true);
        }

        public void SetValueWithoutNotify(int input) => Set(input, false);

        void Set(int input, bool notify)
        {
            // A placeholder dropdown without options (its options are art that is not here) keeps
            // the option index it is given.
            int v = Placeholder ? Math.Max(0, input) : Mathf.Clamp(input, 0, Math.Max(0, m_Options.Count - 1));
            // With no options, Unity's dropdown ignores the new value. This stub stores 0, or for
            // a placeholder the given index.
            if (v == m_Value) return;
            m_Value = v;
            RefreshShownValue();
            if (notify) m_OnValueChanged?.Invoke(v);
        }

        internal bool Placeholder => m_Options.Count == 0 && m_GameObject != null && m_GameObject.m_Placeholder;

        internal string ShownText => m_Value >= 0 && m_Value < m_Options.Count ? m_Options[m_Value]?.text ?? "" : "";

        void RefreshShownValue()
        {
            if (!IsNull(m_CaptionText)) m_CaptionText.text = ShownText;
        }

        public void AddOptions(List<OptionData> options)
        {
            if (options == null) return;
            m_Options.AddRange(options);
            RefreshShownValue();
        }

        public void AddOptions(List<string> options)
        {
            if (options == null) return;
            foreach (var s in options) m_Options.Add(new OptionData(s));
            RefreshShownValue();
        }

        public void ClearOptions()
        {
            m_Options.Clear();
            m_Value = 0;
            RefreshShownValue();
        }
    }
}
