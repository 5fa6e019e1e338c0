// Stand-in for the SpringGUI asset's DatePicker: it holds a date (today until set) and shows it
// in a child input field "Date" (yyyy-MM-dd), where the user types another date.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SpringGUI
{
    public class DatePicker : UIBehaviour
    {
        private DateTime mDateTime = DateTime.Today;
        private TMP_InputField mInput;

        public DateTime DateTime
        {
            get { return mDateTime; }
            set { mDateTime = value; Show(); }
        }

        protected override void Awake()
        {
            base.Awake();
            var date = new GameObject("Date");
            date.transform.SetParent(transform, false);
            mInput = date.AddComponent<TMP_InputField>();
            mInput.onEndEdit.AddListener(text =>
            {
                if (DateTime.TryParse(text, out var value))
                {
                    mDateTime = value;
                }
                Show();
            });
            Show();
        }

        private void Show()
        {
            if (mInput != null)
            {
                mInput.text = mDateTime.ToString("yyyy-MM-dd");
            }
        }
    }
}
