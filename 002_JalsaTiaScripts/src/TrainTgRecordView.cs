/*
 * Shows a paged, date-filtered list of one person's training records and lets the user jump to
 * related record screens. OnShow takes the person from the panel parameters, resets to page 1 and
 * sends a search request. The reply reaches RefreshList from outside, which fills up to ten reused
 * rows and toggles the empty-result icon. The pager is rebuilt only on a reply that follows a
 * show, a search or RefreshView, as tracked by mIsNeedRefPageView, while page clicks just request
 * another page. The navigation buttons hide this view and dispatch an open command carrying the
 * same person.
 */
using IxriTro.Record;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine.UI;
using SpringGUI;
using IxriTro.Account;
using Google.Protobuf.WellKnownTypes;
using JalsaTia.Scripts;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 生物反馈训练记录界面
    /// </summary>
    public class TrainTgRecordView : BasePanelAdapter
    {
        /// <summary>
        /// Page size used both in the request and as the number of rows RefreshList walks, which
        /// keeps the two in step.
        /// </summary>
        private const int PAGE_CONTENT = 10; //每页10个

        private UserItemSuc mParam;

        private GameObject mNoFindIcon;
        public Button mCheckRecordButton, mChargeRecordButton;
        private Button CasesButton;
        private DatePicker mStartTime;
        private DatePicker mEndTime;
        public Button mSearchButton;

        PageSetView mPageSetView;

        /// <summary>
        /// 1-based page number sent with every request; it is reset to 1 on show and search and set
        /// by the pager on page clicks.
        /// </summary>
        int curPageNum = 1;  //当前第几页

        // 预设体
        GameObject mItem;
        GameObject Content;

        /// <summary>
        /// Set before requests that change the result set and cleared once the pager is rebuilt, so
        /// the reply to a page click leaves the existing pager and its selection alone.
        /// </summary>
        bool mIsNeedRefPageView = false;   //刷新分页

        List<TrainRecord> mTrainRecordGoList;  

        public static string PanelName => "PANEL_TRAIN_RECORD_TG_VIEW";

        /// <summary>
        /// Only sets panel type, level and prefab path; the UI lookups wait for Init, once the
        /// prefab root exists.
        /// </summary>
        public TrainTgRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = (int)EPanelKind.TopHigh;
            SetPanelPrefabPath("UI/UserManager/TrainRecord/TrainRecordTgPage");
        }
        public override void Init()
        {
            base.Init();       

            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");
            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "Title/FindBt");
            mCheckRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/check_Bt");
            mChargeRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/charge_Bt");
            CasesButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/cases_Bt");
            mItem = GameObjectTool.FindChildObj(Root, "itemcontent");
            Content = GameObjectTool.FindChildObj(Root, "CureRecordContent/Viewport/Content");
            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/DatePickerEnd");

            mTrainRecordGoList = new List<TrainRecord>();

            mPageSetView = new PageSetView();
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
        /// Builds the search for the person in mParam, so it must run after OnShow has set mParam.
        /// The start is the start picker's value as it is. The end is moved to the last millisecond
        /// of the end picker's day (midnight, plus one day, minus 1 ms), so records from anywhere
        /// on that day are included. Both are converted to seconds and cast to int.
        /// </summary>
        private void SendTrainListReq()
        {
            CheckListReq req = new CheckListReq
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
            BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)eMSProtocolCmd.eMainDoctor, (ushort)eMSDoctorProtocolCmd.eDTSSearchRecord, req);
        }    

        public override void OnShow()
        {
            base.OnShow();
            // m_params is the object given when the panel was shown; if it is not a UserItemSuc,
            // mParam becomes null and SendTrainListReq throws on it.
            mParam = m_params as UserItemSuc;
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendTrainListReq();
            // The recharge button is visible only for the student and parent people types.
            mChargeRecordButton.gameObject.SetActive(mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.STUDENT || mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.PARENT);
        }

        /// <summary>
        /// Clones the template row into Content, caches its six text fields by child name and
        /// appends the wrapper, keeping list index equal to row position.
        /// </summary>
        private TrainRecord AddTrainRecord()
        {
            GameObject trainGo = GameObjectTool.AddChild(Content, mItem);

            TrainRecord reportPropItem = new TrainRecord();
            reportPropItem.go = trainGo;
            reportPropItem.trainTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "trainTime");
            reportPropItem.mProject = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "mProject");
            reportPropItem.space = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "space");
            reportPropItem.ss = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "ss");
            reportPropItem.realTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "sj_time");
            reportPropItem.all_time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "all_time");

            mTrainRecordGoList.Add(reportPropItem);
            return reportPropItem;
        }

        /// <summary>
        /// Spatialfrequency picks one of seven size labels (0 gives 108*108, 6 gives 48*48) and
        /// Flickerfrequency one of five rates (0 gives once per second). Values outside 0–6 or 0–4
        /// throw. The row is activated last because RefreshList may have hidden it for an earlier,
        /// shorter page.
        /// </summary>
        private void SetRecordGo(TrainRecord pg, TrainTgRecordList cs)
        {
            string[] Tcircular_size = new string[7] {
                            "108*108像素",
                            "98*98像素",
                            "88*88像素",
                            "78*78像素",
                            "68*68像素",
                            "58*58像素",
                            "48*48像素"
                                                };

            string[] Tflicker_frequency = new string[5] { "1次/秒", "2次/秒", "3次/秒", "4次/秒", "5次/秒" };

            pg.trainTime.SetText(Tool.GetDateStr(cs.Creattime, "yyyy-MM-dd HH:mm:ss"));
            pg.mProject.SetText(cs.Name);
            pg.space.SetText(Tcircular_size[cs.Spatialfrequency]);
            pg.ss.SetText(Tflicker_frequency[cs.Flickerfrequency]);
            pg.realTime.SetText(cs.Curtime + "分钟");
            pg.all_time.SetText(cs.Trainingtime + "分钟");
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Requests the current page again and rebuilds the pager from the reply, for when the
        /// total may have changed.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendTrainListReq();
        }

        /// <summary>
        /// Called with each search reply. If flagged, the pager is rebuilt first from the total
        /// across all pages; then rows 0 to 9 are filled, created or hidden. For example, a full
        /// page of 10 followed by a last page of 3 refills rows 0–2 and hides rows 3–9.
        /// </summary>
        public void RefreshList(TrainTgRecordSuc p)
        {
            Debug.Log($"p.Totalnum==={p.Totalnum}");
            if (mIsNeedRefPageView)         
                RefreshPageSetView(p.Totalnum);

            List<TrainTgRecordList> ShowData = p.MList.ToList();
            Debug.Log($"ShowData.Count==={ShowData.Count}");
            int count = ShowData.Count;
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < count)
                {
                    if (mTrainRecordGoList.Count < i + 1)
                    {
                        SetRecordGo(AddTrainRecord(), ShowData[i]);
                    }
                    else
                    {
                        SetRecordGo(mTrainRecordGoList[i], ShowData[i]);
                    }
                }
                else
                {
                    if(mTrainRecordGoList.Count > i)
                    {
                        mTrainRecordGoList[i].go.SetActive(false);
                    }                
                }
            }

            // The icon depends only on the rows in this reply, so an empty page shows it even when
            // Totalnum is nonzero.
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }

        private void OnSearchClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendTrainListReq();
        }

        private void OnCheckRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Hides this view and passes the same person to the screen being opened; the recharge
            // and case buttons below follow the same pattern.
            UIPanelManager.HidePanel(this, true);
            //检查报告
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_VIEW_OPEN", mParam);
        }

        private void OnChargeRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            //充值记录
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_RECHARGE_RECORD_VIEW_OPEN", mParam);
        }

        private void OnCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            Logger.Log("点击病例记录=====================>");
            //病例记录
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CASES_RECORD_VIEW_OPEN", mParam);
        }

        void RefreshPageSetView(int count)
        {
            // The page count rounds up: a total of 23 gives 3 pages, 20 gives 2 and 0 gives 0.
            int num = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            // The pager gets the current page as its selection and OnPageClick as its callback,
            // along with fixed placement values.
            mPageSetView.SetParams(new PageSetParame().Init(num, OnPageClick, curPageNum, x: 0, y: 85, inputX: 786));
            mPageSetView.ShowPanel(Transf);
            mIsNeedRefPageView = false;
        }

        public void OnPageClick(int page)
        {
            // Leaves mIsNeedRefPageView unchanged, so the reply refreshes only the rows and the
            // pager keeps its state.
            curPageNum = page;
            SendTrainListReq();
        }

        public override void OnHide()
        {
            base.OnHide();
            UIPanelManager.DestroyPanel(this);
        }

        public override void OnDestroy()
        {

        }
        public override void Dispose()
        {
            base.Dispose();
        }

        void OnCancel()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
        }

        private class TrainRecord
        {
            public GameObject go;
            public Image imgColor;
            public TextMeshProUGUI trainTime;
            public TextMeshProUGUI mProject;
            public TextMeshProUGUI space;
            public TextMeshProUGUI ss;
            public TextMeshProUGUI realTime;
            public TextMeshProUGUI all_time;
        }
    }
}
