/*
 * Shows one person's check records, filtered by a date range and split into pages, and opens
 * related record panels. OnShow reads the person from the panel params, goes back to page 1 and
 * sends a paged request using the two date pickers. RefreshList takes the reply, fills row objects
 * (creating them as needed and reusing them after that) and hides the rows it does not need. The
 * page bar is rebuilt only while mIsNeedRefPageView is set, which happens on show, search and
 * RefreshView. A page click only fetches that page.
 */
using IxriTro.Account;
using IxriTro.Record;
using SpringGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


namespace JalsaTia.Scripts
{
    public class CasesRecordView : BasePanelAdapter
    {
        public static string PanelName
        {
            get { return "PANEL_CASES_RECORD_VIEW"; }
        }
        /// <summary>
        /// Rows per page. It is the request's page size, the loop bound in RefreshList and the
        /// divisor for the page count.
        /// </summary>
        private const int PAGE_CONTENT = 10;
        /// <summary>
        /// The person whose records are shown. It is set in OnShow and sent in every request and in
        /// every open command this panel dispatches.
        /// </summary>
        private UserItemSuc mParam;
        private DatePicker mStartTime;
        private DatePicker mEndTime;
        public Button mSearchButton;
        private GameObject mNoFindIcon;
        private Button TrainRecordButton;
        private Button CheckRecordButton;
        private Button mChargeRecordButton;
        private PageSetView mPageSetView;
        /// <summary>
        /// Cached references to one created row, so later refreshes reuse the row instead of
        /// searching its children again.
        /// </summary>
        private struct RecordGo
        {
            public GameObject go;
            public Image bg;
            public TextMeshProUGUI NumTx;
            public TextMeshProUGUI TimeTx;
            public Button OperateBtn;
        }
        private GameObject mCellRoot;
        private GameObject mCell;
        /// <summary>
        /// The page number sent as Curpage, counting from 1. It is reset to 1 on show and on
        /// search, and set by OnPageClick.
        /// </summary>
        private int curPageNum = 1;
        /// <summary>
        /// When true, the next RefreshList rebuilds the page bar from the reply's total.
        /// RefreshPageSetView clears it again.
        /// </summary>
        private bool mIsNeedRefPageView;

        /// <summary>
        /// Rows in creation order. After RefreshList, row i shows ShowData[i].
        /// </summary>
        private List<RecordGo> RecordGoList;
        private List<CheckListItem> ShowData { get; set; }
        public CasesRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/CasesRecord/CasesRecordPanel");
        }

        public override void Init()
        {
            base.Init();
            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");
            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "Title/FindBt");
            TrainRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/train_Bt");
            CheckRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/check_Bt");
            mChargeRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/charge_Bt");
            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/DatePickerEnd");
            mCellRoot = GameObjectTool.FindChildObj(Root, "Body/Scroll View/Viewport/Content");
            mCell = GameObjectTool.FindChildObj(Root, "Item");
            mPageSetView = new PageSetView();
            RecordGoList = new List<RecordGo>();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mSearchButton.onClick.AddListener(OnSearchClick);
            TrainRecordButton.onClick.AddListener(OnTrainRecordClick);
            CheckRecordButton.onClick.AddListener(OnCheckRecordClick);
            mChargeRecordButton.onClick.AddListener(OnChargeRecordClick);
        }

        public override void OnShow()
        {
            base.OnShow();
            mParam = m_params as UserItemSuc;
            // The charge record button is visible only for the STUDENT and PARENT people types.
            mChargeRecordButton.gameObject.SetActive(mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.STUDENT || mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.PARENT); //--人员类型为学员才有充值记录
            // A Peopletype of 0 hides the training record button.
            TrainRecordButton.gameObject.SetActive(mParam.Peopletype != 0); //--游客没有训练记录
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendCasesListReq();
        }

        private void SendCasesListReq()
        {
            // The end bound is the last millisecond of the chosen end day, so that whole day is
            // included. For example, picking the 5th gives the 6th at 00:00 minus 1 ms. Both
            // bounds are turned into seconds and cast to int.
            CheckListReq p = new CheckListReq()
            {
                People = new EmptyReturn
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid
                },
                Mchecklistreq = new List
                {
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Starttime = (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1))
                }
            };
            NetWorkManager.Instance.SendCmd(10431, 20431, p);
        }

        private RecordGo AddRecordGos()
        {
            GameObject go = GameObjectTool.AddChild(mCellRoot, mCell);

            RecordGo rg = new RecordGo
            {
                go = go,
                bg = go.GetComponent<Image>(),
                NumTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "Number"),
                TimeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "Time"),
                OperateBtn = GameObjectTool.GetChildUIScript<Button>(go, "Operate")
            };
            // The index is the new row's position under mCellRoot, read right after AddChild. Even
            // rows are white and odd rows a light tint. The listener captures the index, so the
            // row at index 3 always opens ShowData[3] of the current reply.
            int idx = mCellRoot.transform.childCount - 1;
            rg.bg.color = idx % 2 == 0 ? Color.white : new Color(243 / 255f, 244 / 255f, 255 / 255f);
            rg.OperateBtn.onClick.AddListener(() => OnInfoClick(idx));
            RecordGoList.Add(rg);
            return rg;
        }

        private void SetRecordGo(RecordGo pg, CheckListItem cs)
        {
            pg.NumTx.SetText(cs.No.ToString());
            pg.TimeTx.SetText(Tool.GetDateStr( cs.Createtime));
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Keeps the current page but rebuilds the page bar from the next reply.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendCasesListReq();
        }

        public void RefreshList(CheckListSuc p)
        {
            // The page bar is rebuilt from Totalnum before the rows are filled.
            if (mIsNeedRefPageView)
                RefreshPageSetView(p.Totalnum);
            // Keeps this page's items so that row clicks can look them up by index.
            ShowData = p.Mycheckitem.ToList();
            int count = ShowData.Count;
            // The loop runs over the full page size, not just the reply count. Rows below count
            // are filled, and rows from count up to 9 that already exist are hidden. For example,
            // 3 items with 10 rows existing fills rows 0–2 and hides rows 3–9.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < count)
                {
                    // Creates a row only when the list is still shorter than i + 1, so rows build
                    // up over refreshes and are never removed.
                    if (RecordGoList.Count < i + 1)
                        SetRecordGo(AddRecordGos(), ShowData[i]);
                    else
                        SetRecordGo(RecordGoList[i], ShowData[i]);
                }
                else
                {
                    if (RecordGoList.Count > i)
                    {
                        RecordGoList[i].go.SetActive(false);
                    }
                }
            }
            // An empty reply shows the NoFind icon.
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }

        private void OnTrainRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);
            // Routing by Peopletype: 1 or 2 opens the RS view, and 3, 4 or 5 open the TG view. Any
            // other value only hides this panel.
            if (mParam.Peopletype == 1 || mParam.Peopletype == 2)
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_RS_VIEW_OPEN", mParam); //--受训者
            else if (mParam.Peopletype == 5)
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_TG_VIEW_OPEN", mParam); //--集体单机版统计
            else if (mParam.Peopletype == 3)
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_TG_VIEW_OPEN", mParam); //--集体统计
            else if (mParam.Peopletype == 4)
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_TG_VIEW_OPEN", mParam); //--对抗统计
        }

        private void OnCheckRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_VIEW_OPEN", mParam);
        }

        private void OnChargeRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_RECHARGE_RECORD_VIEW_OPEN", mParam);
        }
        private void OnSearchClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // A new search can change the total, so it returns to page 1 and rebuilds the page
            // bar.
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendCasesListReq();
        }

        /// <summary>
        /// Hides the Calendar child of both date pickers.
        /// </summary>
        private void HideDatePicker()
        {
            GameObjectTool.FindChildObj(mStartTime.gameObject, "Calendar").SetActive(false);
            GameObjectTool.FindChildObj(mEndTime.gameObject, "Calendar").SetActive(false);
        }

        private void OnInfoClick(int idx)
        {
            Logger.LogError("OnInfoClick===============>"+idx);
            // Sends the item shown in that row. This panel stays shown.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CASES_INFO_VIEW_OPEN", ShowData[idx]);
        }

        private void RefreshPageSetView(int count)
        {
            // For example, 23 records gives 23 / 10f = 2.3, rounded up to 3 pages. 0 records gives
            // 0 pages.
            int totalPage = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            // Passes the current page as the selected page and OnPageClick as the callback.
            mPageSetView.SetParams(new PageSetParame().Init(totalPage, OnPageClick, curPageNum, 0, 85, 786));
            mPageSetView.ShowPanel(Transf);
            mIsNeedRefPageView = false;
        }

        /// <summary>
        /// Does not set mIsNeedRefPageView, so the existing page bar is kept while this page is
        /// fetched.
        /// </summary>
        public void OnPageClick(int page)
        {
            curPageNum = page;
            SendCasesListReq();
        }

        public override void OnBack()
        {
            base.OnBack();
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
