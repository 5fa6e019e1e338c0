using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The pager under a list (a PageSetParame sets it): the current and total pages, previous and
    /// next buttons, and a page field with a go button. Choosing another page calls the param's
    /// CallBack with that page, counted from 1.
    /// </summary>
    public class PageSetView : BasePanelAdapter
    {
        private TextMeshProUGUI mPageText;
        private Button mPrevBtn;
        private Button mNextBtn;
        private TMP_InputField mPageInput;
        private Button mGoBtn;
        private PageSetParame mParam;
        private int mCurIndex;

        public PageSetView()
        {
            panelType = EPanelType.Component;
            SetPanelPrefabPath(UIPanelPrefabPathConfig.UI_VIEW_PAGESET);
        }

        public override void Init()
        {
            base.Init();
            mPageText = Root.GetChildUIScript<TextMeshProUGUI>("PageText");
            mPrevBtn = Root.GetChildUIScript<Button>("PrevBtn");
            mNextBtn = Root.GetChildUIScript<Button>("NextBtn");
            mPageInput = Root.GetChildUIScript<TMP_InputField>("PageInput");
            mGoBtn = Root.GetChildUIScript<Button>("GoBtn");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mPrevBtn.onClick.AddListener(() => GoTo(mCurIndex - 1));
            mNextBtn.onClick.AddListener(() => GoTo(mCurIndex + 1));
            mGoBtn.onClick.AddListener(() =>
            {
                if (int.TryParse(mPageInput.text, out int page))
                {
                    GoTo(page);
                }
            });
        }

        public override void OnShow()
        {
            base.OnShow();
            mParam = m_params as PageSetParame;
            mCurIndex = mParam.CurIndex;
            Transf.anchoredPosition = new Vector2(mParam.X, mParam.Y);
            var input = mPageInput.GetComponent<RectTransform>();
            input.anchoredPosition = new Vector2(mParam.InputX, input.anchoredPosition.y);
            Refresh();
        }

        /// <summary>Empties the page field; a pager not shown yet has none.</summary>
        public void ClearInputField()
        {
            if (mPageInput != null)
            {
                mPageInput.text = "";
            }
        }


        private void GoTo(int page)
        {
            if (page < 1 || page > mParam.TotalCount || page == mCurIndex)
            {
                return;
            }
            mCurIndex = page;
            Refresh();
            mParam.CallBack?.Invoke(page);
        }

        private void Refresh()
        {
            mPageText.SetText(mCurIndex + "/" + mParam.TotalCount);
        }
    }
}
