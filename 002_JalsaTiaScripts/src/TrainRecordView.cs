/*
 * Shows a person's training records for a chosen date range, with a month calendar beside the
 * list. OnShow sets the range to today, builds a 42-cell calendar, creates the list page that
 * matches mParam.Peopletype and sends the first list request. List responses come in through the
 * public Refresh methods, which rebuild the pager once per search, pass the data to the page
 * object and fill the one-day summary. The calendar highlights days inside the start–end range
 * and, through RefreshFootprint, marks days that have records; clicking a day narrows the range to
 * that day and searches again. Print and export either ask the server for the data or pass the
 * last stored response to an HTML report generator, and exports are clipped to one month after the
 * start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Record;
using SpringGUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The UI callbacks and the public Refresh and Export methods share state: the two date pickers
    /// hold the search range, curPageNum holds the page, and mParam holds the person whose records
    /// are shown.
    /// </summary>
    public class TrainRecordView : BasePanelAdapter
    {
        /// <summary>
        /// Number of records per page. It is sent as Pagecon in list requests and divides Totalnum
        /// into the pager's page count.
        /// </summary>
        public const int PAGE_CONTENT = 10;
        /// <summary>
        /// The person being viewed, read from the show parameters in OnShow. Its Userid, Peopleid
        /// and Peopletype go into each request built here, and Peopletype chooses both the page
        /// class and the command pair.
        /// </summary>
        private UserItemSuc mParam;

        private PageSetView mPageSetView;
        private DatePicker mStartTime;
        private DatePicker mEndTime;
        private GameObject mCellRoot;
        private GameObject mNoFindIcon;
        public Button mSearchButton;

        public Button mPrintButton;

        public Button mExportButton;
        /// <summary>
        /// OnShow and OnSearchClick set this flag and RefreshPageSetView clears it, so only the
        /// first list response after a new search rebuilds the pager. Page clicks leave it false,
        /// so the current pager is kept.
        /// </summary>
        private bool mIsNeedRefPageView;

        // 训练足迹日期
        private Text mMonthText;

        private Button mMonthSelectLeftBtn;
        private Button mMonthSelectRightBtn;

        private GameObject mDateShowRoot;
        private GameObject mDateShowCellGo;
        private GameObject mDayInfoGo;
        private TextMeshProUGUI mDayInfoDateTx;
        private TextMeshProUGUI mDayInfoTimeTx;
        private TextMeshProUGUI mDayInfoProgressTx;
        private Image mDayInfoProgress;

        /// <summary>
        /// One-based page index, sent as Curpage. It is reset to 1 on show and on each search, and
        /// changed by OnPageClick.
        /// </summary>
        private int curPageNum = 1;

        /// <summary>
        /// The 42 calendar cells, six weeks of seven days starting on Monday. In each cell, child 0
        /// is the range highlight image, child 1 is the record mark image and child 2 is the
        /// day-number text.
        /// </summary>
        private List<GameObject> mDateShowCellGoList = new List<GameObject>();

        static public string PanelName { get { return "PANEL_TRAIN_RECORD_VIEW"; } }


        // 当前选中的月份和年份
        private int mSelectYear;
        private int mSelectMonth;
        /// <summary>
        /// Month and year last drawn in full by RefreshMonthDay. When they equal the selection,
        /// only the range highlight is redrawn and no record request is sent. OnShow sets the month
        /// to -1, so the first draw after showing is a full one.
        /// </summary>
        private int mLastSelectMonth = -1;
        private int mLastSelectYear = -1;

        // 训练记录页面
        public TrainRsRecordPage mTrainRsRecordPage;
        /// <summary>
        /// List pages, one per record kind. InitTrainRecordPage or the first matching Refresh call
        /// creates them, they are kept across shows, and OnDestroy drops them. The Suc fields hold
        /// the latest response for printing and exporting.
        /// </summary>
        public TrainTgRecordPage mTrainTgRecordPage;
        public TrainTgRecordSuc mTrainTgRecordSuc;

        public TrainJsfkRecordPage mTrainJsfkRecordPage;
        /// <summary>
        /// Person details received through RefreshInfo. They are passed to the Rs, Jsfk and JsfkZ
        /// report generators.
        /// </summary>
        public NewCheckPeople mNewCheckPeople;
        public JsfkHomeTrainInfoSuc mTrainJsfkRecordSuc;

        public TrainJsfkZRecordPage mTrainJsfkZRecordPage;
        public JsfkProTrainInfoSuc mTrainJsfkZRecordSuc;


        /// <summary>
        /// Sets the panel kind and level, and the prefab whose children Init looks up by path.
        /// </summary>
        public TrainRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 1;
            SetPanelPrefabPath("UI/UserManager/TrainRecord/TrainRecordPanel");
        }

        /// <summary>
        /// Finds the widgets by paths relative to Root, so renaming a child in the prefab breaks
        /// the matching lookup. The pager object is created here but is shown only once a list
        /// response supplies a total.
        /// </summary>
        public override void Init()
        {
            base.Init();
            mNoFindIcon = GameObjectTool.FindChildObj(Root, "rightBg/NoFind");
            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "rightBg/FindBt");
            mPrintButton = GameObjectTool.GetChildUIScript<Button>(Root, "rightBg/PrintBt");
            mExportButton = GameObjectTool.GetChildUIScript<Button>(Root, "rightBg/ExportBt");
            mMonthText = GameObjectTool.GetChildUIScript<Text>(Root, "leftBg/Data/DateText");
            mMonthSelectLeftBtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/Data/LastBtn");
            mMonthSelectRightBtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/Data/NextBtn");
            mDateShowRoot = GameObjectTool.FindChildObj(Root, "leftBg/dayContent");
            mDateShowCellGo = GameObjectTool.FindChildObj(Root, "leftBg/dayItem");
            mDayInfoGo = GameObjectTool.FindChildObj(Root, "leftBg/dayInfo");
            mDayInfoDateTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(mDayInfoGo, "day");
            mDayInfoTimeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(mDayInfoGo, "time");
            mDayInfoProgressTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(mDayInfoGo, "Progress/Text");
            mDayInfoProgress = GameObjectTool.GetChildUIScript<Image>(mDayInfoGo, "Progress/Image");

            mCellRoot = GameObjectTool.FindChildObj(Root, "rightBg");
            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightBg/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightBg/DatePickerEnd");


            mPageSetView = new PageSetView();

        }

        /// <summary>
        /// Wires the fixed buttons once. The calendar cells get their click handlers in
        /// RefreshMonthDay instead, because those handlers depend on the month shown.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            mSearchButton.onClick.AddListener(OnSearchClick);
            mPrintButton.onClick.AddListener(OnPrintClick);
            mExportButton.onClick.AddListener(OnExportClick);
            mMonthSelectLeftBtn.onClick.AddListener(OnMonthSelectLeftClick);
            mMonthSelectRightBtn.onClick.AddListener(OnMonthSelectRightClick);
        }



        /// <summary>
        /// Sends the list query for the current page and range. The end date is moved to the last
        /// millisecond of its day (23:59:59.999) so that the whole end day is included. Peopletype
        /// 1 and 2 share a command pair, while 3, 4 and 5 each have their own; any other value
        /// sends nothing. isReqFoot only changes the page size from PAGE_CONTENT to 999.
        /// </summary>
        private void SendTrainListReq(bool isReqFoot = false)
        {
            CheckListReq req = new CheckListReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid
                },
                Mchecklistreq = new List()
                {
                    Curpage = curPageNum,
                    Pagecon = isReqFoot ? 999 : PAGE_CONTENT,
                    Starttime =
                        (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                    Endtime =
                        (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1))
                }
            };
            if (mParam.Peopletype == 1 || mParam.Peopletype == 2)
            {
                NetWorkManager.Instance.SendCmd(10251, 20251, req);
            }
            else if (mParam.Peopletype == 5)
            {
                NetWorkManager.Instance.SendCmd((ushort)eMSProtocolCmd.eMainDoctor, (ushort)eMSDoctorProtocolCmd.eDTSSearchRecord, req);
            }
            else if (mParam.Peopletype == 3)
            {
                NetWorkManager.Instance.SendCmd((ushort)AccountProto.CheckListSec, (ushort)RecordProto.ManageId, req);
            }
            else if (mParam.Peopletype == 4)
            {
                NetWorkManager.Instance.SendCmd((ushort)AccountProto.CheckListSec, (ushort)AccountProto.ClientId, req);
            }
        }

        /// <summary>
        /// Resets the view for the person in m_params: the range becomes today to today, the page
        /// becomes 1 and the calendar moves to the current month. Order matters here. mParam must
        /// be set first because every later step reads it, and InitMonthDayView must create the
        /// cells before RefreshMonthDay walks them.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            mParam = m_params as UserItemSuc;
            // Forces the next RefreshMonthDay to do a full draw and request the month's records,
            // even when the panel reopens on the same month.
            mLastSelectMonth = -1;
            mIsNeedRefPageView = true;
            curPageNum = 1;
            mSelectYear = DateTime.Now.Year;
            mSelectMonth = DateTime.Now.Month;
            mStartTime.DateTime = DateTime.Now.Date;
            mEndTime.DateTime = DateTime.Now.Date;
            UserImportItem reqInfo = new UserImportItem()
            {
                Userid = mParam.Userid,
                Peopleid = mParam.Peopleid,
                Peopletype = mParam.Peopletype
            };

            // This request carries only the person's ids, not the date range.
            NetWorkManager.Instance.SendCmd(10071, 20071, reqInfo);


            // Sends the breadcrumb text to listeners of PANEL_MENU_CUR_POSITION.
            MenuCurPosition x = new MenuCurPosition("用户管理 > <color=blue>训练记录</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", x);

            InitMonthDayView();
            RefreshMonthDay();
            // Creates the page for this Peopletype before the list request goes out.
            InitTrainRecordPage();
            SendTrainListReq();
        }

        /// <summary>
        /// 初始化训练记录页面
        /// </summary>
        private void InitTrainRecordPage()
        {
            // Builds only the page for the current Peopletype. A page that already exists is
            // reused as it is, so its constructor receives mCellRoot and mParam only when it is
            // first created.
            if (mParam.Peopletype == 1 || mParam.Peopletype == 2)
            {
                if (mTrainRsRecordPage == null)
                {
                    mTrainRsRecordPage = new TrainRsRecordPage(mCellRoot, mParam);
                }
            }
            else if (mParam.Peopletype == 5)
            {
                if (mTrainTgRecordPage == null)
                {
                    mTrainTgRecordPage = new TrainTgRecordPage(mCellRoot, mParam);
                }
            }
            else if (mParam.Peopletype == 3)
            {
                if (mTrainJsfkRecordPage == null)
                {
                    mTrainJsfkRecordPage = new TrainJsfkRecordPage(mCellRoot, mParam);
                }
            }
            else if (mParam.Peopletype == 4)
            {
                if (mTrainJsfkZRecordPage == null)
                {
                    mTrainJsfkZRecordPage = new TrainJsfkZRecordPage(mCellRoot, mParam);
                }
            }
        }

        /// <summary>
        /// Stores the person details for print and export and forwards them to whichever Jsfk pages
        /// exist. A null argument is ignored, and the previous details stay.
        /// </summary>
        public void RefreshInfo(NewCheckPeople data)
        {
            if (data != null)
            {
                mNewCheckPeople = data;
                mTrainJsfkRecordPage?.RefreshInfo(data);
                mTrainJsfkZRecordPage?.RefreshInfo(data);
            }
        }

        /// <summary>
        /// Handles a list response for Peopletype 1 or 2. It rebuilds the pager if a search is
        /// pending, creates the page if the response arrives before one exists, shows the not-found
        /// icon for an empty list and fills the day summary.
        /// </summary>
        public void RefreshRsTrainList(TrainRecordDaySuc data)
        {
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(data.Totalnum);
            }

            if (mTrainRsRecordPage == null)
            {
                mTrainRsRecordPage = new TrainRsRecordPage(mCellRoot, mParam);
            }

            mTrainRsRecordPage.RefreshTrainList(data);
            mNoFindIcon.SetActive(data.MList.Count == 0);
            RefreshRsDayInfo(data);
        }

        private void RefreshRsDayInfo(TrainRecordDaySuc data)
        {
            // Reads only the first row's Playtime and TrainTime. With no rows, the summary shows
            // zero.
            if (data.MList.Count > 0)
            {
                Logger.Log("有训练数据==========================================》" + data.MList.Count);
                TrainRecordDayList info = data.MList[0];
                RefreshDayInfo(info.Playtime, info.TrainTime);
            }
            else
            {
                Logger.Log("没有训练数据==========================================》");
                RefreshDayInfo(0, 0);
            }
        }

        /// <summary>
        /// 刷新团体训练记录列表
        /// </summary>
        /// <param name="data"></param>
        public void RefreshTgTrainList(TrainTgRecordSuc data)
        {
            // Stored because Tg printing and the summary work from this response rather than from
            // a new request.
            mTrainTgRecordSuc = data;
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(data.Totalnum);
            }

            if (mTrainTgRecordPage == null)
            {
                mTrainTgRecordPage = new TrainTgRecordPage(mCellRoot, mParam);
            }

            mTrainTgRecordPage.RefreshList(data);
            mNoFindIcon.SetActive(data.MList.Count == 0);
            RefreshTgDayInfo(data);
        }

        /// <summary>
        /// 刷新团体训练当日信息
        /// </summary>
        /// <param name="data"></param>
        private void RefreshTgDayInfo(TrainTgRecordSuc data)
        {
            if (data.MList.Count > 0)
            {
                TrainTgRecordList info = data.MList[0];
                // Curtime is passed as playTime and Trainingtime as trainTime, so the progress
                // shown is Curtime / Trainingtime.
                RefreshDayInfo(info.Curtime, info.Trainingtime);
            }
            else
            {
                RefreshDayInfo(0, 0);
            }
        }

        /// <summary>
        /// 刷新疾速反应训练记录
        /// </summary>
        /// <param name="data"></param>
        public void RefreshJsfkTrainList(JsfkHomeTrainInfoSuc data)
        {
            // Stored for OnPrintClick, which prints the Jsfk report from this response together
            // with mNewCheckPeople.
            mTrainJsfkRecordSuc = data;
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(data.Totalnum);
            }

            if (mTrainJsfkRecordPage == null)
            {
                mTrainJsfkRecordPage = new TrainJsfkRecordPage(mCellRoot, mParam);
            }

            mTrainJsfkRecordPage.RefreshList(data);
            mNoFindIcon.SetActive(data.MList.Count == 0);
            RefreshJsfkDayInfo(data);
        }


        /// <summary>
        /// 刷新疾速反应训练记录
        /// </summary>
        /// <param name="data"></param>
        private void RefreshJsfkDayInfo(JsfkHomeTrainInfoSuc data)
        {
            if (data.MList.Count > 0)
            {
                JsfkHomeTrainInfoList info = data.MList[0];
                // Traintime is passed as playTime and Sumtime as trainTime, so the progress shown
                // is Traintime / Sumtime.
                RefreshDayInfo(info.MJsfkTrainInfo.Traintime, info.MJsfkTrainInfo.Sumtime);
            }
            else
            {
                RefreshDayInfo(0, 0);
            }
        }

        public void RefreshJsfkZTrainList(JsfkProTrainInfoSuc data)
        {
            // Same flow as the other list handlers, for Peopletype 4. The response is stored for
            // printing.
            mTrainJsfkZRecordSuc = data;
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(data.Totalnum);
            }

            if (mTrainJsfkZRecordPage == null)
            {
                mTrainJsfkZRecordPage = new TrainJsfkZRecordPage(mCellRoot, mParam);
            }

            mTrainJsfkZRecordPage.RefreshList(data);
            mNoFindIcon.SetActive(data.MList.Count == 0);
            RefreshJsfkZDayInfo(data);
        }

        /// <summary>
        /// 刷新疾速反应训练记录
        /// </summary>
        /// <param name="data"></param>
        private void RefreshJsfkZDayInfo(JsfkProTrainInfoSuc data)
        {
            if (data.MList.Count > 0)
            {
                JsfkProTrainInfoList info = data.MList[0];
                RefreshDayInfo(info.MJsfkTrainInfo.Traintime, info.MJsfkTrainInfo.Sumtime);
            }
            else
            {
                RefreshDayInfo(0, 0);
            }
        }

        /// <summary>
        /// Starts a new search from page 1 and moves the calendar to the month of the start date. A
        /// range that starts in another month therefore redraws that month in full and requests its
        /// records. The next list response rebuilds the pager.
        /// </summary>
        private void OnSearchClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            mIsNeedRefPageView = true;
            curPageNum = 1;
            mSelectYear = mStartTime.DateTime.Year;
            mSelectMonth = mStartTime.DateTime.Month;
            SendTrainListReq();
            RefreshMonthDay();
        }

        private void OnPrintClick()
        {
            SourceManager.Instance.PlayButtonAudio();

            // For Peopletype 1 and 2, the report data is requested with Isdownload 0 on the same
            // command pair that Export uses with Isdownload 1. The request carries the current
            // page and page size. The other types print straight from the response their Refresh
            // method stored last, which is the page currently listed.
            if (mParam.Peopletype == 1 || mParam.Peopletype == 2)
            {
                TrainRecordAllReq req = new TrainRecordAllReq()
                {
                    People = new EmptyReturn()
                    {
                        Userid = mParam.Userid,
                        Peopletype = mParam.Peopletype,
                        Peopleid = mParam.Peopleid
                    },
                    Mlist = new List()
                        {
                            Curpage = curPageNum,
                            Pagecon = PAGE_CONTENT,
                            Starttime =
                                (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                            Endtime =
                                (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1)
                                    .AddMilliseconds(-1))
                        },
                    Isdownload = 0,
                };

                NetWorkManager.Instance.SendCmd(10651, 20651, req);
            }
            else if (mParam.Peopletype == 5)
            {
                TgHtmlReportGenerator reportGenerator = new TgHtmlReportGenerator();
                reportGenerator.Print(mTrainTgRecordSuc);
            }
            else if (mParam.Peopletype == 3)
            {
                JsfkHtmlReportGenerator reportGenerator = new JsfkHtmlReportGenerator();
                reportGenerator.Print(mNewCheckPeople, mTrainJsfkRecordSuc);
            }
            else if (mParam.Peopletype == 4)
            {
                JsfkZHtmlReportGenerator reportGenerator = new JsfkZHtmlReportGenerator();
                reportGenerator.Print(mNewCheckPeople, mTrainJsfkZRecordSuc);
            }
        }

        private void OnExportClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Exports directly when the range is shorter than one month from the start. Otherwise
            // it asks first, because Export then clips the end to start plus one month.
            if (mStartTime.DateTime.AddMonths(1) > mEndTime.DateTime)
            {
                // Example: a start on the 5th and an end on the 20th of the same month puts start
                // plus one month after the end, so the export runs without a prompt.
                Export();
            }
            else
            {
                // An end exactly one month after the start already lands here, because the check
                // above is strict. Export runs only if the user confirms.
                CommonTools.TwoBtnTip("提示", "导出为开始时间后最多一个月以内的训练记录，是否继续导出？", "确认", "取消", () => { Export(); });
            }
        }

        /// <summary>
        /// Page count set by the last RefreshPageSetView.
        /// </summary>
        private int maxPageCount = 0;

        /// <summary>
        /// Turns a record total into a page count. For example, 23 records give 23 / 10 = 2.3,
        /// which rounds up to 3 pages, and 0 records give 0 pages. The pager opens on curPageNum
        /// and calls OnPageClick when a page is picked. Clearing the flag keeps later page
        /// responses from rebuilding it.
        /// </summary>
        private void RefreshPageSetView(int count)
        {
            maxPageCount = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            mPageSetView.SetParams(new PageSetParame().Init(maxPageCount, OnPageClick, curPageNum));
            mPageSetView.ShowPanel(mCellRoot.transform);
            mIsNeedRefPageView = false;
        }

        /// <summary>
        /// Changes only the page and queries again with the same range; the pager stays as it was
        /// built.
        /// </summary>
        public void OnPageClick(int page)
        {
            curPageNum = page;
            SendTrainListReq();
        }

        /// <summary>
        /// Destroys any cells left from an earlier show, then creates 42 cleared copies of the
        /// template cell under the day container. Six rows fit any month: a 31-day month that
        /// starts on a Sunday needs offset 6 plus 31 days, which is 37 cells.
        /// </summary>
        private void InitMonthDayView()
        {
            for (int i = mDateShowCellGoList.Count - 1; i >= 0; i--)
            {
                GameObject.Destroy(mDateShowCellGoList[i]);
            }

            mDateShowCellGoList.Clear();
            for (int i = 0; i < 6 * 7; i++)
            {
                GameObject dateCellGo = GameObject.Instantiate(mDateShowCellGo);
                GameObjectTool.SetParentAndReset(dateCellGo, mDateShowRoot);

                dateCellGo.transform.GetChild(0).GetComponent<Image>().enabled = false;
                dateCellGo.transform.GetChild(1).GetComponent<Image>().enabled = false;
                dateCellGo.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";

                dateCellGo.SetActive(true);
                mDateShowCellGoList.Add(dateCellGo);
            }
        }

        /// <summary>
        /// Compares calendar days only, so any time of day on the pickers is ignored. The DateTime
        /// constructor throws for a day outside the month, and the callers pass only days inside
        /// it.
        /// </summary>
        private bool IsInSelectDate(int year, int month, int day)
        {
            DateTime currentDate = new DateTime(year, month, day);

            // 检查是否在开始日期和结束日期之间
            if (currentDate >= mStartTime.DateTime.Date && currentDate <= mEndTime.DateTime.Date)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Draws the selected month into the grid. The offset converts the Sunday-first DayOfWeek
        /// into a Monday-first column: Sunday 0 gives (0 + 6) % 7 = 6 and Monday 1 gives 0, so a
        /// month starting on a Wednesday puts day 1 in cell 2. A full draw resets every cell,
        /// rebinds the day buttons and ends by requesting up to 99 of the month's records.
        /// Redrawing the month already shown only updates the range highlight and returns before
        /// the request.
        /// </summary>
        private void RefreshMonthDay()
        {
            // 获取当月的总天数
            DateTime firstDayOfMonth = new DateTime(mSelectYear, mSelectMonth, 1);
            int startDayOfWeek = ((int)firstDayOfMonth.DayOfWeek + 6) % 7;
            int totalDaysInMonth = DateTime.DaysInMonth(mSelectYear, mSelectMonth);
            // 计算当月的第一天是星期几

            // 更新月部分显示
            mMonthText.text = $"{mSelectYear}年{mSelectMonth}月";

            bool isSameMonth = mLastSelectMonth == mSelectMonth && mLastSelectYear == mSelectYear;
            // 更新日期TextMeshProUGUI组件
            for (int i = 0; i < mDateShowCellGoList.Count; i++)
            {
                // Cells before day 1 and after the last day of the month become blank and lose
                // their click handlers on a full draw.
                if (i < startDayOfWeek || i >= startDayOfWeek + totalDaysInMonth)
                {
                    if (isSameMonth)
                    {
                        mDateShowCellGoList[i].transform.GetChild(0).GetComponent<Image>().enabled = false;
                    }
                    else
                    {
                        mDateShowCellGoList[i].transform.GetChild(0).GetComponent<Image>().enabled = false;
                        mDateShowCellGoList[i].transform.GetChild(1).GetComponent<Image>().enabled = false;
                        mDateShowCellGoList[i].transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
                        mDateShowCellGoList[i].transform.GetComponent<Button>().onClick.RemoveAllListeners();
                    }
                }
                else
                {
                    if (isSameMonth)
                    {
                        // Same month: the labels, click handlers and record marks from the earlier
                        // full draw stay, and only the range highlight changes.
                        mDateShowCellGoList[i].transform.GetChild(0).GetComponent<Image>().enabled = IsInSelectDate(mSelectYear, mSelectMonth, i - startDayOfWeek + 1);
                    }
                    else
                    {
                        // Declared inside the loop so that each click handler captures its own
                        // day.
                        int day = i - startDayOfWeek + 1;
                        mDateShowCellGoList[i].transform.GetChild(0).GetComponent<Image>().enabled = IsInSelectDate(mSelectYear, mSelectMonth, day);
                        // A full draw clears the record marks; only RefreshFootprint turns them
                        // back on.
                        mDateShowCellGoList[i].transform.GetChild(1).GetComponent<Image>().enabled = false;
                        mDateShowCellGoList[i].transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = (i - startDayOfWeek + 1).ToString();
                        mDateShowCellGoList[i].transform.GetComponent<Button>().onClick.RemoveAllListeners();
                        // The handler reads mSelectYear and mSelectMonth at click time. They still
                        // hold this month, because any month change redraws the grid and replaces
                        // these handlers. The handler sets the range to that one day and searches.
                        // OnSearchClick then selects the same month, so its own redraw takes the
                        // same-month path.
                        mDateShowCellGoList[i].transform.GetComponent<Button>().onClick.AddListener(() =>
                        {
                            mStartTime.DateTime = new DateTime(mSelectYear, mSelectMonth, day);
                            mEndTime.DateTime = new DateTime(mSelectYear, mSelectMonth, day).AddDays(1).AddMilliseconds(-1);
                            RefreshMonthDay();
                            OnSearchClick();
                        });
                    }
                }
            }

            if (isSameMonth)
            {
                return;
            }

            // Recorded before the request is sent, so later draws of this month skip the request.
            mLastSelectMonth = mSelectMonth;
            mLastSelectYear = mSelectYear;
            var startTime = new DateTime(mSelectYear, mSelectMonth, 1);
            // Covers the whole month, from midnight of day 1 to the last millisecond of its last
            // day.
            var endTime = new DateTime(mSelectYear, mSelectMonth, totalDaysInMonth).AddDays(1).AddMilliseconds(-1);
            var reqInfo = new CheckListReq
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid
                },
                Mchecklistreq = new List
                {
                    Curpage = 1,
                    Pagecon = 99,
                    Starttime = (int)Tool.GetSecondByDateTime(startTime),
                    Endtime = (int)Tool.GetSecondByDateTime(endTime),
                }
            };

            NetWorkManager.Instance.SendCmd(10641, 20641, reqInfo);
        }

        /// <summary>
        /// Reduces a record list to the days of the selected month that have records. Dates in
        /// other months are skipped, and a repeated day is added only once. The resulting
        /// dictionary is then applied to the grid.
        /// </summary>
        public void RefreshFootprint(TrainDateSuc data)
        {
            var dateRecordDic = new Dictionary<int, bool>();
            foreach (var item in data.Mlist)
            {
                DateTime itemDate = Tool.GetDateTime(item.Traindate);
                if (itemDate.Year == mSelectYear && itemDate.Month == mSelectMonth && !dateRecordDic.ContainsKey(itemDate.Day))
                {
                    dateRecordDic.Add(itemDate.Day, true);
                }
            }

            RefreshFootprint(dateRecordDic);
        }

        /// <summary>
        /// Changes only the child 1 mark. Cells outside the month are cleared, and each day of the
        /// month is marked when its entry is true. It uses the same Monday-first offset as
        /// RefreshMonthDay.
        /// </summary>
        private void RefreshFootprint(Dictionary<int, bool> dateRecordDic)
        {
            // 获取当月的总天数
            DateTime firstDayOfMonth = new DateTime(mSelectYear, mSelectMonth, 1);
            int startDayOfWeek = ((int)firstDayOfMonth.DayOfWeek + 6) % 7;
            int totalDaysInMonth = DateTime.DaysInMonth(mSelectYear, mSelectMonth);
            // 计算当月的第一天是星期几

            // 更新日期TextMeshProUGUI组件
            for (int i = 0; i < mDateShowCellGoList.Count; i++)
            {
                if (i - startDayOfWeek < 0 || i - startDayOfWeek >= totalDaysInMonth)
                {
                    mDateShowCellGoList[i].transform.GetChild(1).GetComponent<Image>().enabled = false;
                }
                else
                {
                    int day = i - startDayOfWeek + 1;
                    if (dateRecordDic.ContainsKey(day) && dateRecordDic[day])
                    {
                        mDateShowCellGoList[i].transform.GetChild(1).GetComponent<Image>().enabled = true;
                    }
                    else
                    {
                        mDateShowCellGoList[i].transform.GetChild(1).GetComponent<Image>().enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the summary only when start and end fall on the same calendar day, which is the
        /// case after clicking a day or on first show. Integer division by 60 gives whole minutes,
        /// so 150 and 600 show as "2/10分钟". Progress is playTime / trainTime, so 150 / 600 = 0.25
        /// shows "25.00%" and fills a quarter of the bar; when both are zero it shows 0%.
        /// </summary>
        private void RefreshDayInfo(int playTime, int trainTime)
        {
            if (mStartTime.DateTime.Year == mEndTime.DateTime.Year &&
                mStartTime.DateTime.Month == mEndTime.DateTime.Month &&
                mStartTime.DateTime.Day == mEndTime.DateTime.Day)
            {
                mDayInfoGo.SetActive(true);
                mDayInfoDateTx.text = mStartTime.DateTime.ToString("yyyy年MM月dd日") + "训练总览:";
                mDayInfoTimeTx.text = $"{playTime / 60}/{trainTime / 60}分钟";
                if (playTime == 0 && trainTime == 0)
                {
                    mDayInfoProgressTx.text = "0%";
                    mDayInfoProgress.fillAmount = 0;
                }
                else
                {
                    float progress = (float)playTime / (float)trainTime;
                    mDayInfoProgressTx.text = string.Format(
                        "{0:F2}%", progress * 100);
                    mDayInfoProgress.fillAmount = progress;
                }
            }
            else
            {
                mDayInfoGo.SetActive(false);
            }
        }

        /// <summary>
        /// Steps back one month with no lower limit, wrapping from January to December of the
        /// previous year. The new month differs from the last one drawn, so RefreshMonthDay draws
        /// it in full and requests its records.
        /// </summary>
        private void OnMonthSelectLeftClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            mSelectMonth--;
            if (mSelectMonth < 1)
            {
                mSelectMonth = 12;
                mSelectYear--;
            }

            RefreshMonthDay();
        }

        /// <summary>
        /// Steps forward one month, wrapping from December to January of the next year, but never
        /// past the current month of the current year.
        /// </summary>
        private void OnMonthSelectRightClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (mSelectYear > DateTime.Now.Year ||
                mSelectYear == DateTime.Now.Year && mSelectMonth >= DateTime.Now.Month)
            {
                return;
            }

            mSelectMonth++;
            if (mSelectMonth > 12)
            {
                mSelectMonth = 1;
                mSelectYear++;
            }

            RefreshMonthDay();
        }

        /// <summary>
        /// Requests every record in the clipped range as a single page of 999999, with Isdownload
        /// 1. Peopletype 1 and 2 share a command pair; 3 and 4 share the first value and differ in
        /// the second. Clipping example: a start on January 31 plus one month gives February 28 or
        /// 29, because AddMonths clamps to the last day of the month. The clipped end is then moved
        /// to the last millisecond of its day.
        /// </summary>
        private void Export()
        {
            SourceManager.Instance.PlayButtonAudio();
            // The end is clipped to one month after the start unless the range is shorter. This
            // matches the warning shown in OnExportClick and the end date of the file name.
            DateTime endTime = mStartTime.DateTime.AddMonths(1);
            if (endTime > mEndTime.DateTime)
                endTime = mEndTime.DateTime;
            TrainRecordAllReq req = new TrainRecordAllReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid
                },
                Mlist = new List()
                    {
                        Curpage = 1,
                        Pagecon = 999999,
                        Starttime =
                            (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                        Endtime =
                            (int)Tool.GetSecondByDateTime(endTime.Date.AddDays(1).AddMilliseconds(-1))
                    },
                Isdownload = 1
            };
            if (mParam.Peopletype == 1 || mParam.Peopletype == 2)
            {
                NetWorkManager.Instance.SendCmd(10651, 20651, req);
            }
            else if (mParam.Peopletype == 5)
            {
                NetWorkManager.Instance.SendCmd(10661, 20661, req);
            }
            else if (mParam.Peopletype == 3)
            {
                NetWorkManager.Instance.SendCmd(10671, 20675, req);
            }
            else if (mParam.Peopletype == 4)
            {
                NetWorkManager.Instance.SendCmd(10671, 20671, req);
            }
        }

        /// <summary>
        /// Builds an Rs report from the given response and mNewCheckPeople and prints it.
        /// </summary>
        public void RsPrint(TrainRecordAllSuc trainRecordAllSuc)
        {
            RsHtmlReportGenerator reportGenerator = new RsHtmlReportGenerator();
            reportGenerator.Print(mNewCheckPeople, trainRecordAllSuc);

        }

        public void RsExport(TrainRecordAllSuc trainRecordAllSuc)
        {
            // The file name's end date is clipped to start plus one month, as Export clips the
            // range it asks for.
            DateTime endTime = mStartTime.DateTime.AddMonths(1);
            if (endTime > mEndTime.DateTime)
            {
                endTime = mEndTime.DateTime;
            }
            // The file name is the person's name, the start and clipped end dates as yyyyMMdd, and
            // the current tick count. The tick count keeps repeated exports of the same range from
            // getting the same name.
            string path = mParam.Name + "_" + mStartTime.DateTime.ToString("yyyyMMdd") + "_" + endTime.ToString("yyyyMMdd") + "_" + DateTime.Now.Ticks + ".html";
            RsHtmlReportGenerator reportGenerator = new RsHtmlReportGenerator();
            reportGenerator.Export(mNewCheckPeople, trainRecordAllSuc, path);
        }

        /// <summary>
        /// Same clipping and naming as RsExport. The Tg report takes no person details.
        /// </summary>
        public void TgExport(TrainTgRecordSuc trainTgRecordSuc)
        {
            DateTime endTime = mStartTime.DateTime.AddMonths(1);
            if (endTime > mEndTime.DateTime)
            {
                endTime = mEndTime.DateTime;
            }
            string path = mParam.Name + "_" + mStartTime.DateTime.ToString("yyyyMMdd") + "_" + endTime.ToString("yyyyMMdd") + "_" + DateTime.Now.Ticks + ".html";
            TgHtmlReportGenerator reportGenerator = new TgHtmlReportGenerator();
            reportGenerator.Export(trainTgRecordSuc, path);
        }

        /// <summary>
        /// Same clipping and naming as RsExport, using the Jsfk generator with mNewCheckPeople.
        /// </summary>
        public void JsfkExport(JsfkHomeTrainInfoSuc trainJsfkRecordSuc)
        {
            DateTime endTime = mStartTime.DateTime.AddMonths(1);
            if (endTime > mEndTime.DateTime)
            {
                endTime = mEndTime.DateTime;
            }
            string path = mParam.Name + "_" + mStartTime.DateTime.ToString("yyyyMMdd") + "_" + endTime.ToString("yyyyMMdd") + "_" + DateTime.Now.Ticks + ".html";
            JsfkHtmlReportGenerator reportGenerator = new JsfkHtmlReportGenerator();
            reportGenerator.Export(mNewCheckPeople, trainJsfkRecordSuc, path);
        }

        /// <summary>
        /// Same clipping and naming as RsExport, using the JsfkZ generator with mNewCheckPeople.
        /// </summary>
        public void JsfkZExport(JsfkProTrainInfoSuc trainJsfkZRecordSuc)
        {
            DateTime endTime = mStartTime.DateTime.AddMonths(1);
            if (endTime > mEndTime.DateTime)
            {
                endTime = mEndTime.DateTime;
            }
            string path = mParam.Name + "_" + mStartTime.DateTime.ToString("yyyyMMdd") + "_" + endTime.ToString("yyyyMMdd") + "_" + DateTime.Now.Ticks + ".html";
            JsfkZHtmlReportGenerator reportGenerator = new JsfkZHtmlReportGenerator();
            reportGenerator.Export(mNewCheckPeople, trainJsfkZRecordSuc, path);
        }

        /// <summary>
        /// Forwards the per-frame update only to the Rs page; the other pages get none from here.
        /// </summary>
        public override bool Update()
        {
            if (mTrainRsRecordPage != null)
            {
                mTrainRsRecordPage.Update();
            }

            return true;
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        /// <summary>
        /// Drops the page objects, so the next InitTrainRecordPage or Refresh call creates new
        /// ones.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            mTrainRsRecordPage = null;
            mTrainTgRecordPage = null;
            mTrainJsfkRecordPage = null;
            mTrainJsfkZRecordPage = null;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
