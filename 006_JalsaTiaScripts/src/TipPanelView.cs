using TMPro;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>The tip dialog. A button hides the dialog, then runs its action; the cancel button shows only when the tip has a cancel text.</summary>
    public class TipPanelView : BasePanelAdapter
    {
        public static string PanelName => UI_PANEL_NAME.PANEL_TIP_VIEW;

        private TextMeshProUGUI mTitle;
        private TextMeshProUGUI mContent;
        private Button mSureBtn;
        private Button mCancelBtn;
        private TipPanelParam mParam;

        public TipPanelView()
        {
            panelType = EPanelType.Tips;
            panelLevel = PanelLevel.Root;
            SetPanelPrefabPath(UIPanelPrefabPathConfig.UI_PANEL_TIP);
        }

        public override void Init()
        {
            base.Init();
            mTitle = Root.GetChildUIScript<TextMeshProUGUI>("Title");
            mContent = Root.GetChildUIScript<TextMeshProUGUI>("Content");
            mSureBtn = Root.GetChildUIScript<Button>("SureBtn");
            mCancelBtn = Root.GetChildUIScript<Button>("CancelBtn");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // mParam is read at click time, so the buttons run the actions of the current show.
            mSureBtn.onClick.AddListener(() => Close(mParam?.SureAct));
            mCancelBtn.onClick.AddListener(() => Close(mParam?.CancelAct));
        }

        public override void OnShow()
        {
            base.OnShow();
            // Read on every show, so a reopened dialog takes the new param. m_params must be a
            // TipPanelParam.
            mParam = m_params as TipPanelParam;
            mTitle.SetText(mParam.Title);
            mContent.SetText(mParam.Content);
            Root.GetChildUIScript<TextMeshProUGUI>("SureBtn/Text").SetText(mParam.SureText);
            Root.GetChildUIScript<TextMeshProUGUI>("CancelBtn/Text").SetText(mParam.CancelText);
            // Null or empty cancel text hides the cancel button.
            mCancelBtn.gameObject.SetActive(!string.IsNullOrEmpty(mParam.CancelText));
        }

        private void Close(System.Action act)
        {
            // The tip is hidden before the action runs, so an action that opens another tip on
            // this same view is not hidden by this close.
            UIPanelManager.HidePanel(this);
            act?.Invoke();
        }
    }
}
