using System;

namespace JalsaTia.Scripts
{
    /// <summary>What PANEL_TIP_OPEN shows: a title, a message, and a sure and an optional cancel button with their actions.</summary>
    public class TipPanelParam
    {
        /// <summary>
        /// Each call makes a new object, so the next tip cannot change the param of one already
        /// shown.
        /// </summary>
        public static TipPanelParam Get()
        {
            return new TipPanelParam();
        }

        public string Title { get; private set; }
        public string Content { get; private set; }
        public string SureText { get; private set; }
        public string CancelText { get; private set; }
        public Action SureAct { get; private set; }
        public Action CancelAct { get; private set; }

        public TipPanelParam Init(string title, string content, string sureText, Action sureAct)
        {
            // This form has no cancel text or action, so the dialog shows only the sure button.
            return Init(title, content, sureText, null, sureAct, null);
        }

        public TipPanelParam Init(string title, string content, string sureText, string cancelText, Action sureAct, Action cancelAct)
        {
            Title = title;
            Content = content;
            SureText = sureText;
            CancelText = cancelText;
            SureAct = sureAct;
            CancelAct = cancelAct;
            return this;
        }
    }
}
