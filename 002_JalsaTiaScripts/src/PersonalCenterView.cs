/*
 * Builds the personal-center panel: the user's profile on the left, a recharge summary at the top
 * right and a paged list of recharge records at the bottom right. Init looks up each widget once
 * by its path under Root. OnShow fills the profile text and dropdowns, then sends the summary
 * request and the page-1 list request. Results come back through PersonalCenterLogic into
 * RefreshPeopleRechargeCount and RefreshPeopleRechargeList. The list result also rebuilds the
 * pager, and a page click sets curPageNum and sends the list request again. Row widgets are
 * created only when needed and kept in RecordGoList so later pages reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxriTro.Account;
using IxriTro.Record;
using SpringGUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class PersonalCenterView : BasePanelAdapter
    {
        /// <summary>
        /// Created once in Init and again on every OnShow. Each list result rebuilds its pages from
        /// the total count.
        /// </summary>
        private PageSetView mPageSetView;
        /// <summary>
        /// Page numbers are 1-based; the value is sent as is in the list request and reset to 1
        /// when a new query starts.
        /// </summary>
        private int curPageNum = 1;
        /// <summary>
        /// Rows per page. It is sent as Pagecon, used as the fixed number of row slots in
        /// RefreshPeopleRechargeList, and used as the divisor for the page count.
        /// </summary>
        private const int PAGE_CONTENT = 3;

        private TextMeshProUGUI mNameText;
        private TextMeshProUGUI mPhoneText;
        private TextMeshProUGUI mSexText;
        private TextMeshProUGUI mAgeText;
        private TextMeshProUGUI mIpText;
        private Button mEditInformationbtn;
        private Button mEditPasswordbtn;
        private Button mEditPhonebtn;
        private Button mCopyRightbtn;
        private Button mInstructionbtn;
        private Button mAimingScreenBtn;
        private Button mExitbtn;
        private Button mReturnVisitDatabtn;
        private Button mCheckLoggerbtn;

        private TMP_Dropdown mProductType;//产品类型
        private TMP_Dropdown mRechargeType;//缴费类型
        private Button mFind_Recharge;//查询
        private InputField mNameInput;
        private InputField mAccountInput;
        private InputField mRechargeAccountInput;//缴费订单
        private DatePicker mStartTime_RechargeRecord;
        private DatePicker mEndTime_RechargeRecord;
        /// <summary>
        /// mCell is the row template that AddRecordGos copies, mListRoot is the parent that rows
        /// are added under, and mNoFind is shown when a page has no records.
        /// </summary>
        private GameObject mCell, mListRoot, mNoFind;
        /// <summary>
        /// Caches a row's GameObject and its text children, so a row can be refilled without
        /// looking up its children again.
        /// </summary>
        private struct RecordGo
        {
            public GameObject go;
            public TextMeshProUGUI rechargeAccount;
            public TextMeshProUGUI productName;
            public TextMeshProUGUI rechargeType;
            public TextMeshProUGUI rechargeName;
            public TextMeshProUGUI userAccount;
            public TextMeshProUGUI time;//缴费时间
            public TextMeshProUGUI docotor;
            public TextMeshProUGUI count;
        }
        /// <summary>
        /// Grows only in AddRecordGos. Entry i is the row for the i-th record of the current page.
        /// Rows beyond the current page's count are hidden, not removed.
        /// </summary>
        List<RecordGo> RecordGoList;

        private DatePicker mStartTime_RechargeCount;
        private DatePicker mEndTime_RechargeCount;
        private Button mFind_RechargeCount;
        private TextMeshProUGUI mAmblyopiaCount;
        private TextMeshProUGUI mBVFTrainSystemCount;
        private TextMeshProUGUI mMyopiaCHomeEditionCount;
        private TextMeshProUGUI mLiaochengTx_rs;
        private TextMeshProUGUI mChongzhikaTx_rs;
        private TextMeshProUGUI mCishuTx_rs;
        private TextMeshProUGUI mLiaochengTx_sy;
        private TextMeshProUGUI mChongzhikaTx_sy;
        private TextMeshProUGUI mCishuTx_sy;
        private TextMeshProUGUI mGoumaiTx_jt;
        private TextMeshProUGUI mXianxiaTx_jt;
        /// <summary>
        /// Key that PersonalCenterLogic passes to UIPanelManager.ShowPanel.
        /// </summary>
        public static string PanelName
        {
            get { return "PANEL_PERSONMIAN_VIEW"; }
        }

        bool mIsNeedRefPageView;

        /// <summary>
        /// Only stores the panel settings; the widgets are looked up later, in Init.
        /// </summary>
        public PersonalCenterView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 2;
            SetPanelPrefabPath("UI/PersonalCenter/PersonalCenterPanel_new");
        }

        /// <summary>
        /// Records of the last page received. InitData empties it and each list result replaces it.
        /// </summary>
        private List<HosRechargeRecordList> ShowData { get; set; } 
        public override void Init()
        {
            base.Init();
            // Every path is relative to Root and must match the hierarchy of the prefab set in the
            // constructor.
            mNameText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Name");
            mSexText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Sex");
            mAgeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Age");

            mPhoneText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/phone/Text");
            mIpText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/IP/IPText");
            mEditInformationbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/Name/EditButton");
            mCopyRightbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/CopyrightButton");
            mEditPhonebtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/PhoneButton");
            mEditPasswordbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/PasswordButton");
            mInstructionbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/InstructionButton");
            mAimingScreenBtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/AimingScreen");

            mExitbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/ExitButton");
            mCheckLoggerbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/CheckLogger");
            mReturnVisitDatabtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/ReturnVisitData");

            mProductType = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "rightDownBg/ProductType");
            mRechargeType = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "rightDownBg/RechargeType");
            mFind_Recharge = GameObjectTool.GetChildUIScript<Button>(Root, "rightDownBg/FindBt");
            mNameInput = GameObjectTool.GetChildUIScript<InputField>(Root, "rightDownBg/NameInput");
            mAccountInput = GameObjectTool.GetChildUIScript<InputField>(Root, "rightDownBg/AccountId");
            mRechargeAccountInput = GameObjectTool.GetChildUIScript<InputField>(Root, "rightDownBg/RechargeAccountInput");
            mStartTime_RechargeRecord = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightDownBg/DatePickerStart");
            mEndTime_RechargeRecord = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightDownBg/DatePickerEnd");
            mCell = GameObjectTool.FindChildObj(Root, "rightDownBg/item");
            mNoFind = GameObjectTool.FindChildObj(Root, "rightDownBg/NoFind");
            mListRoot = GameObjectTool.FindChildObj(Root, "rightDownBg/Scroll View/Viewport/Content");
            // The rows are made under this Root, so the list is made with it and later shows reuse
            // its rows.
            RecordGoList = new List<RecordGo>();

            mStartTime_RechargeCount = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightUpBg/DatePickerStart");
            mEndTime_RechargeCount = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightUpBg/DatePickerEnd");
            mFind_RechargeCount = GameObjectTool.GetChildUIScript<Button>(Root, "rightUpBg/FindBt");
            mAmblyopiaCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/Amblyopia/count");
            mBVFTrainSystemCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/BVFTrainSystem/count");
            mMyopiaCHomeEditionCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/MyopiaCHomeEdition/count");

            mLiaochengTx_rs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/Amblyopia/liaochengTx");
            mCishuTx_rs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/Amblyopia/cishuTx");
            mChongzhikaTx_rs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/Amblyopia/chongzhikaTx");
            mLiaochengTx_sy = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/BVFTrainSystem/liaochengTx");
            mCishuTx_sy = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/BVFTrainSystem/cishuTx");
            mChongzhikaTx_sy = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/BVFTrainSystem/chongzhikaTx");
            mGoumaiTx_jt = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/MyopiaCHomeEdition/goumaiTx");
            mXianxiaTx_jt = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "rightUpBg/AllProducts/MyopiaCHomeEdition/xianxiaTx");

            // mOverCount is declared next to InitEvent but is looked up here with the other
            // left-side labels.
            mOverCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/RestCheckCountTx");

            // OnShow replaces this instance, so this one is not the one that receives page clicks.
            mPageSetView = new PageSetView();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mEditInformationbtn.onClick.AddListener(OnEditInformationEvent);
            mCopyRightbtn.onClick.AddListener(OnCopyRightEvent);
            mEditPhonebtn.onClick.AddListener(OnEditPhoneEvent);
            mEditPasswordbtn.onClick.AddListener(OnEditPasswordEvent);
            mInstructionbtn.onClick.AddListener(OnInstructionEvent);
            mCheckLoggerbtn.onClick.AddListener(OnCheckLoggerEvent);
            mAimingScreenBtn.onClick.AddListener(OnAimingScreenEvent);
            mReturnVisitDatabtn.onClick.AddListener(OnReturnVisitDataEvent);
            mExitbtn.onClick.AddListener(OnExitEvent);
            // The summary button uses only the top date pickers and leaves curPageNum unchanged.
            mFind_RechargeCount.onClick.AddListener(SendRequstPeopleRecharge);
            // A new search returns to page 1 before sending, so new filters start from the first
            // page. OnPageClick instead keeps the page that was clicked.
            mFind_Recharge.onClick.AddListener(() => { curPageNum = 1; SendRequstPeopleRechargeList(); });
        }
        TextMeshProUGUI mOverCount;
        /// <summary>
        /// Runs on every show, so the dropdown options are rebuilt each time.
        /// </summary>
        private void InitData()
        {

            // Profile values are read from the UserManager singleton.
            mOverCount.SetText("剩余检查次数：" + SQSingleton<UserManager>.Instance.Over_count);
            mNameText.SetText(SQSingleton<UserManager>.Instance.RealName);
            // Sex 0 shows the first label; any other value, not only 1, shows the second.
            mSexText.SetText(SQSingleton<UserManager>.Instance.Sex == 0 ? "男" : "女");
            // Age is the current year minus the birth year, with month and day ignored: a birthday
            // in 2000 read during 2024 shows 24.
            mAgeText.SetText(((DateTime.Now.Year) - (Tool.GetDateTime(SQSingleton<UserManager>.Instance.Birthday).Year)) + "岁");
            // The label held in mIpText is filled with the version string from GameConfig.
            mIpText.SetText(GameConfig.GetAPKVersion());
            mPhoneText.SetText(SQSingleton<UserManager>.Instance.Telphone);
            ShowData = new List<HosRechargeRecordList>();
            // Option order matters. Index 0..2 is sent as product type 1..3 through value + 1, and
            // SetRecordGo maps 1..3 back to these same labels.
            mProductType.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("弱视"),
                new TMP_Dropdown.OptionData("双眼视"),
                new TMP_Dropdown.OptionData("家庭版"),
            };
            // Index i is sent as recharge type i + 1. Keep this order in step with the labels in
            // SetRecordGo.
            mRechargeType.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("次数缴费"),
                new TMP_Dropdown.OptionData("疗程缴费"),
                new TMP_Dropdown.OptionData("充值卡充值"),
            };
        }

        #region 医院端缴费记录
        void SendRequstPeopleRechargeList()
        {
            // Clears the pager's input before every list request, including requests from page
            // clicks.
            mPageSetView.ClearInputField();
            // Filters come from the bottom widgets. The end date is moved to the last millisecond
            // of its day (the 10th at 00:00 becomes the 10th at 23:59:59.999), so records on the
            // chosen end day are included. Both times are seconds cast to int. Curpage and Pagecon
            // ask for one page of PAGE_CONTENT rows.
            var Info = new HosRechargeRecordListReq
            {
                People = new EmptyReturn()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,//userid 用户id
                    Peopletype = SQSingleton<UserManager>.Instance.UserType, 
                },//peopletype  //用户类型，1管理，2医生，3客户
                Mrechargeorderlist = new List()
                {
                    Starttime = (int)Tool.GetSecondByDateTime(mStartTime_RechargeRecord.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndTime_RechargeRecord.DateTime.Date.AddDays(1).AddMilliseconds(-1)),
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                },//List 最近缴费的订单列表
                Account = mRechargeAccountInput.text,
                Name = mNameInput.text,//name  客户姓名
                Useraccount = mAccountInput.text,//useraccount 客户手机号
                Producttype = mProductType.value + 1,//producttype  产品类型(可选 1 弱视 2 双眼视 3 家庭版)
                Rechargeorder = mRechargeType.value + 1//rechargeorder 缴费类型(可选 1 次数缴费 2 疗程缴费 3 充值卡充值)
            };
            // Sends the request with the command pair 10631/20631. List results reach
            // RefreshPeopleRechargeList through PersonalCenterLogic's list-complete handler.
            NetWorkManager.Instance.SendCmd(10631,
                                            20631, Info);

        }
        /// <summary>
        /// Rebuilds the pager from Totalnum first, then fills, creates or hides each of the
        /// PAGE_CONTENT row slots.
        /// </summary>
        public void RefreshPeopleRechargeList(HosRechargeRecordListSuc p)
        {
            mIsNeedRefPageView = true;
            if (mIsNeedRefPageView) { RefreshPageSetView(p.Totalnum); }
            // ToList gives an indexable list, so slot i reads ShowData[i].
            ShowData = p.Paccess.ToList();

            // 根据医院端缴费记录数量调整行
            var ShowDataCount = ShowData.Count;
            // The loop always visits PAGE_CONTENT slots, not the result's count. With 2 records,
            // slots 0 and 1 are filled and slot 2 is hidden if it already exists. Records beyond
            // PAGE_CONTENT are not shown.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < ShowDataCount)
                {
                    // A count of i or less means slot i has no row yet. Slots are visited in
                    // order, so AddRecordGos appends the new row exactly at index i.
                    if (RecordGoList.Count < i + 1)
                    {
                        SetRecordGo(AddRecordGos(), ShowData[i]);
                    }
                    else
                    {
                        SetRecordGo(RecordGoList[i], ShowData[i]);
                    }
                }
                else
                {
                    if (RecordGoList.Count > i)
                    {
                        RecordGoList[i].go.SetActive(false);
                    }
                }
            }
            // The "no result" node shows only when the page has no records.
            mNoFind.SetActive(ShowData.Count == 0);
        }
        /// <summary>
        /// Any Producttype or Rechargetype other than 1 or 2 falls through to the third label, so 0
        /// or 4 shows the same text as 3.
        /// </summary>
        private void SetRecordGo(RecordGo pg,HosRechargeRecordList cs)
        {
            //充值订单
            pg.rechargeAccount.text = cs.Rechargeorder;
            //产品类型        (可选 1 弱视 2 双眼视 3 家庭版)
            if (cs.Producttype == 1)       
                pg.productName.SetText("弱视"); 
            else if (cs.Producttype == 2)    
                pg.productName.SetText("双眼视");
            else                             
                pg.productName.SetText("家庭版");
            //充值类型        (可选 1 次数缴费 2 疗程缴费 3 卡充值)
            if (cs.Rechargetype == 1)        
                pg.rechargeType.SetText("次数缴费");
            else if (cs.Rechargetype == 2)   
                pg.rechargeType.SetText("疗程缴费");
            else                             
                pg.rechargeType.SetText("充值卡充值");

            //客户账户
            pg.userAccount.SetText(cs.Account);
            //客户姓名
            pg.rechargeName.SetText(cs.Name);
            //缴费时间
            pg.time.SetText(Tool.GetDateStr(cs.Createtime, "yyyy年MM月dd日 HH:mm:ss"));
            //医生名称
            pg.docotor.SetText(cs.Doctorname);
            //充值次数
            pg.count.SetText(cs.Rechargecount.ToString());
            // Activating the row here brings back a row that an earlier, shorter page had hidden.
            pg.go.SetActive(true);
        }


        #endregion

        #region 医院端缴费统计
        /// <summary>
        /// Asks for the summary over the top date range. It reuses the list request type but sets
        /// only the user and the time range, with no paging or filters. The end date is stretched
        /// to the end of its day, as in the list request.
        /// </summary>
        void SendRequstPeopleRecharge()
        {
            var msg = new HosRechargeRecordListReq
            {
                People = new EmptyReturn()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,
                    Peopletype = SQSingleton<UserManager>.Instance.UserType,
                },
                Mrechargeorderlist = new List()
                {
                    Starttime = (int)Tool.GetSecondByDateTime(mStartTime_RechargeCount.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndTime_RechargeCount.DateTime.Date.AddDays(1).AddMilliseconds(-1))
                }
            };
            // Summary results reach RefreshPeopleRechargeCount through PersonalCenterLogic's
            // sum-complete handler.
            NetWorkManager.Instance.SendCmd(10621,
                                            20621, msg);
        }
        /// <summary>
        /// Writes the payload as received: each of the three product blocks gets a total plus one
        /// label for each payment type, each line pairing one field with one prefix.
        /// </summary>
        public void RefreshPeopleRechargeCount(HosRechargeRecordCountSuc item)
        {
            mAmblyopiaCount.SetText(item.Weakcount.ToString());
            mBVFTrainSystemCount.SetText(item.Doublecount.ToString());
            mMyopiaCHomeEditionCount.SetText(item.Familycount.ToString());
            mChongzhikaTx_rs.SetText("充值卡缴费：" + item.Weakrechargecount);
            mCishuTx_rs.SetText("次数缴费：" + item.Weakyuncount);
            mLiaochengTx_rs.SetText("疗程缴费：" + item.Weakcardcount);
            mChongzhikaTx_sy.SetText("充值卡缴费：" + item.Doublererechargecount);
            mCishuTx_sy.SetText("次数缴费：" + item.Doubleyuncount);
            mLiaochengTx_sy.SetText("疗程缴费：" + item.Doublecardcount);
            mGoumaiTx_jt.SetText("购买缴费：" + item.Familyonlinecount);
            mXianxiaTx_jt.SetText("线下缴费：" + item.Familyofflinecount);
        }

        #endregion
        /// <summary>
        /// Each button handler below only dispatches an open event with no payload. Whichever logic
        /// registered that event shows its panel.
        /// </summary>
        void OnCheckLoggerEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECKLOGGER_OPEN, null);
        }

        /// <summary>
        /// ReturnVisitDataLogic handles this event and shows the return-visit data panel.
        /// </summary>
        void OnReturnVisitDataEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_RETURNVISIT_DATA_VIEW_OPEN, null);
        }

        void OnInstructionEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_INSTRUCTION_OPEN, null);
        }
        void OnEditInformationEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_EDIT_INFORMATION_OPEN, null);
        }
        void OnCopyRightEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_COPY_RIGHT_VIEW_OPEN, null);
        }

        void OnEditPhoneEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_EDIT_PHONE_FIRST_VIEW_OPEN, null);
        }

        void OnEditPasswordEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_EDIT_PASSWORD_VIEW_OPEN, null);
        }

        void OnAimingScreenEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_AIMINGSCREEN_OPEN, null);
        }
        /// <summary>
        /// Asks for confirmation first. On confirm it closes the menu, closes this panel through
        /// PersonalCenterLogic's close handler, and opens login, in that order. Cancel does
        /// nothing.
        /// </summary>
        void OnExitEvent()
        {
            CommonTools.TwoBtnTip("是否确定退出应用？",sureAct: () =>
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_VIEW_CLOSE, null);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_PERSONAL_CENTER_VIEW_CLOSE, null);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOGIN_VIEW_OPEN, null);
            } , cancelAct: () =>
            {

            });
        }

        #region  
        /// <summary>
        /// Every show starts over: a new pager, profile and dropdowns rebuilt, both requests sent,
        /// and curPageNum forced to 1, so the list always opens on page 1.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            // Marks this panel as the current menu position. OnResume sends the same value so the
            // marker is restored on return.
            var menu = new MenuCurPosition("<color=blue>个人中心</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, menu);
            mPageSetView = new PageSetView();
            InitData();
            RefreshView();
            SendRequstPeopleRecharge();
            curPageNum = 1;
            SendRequstPeopleRechargeList();
        }

        /// <summary>
        /// Only restores the menu position; no data is requested again on resume.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            var menu = new MenuCurPosition("<color=blue>个人中心</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, menu);
        }

        /// <summary>
        /// PersonalCenterLogic also calls this on the refresh event. It updates name, sex, age and
        /// version, but not the phone or the remaining count, which only InitData sets.
        /// </summary>
        public void RefreshView()
        {
            mNameText.SetText(SQSingleton<UserManager>.Instance.RealName);
            mSexText.SetText(SQSingleton<UserManager>.Instance.Sex == 0 ? "男" : "女");
            mAgeText.SetText(((DateTime.Now.Year) - (Tool.GetDateTime(SQSingleton<UserManager>.Instance.Birthday).Year)) + "岁");
            mIpText.SetText(GameConfig.GetAPKVersion());
        }
        #endregion
        /// <summary>
        /// Copies the template under mListRoot and caches the text children by name. The row is
        /// appended to RecordGoList, so call this only when the next slot has no row.
        /// </summary>
        RecordGo AddRecordGos()
        {
            var _go = GameObjectTool.AddChild(mListRoot, mCell);
            var _pg = new RecordGo()
            {
                go = _go,
                rechargeAccount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "rechargeAccount"),
                productName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "productName"),
                rechargeType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "rechargeType"),
                rechargeName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "rechargeName"),
                userAccount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "userAccount"),
                time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "time"),
                docotor = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "docotor"),
                count = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_go, "count")
            };
            RecordGoList.Add(_pg);
            return _pg;
        }
        private void RefreshPageSetView(int count)
        {
            // The page count rounds up: 7 records at 3 per page give ceil(2.33) = 3 pages, and 0
            // records give 0.
            int numPage = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            // The pager is given OnPageClick and the current page, then shown under this panel's
            // transform.
            mPageSetView.SetParams(new PageSetParame().Init(numPage, OnPageClick, curPageNum));
            mPageSetView.ShowPanel(Transf);
            mIsNeedRefPageView = false;
        }
        /// <summary>
        /// Keeps the clicked page, unlike the search button, and requests it. The result then
        /// rebuilds the pager with that page selected.
        /// </summary>
        public void OnPageClick(int page)
        {
            Logger.Log($"OnPageClick================page:{page}");
            curPageNum = page;
            SendRequstPeopleRechargeList();
        }


        #region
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
        #endregion
    }
}
