/*
 * Panel that lists one person's training records with a date filter and paging, plus a header
 * showing the person's profile and eye data. OnShow takes the person parameters, resets to page 1
 * and sends two requests: the paged record list and the people info. The replies arrive through
 * the logic class, which calls RefreshList and RefreshInfo. RefreshList rebuilds the page's rows
 * under the scroll content, and it rebuilds the page selector only after the first show or a new
 * search. The other buttons hide this panel and dispatch events that carry the same person
 * parameters.
 */
using System;
using Newtonsoft.Json.Linq;
using IxriTro.Account;
using IxriTro.Record;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class TrainJsfkRecordView : BasePanelAdapter
    {
        // 信息
        private GameObject mScrollContent;

        private Transform mInforItem;

        private TextMeshProUGUI mNameText;
        private TextMeshProUGUI mSex;
        private TextMeshProUGUI mAgeText;
        private TextMeshProUGUI LuoYanOD;
        private TextMeshProUGUI LuoYanOs;
        private TextMeshProUGUI JIAOzhengOD;
        private TextMeshProUGUI jiaozhengOs;
        private TextMeshProUGUI quguangRight;
        private TextMeshProUGUI quguangLeft;

        private TextMeshProUGUI quguangDS_R;
        private TextMeshProUGUI quguangDS_L;
        private TextMeshProUGUI quguangDCX_R;
        private TextMeshProUGUI quguangDCX_L;

        /// <summary>
        /// Rows per page. It is sent as Pagecon, bounds the row loop in RefreshList, and divides
        /// the total in the page count.
        /// </summary>
        private const int PAGE_CONTENT = 10;
        /// <summary>
        /// Page numbers start at 1. OnShow and a search reset this value, and OnPageClick changes
        /// it.
        /// </summary>
        private int curPageNum = 1;

        /// <summary>
        /// Set from m_params in OnShow. Every request and every navigation event reads it, so it
        /// must be set before SendTrainListReq runs.
        /// </summary>
        private UserItemSuc mParam;

        private GameObject mNoFindIcon;

        public static string PanelName
        {
            get { return "PANEL_TRAIN_RECORD_JSFK_VIEW"; }
        }

        public Button mCheckRecordButton;

        public Button mChargeRecordButton;

        private Button CasesButton;

        private SpringGUI.DatePicker mStartTime;
        private SpringGUI.DatePicker mEndTime;

        public Button mSearchButton;
        private PageSetView mPageSetView;

        public TrainJsfkRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 1;
            SetPanelPrefabPath("UI/UserManager/TrainRecord/TrainJsfkRecordPage");
        }

        /// <summary>
        /// True when the next list reply should rebuild the page selector. RefreshPageSetView
        /// clears it, so a plain page change keeps the existing selector.
        /// </summary>
        private bool mIsNeedRefPageView;
        /// <summary>
        /// 训练记录Item
        /// </summary>
        private List<GameObject> mTrainRecordGoList;

        public override void Init()
        {
            base.Init();
            // Created here so that RefreshList can read its Count on the first reply.
            mTrainRecordGoList = new List<GameObject>();

            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "Title/FindBt");

            mCheckRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/check_Bt");
            mChargeRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/charge_Bt");
            CasesButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/cases_Bt");

            mPageSetView = new PageSetView();

            mStartTime = GameObjectTool.GetChildUIScript<SpringGUI.DatePicker>(Root, "Title/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<SpringGUI.DatePicker>(Root, "Title/DatePickerEnd");

            // 信息--------医师用
            mScrollContent = GameObjectTool.FindChildObj(Root, "Body/ViewWord/Viewport/Content");
            mInforItem = GameObjectTool.FindChildTran(Root, "Body/ViewWord/Viewport/Content/InforItem");
            mNameText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/mNameText");
            mSex = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/mSex");
            mAgeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/mAgeText");
            LuoYanOD = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/LuoYanOD");
            LuoYanOs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/LuoYanOs");
            JIAOzhengOD = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/JIAOzhengOD");
            jiaozhengOs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/jiaozhengOs");
            quguangRight = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/quguangRight");
            quguangLeft = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/quguangLeft");

            quguangDS_R = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/quguangDS_R");
            quguangDS_L = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/quguangDS_L");
            quguangDCX_R = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/quguangDCX_R");
            quguangDCX_L = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/ViewWord/Viewport/Content/InforItem/quguangDCX_L");


            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");
        }


        public override void InitEvent()
        {
            base.InitEvent();
            mSearchButton.onClick.AddListener(OnSearchClick);
            mCheckRecordButton.onClick.AddListener(OnCheckRecordClick);
            mChargeRecordButton.onClick.AddListener(OnChargeRecordClick);
            CasesButton.onClick.AddListener(OnCasesClick);
        }
        /// <summary>
        /// Sends the list request for the current person, page and date range. The end bound is
        /// widened to the last millisecond of the chosen day: for an end date D, D.Date plus one
        /// day minus 1 ms is 23:59:59.999 on D. That value is then converted to seconds and cast to
        /// int.
        /// </summary>
        private void SendTrainListReq()
        {
            Logger.Log("mParam1111111111==="+mParam.Userid.ToString()+ "mParam.Peopletype====" + mParam.Peopletype.ToString() + "Peopleid" + mParam.Peopleid);
            CheckListReq req = new CheckListReq
            {
                People = new EmptyReturn
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid
                },
            };

            req.Mchecklistreq = new List
            {
                Curpage = curPageNum,
                Pagecon = PAGE_CONTENT,
                Starttime = (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                Endtime = (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1)),
            };

            // Admin people types go to the RecordProto.ManageId route and all others to
            // AccountProto.ClientId, both under the same main command.
            if (req.People.Peopletype == (int)E_USER_PEOPLE_TYPE.ADMIN)
            {
                NetWorkManager.Instance.SendCmd((ushort)AccountProto.CheckListSec, (ushort)RecordProto.ManageId, req);

            }
            else
            {
                NetWorkManager.Instance.SendCmd((ushort)AccountProto.CheckListSec, (ushort)AccountProto.ClientId, req);

            }
        }

        public void RefreshInfo(NewCheckPeople e)
        {
            Debug.Log("e.usid" + e.Userid.ToString());

            mNameText.text = e.Realname;

           // Age is the difference in calendar years only, ignoring month and day. A result of
           // zero is raised to 1, so someone born this year shows 1.
           int age = DateTime.Today.Year - Tool.GetDateTime(e.Birthday).Year;

            if (age == 0)
            {
                age = 1;
            }

            mAgeText.SetText(age.ToString());

            string str = "";
            // Only "0" maps to the first label; any other value, including null or empty, gives
            // the second label.
            if (e.Sex == "0")
            {
                str = "男";
            }
            else
            {
                str = "女";
            }

            mSex.SetText(str);

            // The Os fields receive the left-eye values and the OD fields the right-eye values.
            LuoYanOs.SetText(e.Llefteye);
            LuoYanOD.SetText(e.Lrighteye);

            jiaozhengOs.SetText(e.Jlefteye);
            JIAOzhengOD.SetText(e.Jrighteye);


            quguangDS_R.SetText(e.Lds);
            quguangDS_L.SetText(e.Ldc);
            quguangLeft.SetText(e.Lquguang);

            quguangDCX_R.SetText(e.Rds);
            quguangDCX_L.SetText(e.Rdc);
            quguangRight.SetText(e.Rquguang);
        }

        public override void OnShow()
        {
            base.OnShow();
            // m_params comes from the logic class's ShowPanel call. The as-cast yields null for
            // any other type, and the request below reads its fields.
            mParam = (m_params as UserItemSuc);
            // Forces the page selector to be built from the first reply's total.
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendTrainListReq();
            // The exam header is filled from the people-info reply (RefreshInfo).
            NetWorkManager.Instance.SendCmd(10071, 20071, new UserImportItem { Userid = mParam.Userid, Peopleid = mParam.Peopleid, Peopletype = mParam.Peopletype });

            // The recharge-record button is shown only for the student and parent people types.
            mChargeRecordButton.gameObject.SetActive(mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.STUDENT || mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.PARENT);
        }

        /// <summary>
        /// Called by the logic class on the list reply. It hides every earlier row, then creates a
        /// new row for each of up to PAGE_CONTENT entries, choosing the row type from the training
        /// type. Finally it toggles the no-result icon.
        /// </summary>
        public void RefreshList(JsfkHomeTrainInfoSuc p)
        {
            Debug.Log($"p.Totalnum==={p.Totalnum}");
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }

            var itemList = p.MList.ToList();
            Debug.Log($"ShowData.Count==={itemList.Count}");

            int showCount = itemList.Count;


            //生成Item
            int currIndex;

            JsfkTrainRecordItemBaseView item = null;

            if (mTrainRecordGoList.Count > 0)
            {
                for (int i = 0; i < mTrainRecordGoList.Count; i++)
                {
                    // Rows from earlier refreshes are only hidden; new rows are created rather
                    // than reused, so the list keeps growing.
                    mTrainRecordGoList[i].SetActiveSelf(false);
                }
            }

            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < showCount)
                {
                    // Integer division by 10 drops the last digit, so a Traintype of 37 gives 3.
                    // Only results 1 to 4 select a row class.
                    currIndex = itemList[i].MJsfkTrainInfo.Traintype / 10;

                    {
                        if (currIndex == 1)
                        {
                            item = new JsfkTrainRecordItemAdjustView();
                        }
                        else if (currIndex == 2)
                        {
                            item = new JsfkTrainRecordItemSimultaneouslyView();
                        }
                        else if (currIndex == 3)
                        {
                            item = new JsfkTrainRecordItemFusionView();
                        }
                        else if (currIndex == 4)
                        {
                            item = new JsfkTrainRecordItemStereoscopicView();
                        }
                        if(item!=null)
                        {
                            // Init builds and fills the row under the scroll content and returns
                            // its root. The root is recorded so the next refresh can hide it.
                            mTrainRecordGoList.Add(item.Init(itemList[i], mScrollContent));
                        }

                    }
                }
                else
                {
                    if (mTrainRecordGoList.Count - showCount > i)
                    {
                        mTrainRecordGoList[i].SetActive(false);
                    }

                }

            }
            // An empty reply shows the no-result icon; any entries hide it.
            mNoFindIcon.SetActive(itemList.Count == 0);

        }

        public override void OnHide()
        {
            base.OnHide();
            // Hiding destroys the panel, so every open builds a fresh instance and Init runs
            // again.
            UIPanelManager.DestroyPanel(this);
        }

        public override void OnDestroy()
        {

        }

        public override void Dispose()
        {
            base.Dispose();
        }


        private void OnCancel()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);
        }

        private void OnSearchClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // A new search restarts at page 1 and rebuilds the selector, since the total can
            // change with the date range.
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendTrainListReq();
        }

        private void OnCheckRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);

            // Passes the same person parameters on, so the target panel shows the same person.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_RECORD_VIEW_OPEN, mParam);
        }
        private void OnChargeRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);

            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_RECHARGE_RECORD_VIEW_OPEN, mParam);
        }

        private void OnCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);
            Logger.Log("点击病例记录=====================>");

            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CASES_RECORD_VIEW_OPEN, mParam);
        }

        #region 页码

        /// <summary>
        /// The page count is the total divided by the page size, rounded up: 25 records give
        /// ceil(2.5) = 3 pages, and 0 records give 0.
        /// </summary>
        private void RefreshPageSetView(int count)
        {
            int page = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            mPageSetView.SetParams(new PageSetParame().Init(page, OnPageClick, curPageNum, 0, 85, 786));
            mPageSetView.ShowPanel(Transf);
            // Later replies for page clicks leave the selector as it was built here.
            mIsNeedRefPageView = false;
        }

        public void OnPageClick(int page)
        {
            // The request reads the date pickers as they are at the time of the click, and the
            // selector is not rebuilt.
            curPageNum = page;
            SendTrainListReq();
        }

        #endregion

    }

}
