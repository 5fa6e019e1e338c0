/*
 * Lists a person's check records one page at a time, filtered by a start and end date. OnShow
 * resets to page 1 and sends the list request; the reply comes back through CheckRecordLogic into
 * RefreshList. RefreshList reuses or creates up to PAGE_CONTENT row objects and fills each row
 * with check-type tags taken from one pool of CheckItemTagView shared by all rows. Tag selections
 * are kept in a dictionary keyed by check type, and the preview request is built from the selected
 * tags. Row buttons open the record panel for a single record. The font-size and suggestion
 * controls write their values to UserManager and PlayerPrefs.
 */
using JalsaTia.Scripts;
using IxriTro;
using SpringGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Account = IxriTro.Account;
using Record = IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CheckRecordView : BasePanelAdapter
    {
        public static string PanelName => "PANEL_CHECK_RECORD_VIEW";
        /// <summary>
        /// Rows per page. It is sent as Pagecon, caps the row loop in RefreshList and divides the
        /// total in RefreshPageSetView.
        /// </summary>
        private const int PAGE_CONTENT = 9;
        private Account.UserItemSuc mParam;
        private GameObject mNoFindIcon;

        private Button SearchButton;
        private Button ImgPreviewButton;
        private Button TrainRecordButton;
        private Button mChargeRecordButton;
        private Button CasesButton;
        private PageSetView mPageSetView;
        private GameObject mCellRoot;
        private DatePicker mStartTime;
        private DatePicker mEndTime;
        private GameObject mCell;

        /// <summary>
        /// References to one row's objects. Copies of this struct point to the same Unity objects,
        /// so the copy captured by a click lambda changes the real row.
        /// </summary>
        struct RecordGo
        {
            public GameObject go;
            public Image bg;
            public TextMeshProUGUI NumTx;
            public TextMeshProUGUI TimeTx;
            public Button InfoBtn_Easy;
            public Button InfoBtn_Img;
            public Transform Arrow;
            public Button CkeckItemsBtn;
            public GameObject CkeckItemsGo;
        }
        /// <summary>
        /// Page numbers start at 1; OnShow and OnSearchClick reset this to 1.
        /// </summary>
        private int curPageNum = 1;
        /// <summary>
        /// Set by every request and cleared in RefreshPageSetView, so each list reply rebuilds the
        /// pager once.
        /// </summary>
        private bool mIsNeedRefPageView;

        /// <summary>
        /// Entry i is the i-th row created. Entries are reused across pages and hidden when a page
        /// has fewer records.
        /// </summary>
        private List<RecordGo> RecordGoList;
        /// <summary>
        /// Records from the latest list reply, indexed by the idx that each row's info buttons
        /// captured.
        /// </summary>
        private List<Record.CheckListItem> ShowData { get; set; }

        /// <summary>
        /// One pool of tag views for all rows. A free tag is reattached to whichever row needs it.
        /// </summary>
        private List<CheckItemTagView> mCheckItemTagViewList;
        /// <summary>
        /// Keyed by the check type value alone, so a type is selected or not no matter which
        /// record's tag set it.
        /// </summary>
        private Dictionary<int, bool> mCheckTagSelectDic;

        private Toggle mYesSuggetion;
        private Toggle mNoSuggetion;
        private TMP_Dropdown mFontSizeDropdown;

        public CheckRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = EPanelLevel.Fourth;
            SetPanelPrefabPath("UI/CheckRecord/CheckRecordPanel_new");
        }

        public override void Init()
        {
            base.Init();
            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");
            SearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "FindBt");
            ImgPreviewButton = GameObjectTool.GetChildUIScript<Button>(Root, "ImgPreviewBt");
            TrainRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/train_Bt");
            mChargeRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/charge_Bt");
            CasesButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/cases_Bt");
            mCellRoot = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content");
            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "DatePickerEnd");
            mFontSizeDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "FontSize/Dropdown");
            mCell = GameObjectTool.FindChildObj(Root, "Item");
            mPageSetView = new PageSetView();
            RecordGoList = new List<RecordGo>();
            mCheckItemTagViewList = new List<CheckItemTagView>();
            mYesSuggetion = GameObjectTool.GetChildUIScript<Toggle>(Root, "IsSuggetion/yes");
            mNoSuggetion = GameObjectTool.GetChildUIScript<Toggle>(Root, "IsSuggetion/no");

            // 字体大小下拉菜单选项初始化
            mFontSizeDropdown.ClearOptions();
            List<string> sizeOptions = new List<string>();
            for (int i = 10; i <= 24; i += 1)
            {
                sizeOptions.Add(i.ToString());
            }
            mFontSizeDropdown.AddOptions(sizeOptions);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            SearchButton.onClick.AddListener(OnSearchClick);
            TrainRecordButton.onClick.AddListener(OnTrainRecordClick);
            mChargeRecordButton.onClick.AddListener(OnChargeRecordClick);
            CasesButton.onClick.AddListener(OnCasesClick);

            // Preview always opens with isEasyMode false.
            ImgPreviewButton.onClick.AddListener(() => { OnPreviewClick(false); });
            mFontSizeDropdown.onValueChanged.AddListener(OnFontSizeChanged);
            mYesSuggetion.onValueChanged.AddListener(OnYesSuggetion);

        }

        /// <summary>
        /// 打开界面时，更新界面数据
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition pos = new MenuCurPosition("用户管理 > <color=blue>检查记录</color>");

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", pos);

            // The person passed in by CheckRecordLogic.Active; every request built here reads its
            // ids.
            mParam = m_params as Account.UserItemSuc;
            curPageNum = 1;
            SendCheckListReq();
            // A stored size of 16 selects index 6. Setting value can raise onValueChanged, which
            // writes the same size back through OnFontSizeChanged.
            mFontSizeDropdown.value = SQSingleton<UserManager>.Instance.PrintFontSize - 10; // 字体转换
            // Only a stored 1 turns the toggle on; any other value turns it off.
            mYesSuggetion.isOn = (SQSingleton<UserManager>.Instance.PrintShowSuggest == 1);
        }

        /// <summary>
        /// Requests the current page for the chosen date range; the reply reaches RefreshList
        /// through CheckRecordLogic.
        /// </summary>
        private void SendCheckListReq()
        {
            // 更新请求页面信号
            mIsNeedRefPageView = true;
            Account.EmptyReturn people = new Account.EmptyReturn();
            people.Userid = mParam.Userid;
            people.Peopletype = mParam.Peopletype;
            people.Peopleid = mParam.Peopleid;
            Record.CheckListReq cl = new Record.CheckListReq();
            cl.People = people;
            Record.List li = new Record.List();
            // The start keeps the picked DateTime as it is, while the end below is widened to the
            // end of its day.
            int st = (int)Tool.GetSecondByDateTime(mStartTime.DateTime);
            // Midnight of the end date plus one day minus 1 ms gives 23:59:59.999 on that date, so
            // records made during the end date are included; the value is then cast to int.
            int et = (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1));
            li.Curpage = curPageNum;
            li.Pagecon = PAGE_CONTENT;
            li.Starttime = st;
            li.Endtime = et;
            cl.Mchecklistreq = li;
            NetWorkManager.Instance.SendCmd(10121, 20121, cl);
        }


        /// <summary>
        /// 添加一个检测记录item
        /// </summary>
        /// <returns></returns>
        private RecordGo AddRecordGos()
        {
            // Clones the mCell template under mCellRoot and gathers references to its parts.
            GameObject go = GameObjectTool.AddChild(mCellRoot, mCell);
            RecordGo pg = new RecordGo()
            {
                go = go,
                bg = GameObjectTool.GetChildUIScript<Image>(go, "bg"),
                NumTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "Number"),
                TimeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "Time"),
                InfoBtn_Easy = GameObjectTool.GetChildUIScript<Button>(go, "EasyMode"),
                InfoBtn_Img = GameObjectTool.GetChildUIScript<Button>(go, "ImgMode"),
                Arrow = GameObjectTool.FindChildTran(go, "arrow"),
                CkeckItemsBtn = GameObjectTool.GetChildUIScript<Button>(go, "bg"),
                CkeckItemsGo = GameObjectTool.FindChildObj(go, "CkeckItems"),
            };

            // The new row's position among mCellRoot's children, captured by the lambdas below.
            // Even positions get a white background and odd ones the light tint; for example, the
            // third row (idx 2) is white.
            int idx = mCellRoot.transform.childCount - 1;
            pg.bg.color = (idx % 2 == 0) ? Color.white : new Color(243f / 255f, 244f / 255f, 1f);
            pg.InfoBtn_Easy.onClick.AddListener(() => { OnInfoClick(idx, true); });
            pg.InfoBtn_Img.onClick.AddListener(() => { OnInfoClick(idx, false); });
            // The bg button toggles the row's tag area; pg is captured by value, but its fields
            // are object references.
            pg.CkeckItemsBtn.onClick.AddListener(() => { OnCkeckItemsBtnClick(pg); });

            RecordGoList.Add(pg);
            return pg;
        }

        /// <summary>
        /// Returns the first pooled tag reporting IsFree, or null when the pool is empty or none is
        /// free, which tells the caller to create a new tag.
        /// </summary>
        private CheckItemTagView GetFreeTagItem()
        {
            if (mCheckItemTagViewList == null || mCheckItemTagViewList.Count == 0)
                return null;

            foreach (var item in mCheckItemTagViewList)
            {
                if (item.IsFree())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 设置检测记录Item的显示
        /// </summary>
        /// <param name="pg"></param>
        /// <param name="cs"></param>
        private void SetRecordGo(RecordGo pg, Record.CheckListItem cs)
        {
            pg.NumTx.SetText(cs.No.ToString());
            pg.TimeTx.SetText(Tool.GetDateStr(cs.Createtime, "yyyy年MM月dd日 HH:mm:ss"));
            pg.go.SetActive(true);

            List<int> checkTypeNames = new List<int>();
            if (cs.IsSimultaneousVision == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.SimultaneousVision);
            }
            if (cs.IsEyePosition == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.EyePosition);
            }
            if (cs.IsBlendDetection == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.BlendDetection);
            }
            if (cs.IsStereopsisDetection == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.StereopsisDetection);
            }
            if (cs.IsSignalToNoiseRatioCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.SignalToNoiseRatioCheck);
            }
            if (cs.IsAnisomorphism == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Anisomorphism);
            }
            if (cs.IsContratSensitivityCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.ContrastSensitivity);
            }
            if (cs.IsColorVisionCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.ColorVision);
            }
            if (cs.IsGazeCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Gaze);
            }
            if (cs.IsScanningCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Scanning);
            }
            if (cs.IsFollowTheInspectionCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.FollowInspection);
            }
            if (cs.IsReadingAbilityCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.ReadingAbilityCheck);
            }
            if (cs.IsLeftEye == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.LeftEye);
            }
            if (cs.IsRightEye == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.RightEye);
            }
            if (cs.IsBothEye == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.BothEye);
            }
            if (cs.IsVergenceSensitivityCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.VergenceSensitivityCheck);
            }
            if (cs.IsDiscriminative == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Discriminative);
            }
            if (cs.IsMemory == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Memory);
            }
            if (cs.IsDiscrimination == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Discrimination);
            }
            if (cs.IsReplication == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Replication);
            }
            if (cs.IsProfileInspection == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.ProfileInspection);
            }
            if (cs.IsSpatialOrientation == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.SpatialOrientation);
            }
            if (cs.IsDetailed == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Detailed);
            }
            if (cs.IsLargeStere == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.LargeStereo);
            }
            if (cs.IsDynamicStere == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.DynamicStereo);
            }
            if (cs.IsTitmusCheck == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.TitmusCheck);
            }
            if (cs.IsVisualPerception == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.VisualPerception);
            }
            if (cs.IsMultipoint == 1)
            {
                checkTypeNames.Add((int)Macro.CheckType.Multipoint);
            }
            // Each type takes a free pooled tag or creates a new one and adds it to the pool.
            // RefreshList hides all pooled tags before rows are filled.
            for (int i = 0; i < checkTypeNames.Count; i++)
            {
                CheckItemTagView item = GetFreeTagItem();
                IxriTro.Record.CheckTypeIdItem empty = new IxriTro.Record.CheckTypeIdItem();
                empty.Checkid = cs.Checkid;
                empty.Checktype = checkTypeNames[i];
                if (item == null)
                {
                    item = new CheckItemTagView(this, pg.CkeckItemsGo, empty);

                    mCheckItemTagViewList.Add(item);
                }
                else
                {
                    item.ResetItem(pg.CkeckItemsGo, empty);
                }
            }
            // The height is 80 plus 60 for each extra line of six tags. With 7 types, (7-1)/6 = 1
            // gives 140. With 1 to 6 types it stays 80. With 0 types, -1/6 truncates to 0, which
            // also gives 80.
            pg.CkeckItemsGo.GetComponent<RectTransform>().sizeDelta = new Vector2(1827, 80 + ((checkTypeNames.Count - 1) / 6) * 60);
            // Rows start collapsed at height 79 whatever their tag count.
            pg.CkeckItemsGo.SetActive(false);
            pg.go.GetComponent<RectTransform>().sizeDelta = new Vector2(1827, 79.0f);

        }

        /// <summary>
        /// Re-requests the current page without resetting it.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendCheckListReq();
        }

        /// <summary>
        /// 刷新List，并将请求到的数据展示在UI上
        /// </summary>
        /// <param name="p"></param>
        public void RefreshList(Record.CheckListSuc p)
        {
            HideAllCheckTag();
            ClearCheckTagSelect();
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }
            ShowData = p.Mycheckitem.ToList();
            int newLen = ShowData.Count;
            // With 4 records and 9 existing rows, rows 0 to 3 are filled and rows 4 to 8 hidden. A
            // reply with more than PAGE_CONTENT items shows only the first PAGE_CONTENT.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < newLen)
                {
                    if (RecordGoList.Count < i + 1)
                        SetRecordGo(AddRecordGos(), ShowData[i]);
                    else
                        SetRecordGo(RecordGoList[i], ShowData[i]);
                }
                else
                {
                    if (RecordGoList.Count > i)
                        RecordGoList[i].go.SetActive(false);
                }
            }
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }

        /// <summary>
        /// 点击button进行检测记录检索
        /// </summary>
        private void OnSearchClick()
        {
            // A new search always starts again at page 1.
            curPageNum = 1;
            SendCheckListReq();
        }

        /// <summary>
        /// 发送获取预览数据请求
        /// </summary>
        private void OnPreviewClick(bool isEasyMode)
        {
            // At least one entry in the selection dictionary must be true, otherwise a tip is
            // shown and nothing is sent.
            if(!IsHaveSelected())
            {
                CommonTools.OneBtnTip("请先选择检查项！！");
                return;
            }
            Account.EmptyReturn people = new Account.EmptyReturn();
            people.Userid = mParam.Userid;
            people.Peopletype = mParam.Peopletype;
            people.Peopleid = mParam.Peopleid;
            Record.CheckTypeIdReq req = new Record.CheckTypeIdReq();
            req.People = people;
            // Collects the items of all selected tags in the pool, across every row.
            for (int i = 0; i < mCheckItemTagViewList.Count; i++)
            {
                if(mCheckItemTagViewList[i].IsSelect)
                {
                    req.Mycheck.Add(mCheckItemTagViewList[i].GetCureCheckTypeIdItem());
                }
            }
            HideDatePicker();
            // The preview panel sends the request (10135); its reply also makes the HTML report.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_INFO_VIEW_OPEN", new CheckRecordInfoViewData(true, null, req, mYesSuggetion.isOn, isEasyMode));

        }

        /// <summary>
        /// Closes both date pickers' Calendar children so they do not stay open when another panel
        /// is shown.
        /// </summary>
        private void HideDatePicker()
        {
            GameObject calendarObject = GameObjectTool.FindChildObj(mStartTime.gameObject, "Calendar");
            GameObject calendarObject2 = GameObjectTool.FindChildObj(mEndTime.gameObject, "Calendar");
            calendarObject.SetActive(false);
            calendarObject2.SetActive(false);
        }

        /// <summary>
        /// 训练记录btn触发
        /// </summary>
        private void OnTrainRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            HideDatePicker();
            UIPanelManager.HidePanel(this);
            Debug.Log("mParam.Peopletype"+mParam.Peopletype);
            // Peopletype 1 or 2, 5, 3 and 4 each open a different training-record panel. With any
            // other value this panel is hidden and no panel is opened.
            if(mParam.Peopletype==1 || mParam.Peopletype==2)
            {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_RS_VIEW_OPEN", mParam);
            }
            else if (mParam.Peopletype == 5)
            {
          
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_TG_VIEW_OPEN", mParam);
            }
            else if (mParam.Peopletype == 3)
            {
                Logger.Log("mParam==="+mParam.Userid);
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_JSFK_VIEW_OPEN", mParam);
            }
            else if (mParam.Peopletype == 4)
            {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TRAIN_RECORD_JSFKZ_VIEW_OPEN", mParam);

            }
        }

        /// <summary>
        /// 充值记录btn触发
        /// </summary>
        private void OnChargeRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            HideDatePicker();
            // This panel is hidden, not destroyed, before the recharge panel opens with the same
            // person.
            UIPanelManager.HidePanel(this);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_RECHARGE_RECORD_VIEW_OPEN", mParam);
        }

        /// <summary>
        /// 病例btn触发
        /// </summary>
        private void OnCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            HideDatePicker();
            UIPanelManager.HidePanel(this);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CASES_RECORD_VIEW_OPEN", mParam);
        }

        private void OnFontSizeChanged(int value)
        {
            // 下拉菜单索引转字体大小
            int fontSize = mFontSizeDropdown.value + 10;
            SQSingleton<UserManager>.Instance.SetPrintFontSize(fontSize);

            // 持久化保存
            PlayerPrefs.SetInt("CheckRecordView_FontSize", fontSize);
            PlayerPrefs.Save();
        }

        private void OnYesSuggetion(bool arg0)
        {
            // The toggle state is stored as 1 or 0, matching the check in OnShow.
            int showSuggest = mYesSuggetion.isOn ? 1 : 0;
            SQSingleton<UserManager>.Instance.SetPrintShowSuggest(showSuggest);

            // 持久化保存
            PlayerPrefs.SetInt("CheckRecordView_ShowSuggest", showSuggest);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// 发送获取检测详情请求
        /// </summary>
        /// <param name="idx">对应消息体数组的下标</param>
        /// <param name="isEasyMode">是否是简洁模式</param>
        private void OnInfoClick(int idx, bool isEasyMode)
        {
            HideDatePicker();
            // idx comes from the row's position when it was created; it must be less than
            // ShowData.Count, which holds because rows beyond the data are hidden. The record
            // panel sends the request (10131); its reply also makes the HTML report.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_INFO_VIEW_OPEN", new CheckRecordInfoViewData(false, ShowData[idx], null, mYesSuggetion.isOn, isEasyMode));

        }
        /// <summary>
        /// 控制checkitem展开和折叠
        /// </summary>
        /// <param name="p"></param>
        private void OnCkeckItemsBtnClick(RecordGo p)
        {
            // Expanding sets the row height to the tag area's height plus 80; for example, a 140
            // tag area gives 220. Collapsing sets it to 60, and the arrow turns 180 degrees about
            // z while expanded.
            p.CkeckItemsGo.SetActive(!p.CkeckItemsGo.activeSelf);
            p.go.GetComponent<RectTransform>().sizeDelta = p.CkeckItemsGo.activeSelf ?
                new Vector2(1632, p.CkeckItemsGo.GetComponent<RectTransform>().sizeDelta.y + 80) :
                new Vector2(1632, 60);
            p.Arrow.localEulerAngles = p.CkeckItemsGo.activeSelf ? Vector3.forward * 180 : Vector3.zero;
        }

        #region 分页

        /// <summary>
        /// 刷新分页控件
        /// </summary>
        /// <param name="count"></param>
        private void RefreshPageSetView(int count)
        {
            // For example, 20 records give ceil(20/9) = 3 pages, and 0 records give 0.
            int pageTotal = Mathf.CeilToInt((float)count / PAGE_CONTENT);
            mPageSetView.SetParams(new PageSetParame().Init(
                    pageTotal,
                    OnPageClick,
                    curPageNum,
                    0f,
                    85f,
                    786f));
            // The pager is shown under this panel's Transf and is passed the current page, so it
            // marks the page that was requested.
            mPageSetView.ShowPanel(Transf.transform);
            mIsNeedRefPageView = false;
        }

        /// <summary>
        /// 翻页回调函数
        /// </summary>
        /// <param name="page"></param>
        public void OnPageClick(int page)
        {
            // The page number comes from the pager; the new request sets mIsNeedRefPageView, so
            // the pager is rebuilt when the reply arrives.
            curPageNum = page;
            SendCheckListReq();
        }
        #endregion

        /// <summary>
        /// A type never set, or no dictionary yet, counts as not selected.
        /// </summary>
        public bool IsAlreadySelect(int type)
        {
            if(mCheckTagSelectDic == null)
                return false;
            return mCheckTagSelectDic.ContainsKey(type) && mCheckTagSelectDic[type];
        }

        /// <summary>
        /// The dictionary is created on first use; a later call for the same type overwrites its
        /// entry.
        /// </summary>
        public void SelectCheckTag(int type, bool isSelect)
        {
            if(mCheckTagSelectDic == null)
                mCheckTagSelectDic = new Dictionary<int, bool>();
            mCheckTagSelectDic[type] = isSelect;
        }

        private void ClearCheckTagSelect()
        {
            if(mCheckTagSelectDic == null)
                return;
            mCheckTagSelectDic.Clear();
        }

        private void HideAllCheckTag()
        {
            if(mCheckItemTagViewList == null || mCheckItemTagViewList.Count == 0)
                return;
            
            foreach(CheckItemTagView item in mCheckItemTagViewList)
            {
                item.Hide();
            }
        }

        /// <summary>
        /// Entries set to false do not count, so deselecting every tag makes this false again.
        /// </summary>
        private bool IsHaveSelected()
        {
            if(mCheckTagSelectDic == null)
                return false;
            foreach(var item in mCheckTagSelectDic)
            {
                if(item.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 返回时的执行内容
        /// </summary>
        public override void OnBack()
        {
            base.OnBack();
        }

        /// <summary>
        /// 隐藏时的执行内容
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
        }

        /// <summary>
        /// 销毁时的执行内容
        /// </summary>
        public override void OnDestroy()
        {
            // Clears the pool list and the selections, but does not destroy the tag objects
            // themselves.
            base.OnDestroy();
            mCheckItemTagViewList.Clear();
            ClearCheckTagSelect();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Each tag's Root is destroyed before the list is cleared, while the references can
            // still be reached.
            foreach(CheckItemTagView item in mCheckItemTagViewList)
            {
                UnityEngine.Object.Destroy(item.Root);
            }
            mCheckItemTagViewList.Clear();
            ClearCheckTagSelect();
        }
    }
    
    /// <summary>
    /// Carries one record's data, print flags, the suggestion and easy-mode flags, and a conclusion
    /// text. IsPrint and IsOnePagePrint can only be set through the constructor.
    /// </summary>
    public class CheckRecordInfoSaveViewData
    {
        public bool IsPrint { get; private set; }

        public bool IsOnePagePrint { get; private set; }
        public IxriTro.Record.CheckIdSuc CheckRecordData { get; set; }
        public bool IsNeedSuggestion { get; set; }
        public bool IsEasyMode { get; set; }
        public string Conclusion { get; set; } // 检查结论

        public CheckRecordInfoSaveViewData(bool isPrint, bool isOnePagePrint, Record.CheckIdSuc checkRecordData, bool isNeedSuggestion, bool isEasyMode, string conclusion)
        {
            IsPrint = isPrint;

            IsOnePagePrint = isOnePagePrint;
            CheckRecordData = checkRecordData;
            IsNeedSuggestion = isNeedSuggestion;
            IsEasyMode = isEasyMode;
            Conclusion = conclusion;
        }
    }

    /// <summary>
    /// Sent with the record-info open command. OnPreviewClick passes IsPreview true with Req set
    /// and Item null; OnInfoClick passes false with Item set and Req null.
    /// </summary>
    public class CheckRecordInfoViewData
    {
        public bool IsPreview { get; private set; }
        public IxriTro.Record.CheckListItem Item { get; set; }
        public IxriTro.Record.CheckTypeIdReq Req { get; set; }
        public bool IsNeedSuggestion { get; set; }
        public bool IsEasyMode { get; set; }

        public CheckRecordInfoViewData(bool isPreview, Record.CheckListItem item, IxriTro.Record.CheckTypeIdReq req, bool isNeedSuggestion, bool isEasyMode)
        {
            IsPreview = isPreview;
            Item = item;
            Req = req;
            IsNeedSuggestion = isNeedSuggestion;
            IsEasyMode = isEasyMode;
        }
    }



    /// <summary>
    /// One display row holding a check type name, its result, the reference and a suggestion. The
    /// three-argument constructor sets Suggest to an empty string instead of leaving it null.
    /// </summary>
    public class CRCommonItemData
    {
        public string CheckTypeName { get; private set; }
        public string Result { get; private set; }
        public string Reference { get; private set; }
        public string Suggest { get; private set; }
        public CRCommonItemData(string checkTypeName, string result, string reference, string suggest)
        {
            CheckTypeName = checkTypeName;
            Result = result;
            Reference = reference;
            Suggest = suggest;
        }
        public CRCommonItemData(string checkTypeName, string result, string reference)
        {
            CheckTypeName = checkTypeName;
            Result = result;
            Reference = reference;
            Suggest = "";
        }
    }
}
