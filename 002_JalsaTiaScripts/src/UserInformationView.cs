/*
 * Shows one person's profile next to a paged, date-filtered list of their case records, and turns
 * button presses into panel commands or network requests. OnShow reads the UserItemSuc it was
 * given, picks which widgets show from Peopletype, then sends a profile request and a first-page
 * cases request. RefreshView(NewCheckPeople) fills the profile from a NewCheckPeople, and
 * RefreshList fills the rows from a CheckListSuc page. mParam holds the ids that every later
 * request and command is built from. Case rows are pooled in RecordGoList and reused across pages,
 * and the pager is rebuilt only while mIsNeedRefPageView is set.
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


    class UserInformationView : BasePanelAdapter
    {
        public static string PanelName
        {
            get
            {
                return "PANEL_USERINFORMATION_VIEW";
            }
        }

        private Button editbtn,addCasesbtn,deletebtn;
        private RectTransform mHospitalNumberTransform;
        private GameObject IsAmbUserGo;
        private TextMeshProUGUI nameText,ageText,phoneText,sexText,ucva_r_eye,ucva_l_eye,cva_l_eye,cva_r_eye,r_eye_ds,r_eye_dc,r_eye,l_eye_ds,l_eye_dc,l_eye, lPostionOfEye, rPostionOfEye, amblyopiaReason, amblyopiaEyesDifferent, nystagmus, mHospitalNumberText;
        private bool mIsAmbUser;
        private bool mIsAmbandBvfUser;
        /// <summary>
        /// The person passed to OnShow; its Userid, Peopleid and Peopletype key the user delete,
        /// move, cases-list and case-delete requests.
        /// </summary>
        private UserItemSuc mParam;
        /// <summary>
        /// Starts in OnShow as a copy of mParam's three ids and is replaced by the full record in
        /// RefreshView; the edit and add-case commands send whichever one is current at click time.
        /// </summary>
        private NewCheckPeople mCurData;
        private Button mMoveUserBtn;
        private PageSetView mPageSetView;
        /// <summary>
        /// Set before a fresh search so the next RefreshList rebuilds the pager from Totalnum;
        /// RefreshPageSetView clears it, so a page click keeps the existing pager.
        /// </summary>
        private bool mIsNeedRefPageView;

        public UserInformationView() : base()
        {
            panelType = EPanelType.Normal;

            panelLevel = 3;

            SetPanelPrefabPath("UI/UserManager/UserInformation/UserInformationPanel_new");
        }

        /// <summary>
        /// Looks up every widget by its path in the prefab under Root, and the five amblyopia
        /// labels under the IsAmbUser object; the button fields must be set here before InitEvent
        /// adds listeners to them.
        /// </summary>
        public override void Init()
        {
            base.Init();

            nameText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Name");
            phoneText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/phone/Text");
            sexText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Sex");
            ageText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Age");
            ucva_r_eye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/LY/OD/text");
            ucva_l_eye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/LY/OS/text");
            cva_r_eye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/JZ/OD/text");
            cva_l_eye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/JZ/OS/text");
            r_eye_ds = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/QG/OD/R_DS");
            r_eye_dc = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/QG/OD/R_DC");
            r_eye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/QG/OD/R_EYE");
            l_eye_ds = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/QG/OS/L_DS");
            l_eye_dc = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/QG/OS/L_DC");
            l_eye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/QG/OS/L_EYE");
            mHospitalNumberTransform = GameObjectTool.FindChildRectTran(Root, "leftBg/Scroll View/Viewport/Content/HospitalNumber");
            mHospitalNumberText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Scroll View/Viewport/Content/HospitalNumber/text");
            IsAmbUserGo = GameObjectTool.FindChildObj(Root, "leftBg/Scroll View/Viewport/Content/IsAmbUser");
            lPostionOfEye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(IsAmbUserGo, "YW/OS/text");
            rPostionOfEye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(IsAmbUserGo, "YW/OD/text");
            amblyopiaReason = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(IsAmbUserGo, "AmblyopiaReason/text");
            amblyopiaEyesDifferent = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(IsAmbUserGo, "AmblyopiaEyesDifferent/text");
            nystagmus = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(IsAmbUserGo, "Nystagmus/text");
      

            editbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/AllBtn/EditBtn");
            addCasesbtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/AllBtn/UploadPicBtn");
            deletebtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/AllBtn/DeleteBtn");
            mMoveUserBtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/AllBtn/MoveUserButton");

            mNoFindIcon = GameObjectTool.FindChildObj(Root, "rightBg/NoFind");
            mCellRoot = GameObjectTool.FindChildObj(Root, "rightBg/Scroll View/Viewport/Content");
            mCell = GameObjectTool.FindChildObj(Root, "item");
            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightBg/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightBg/DatePickerEnd");
            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "rightBg/FindBt");

            mContent = GameObjectTool.FindChildObj(Root, "leftBg/Scroll View");
            mNoFind = GameObjectTool.FindChildObj(Root, "leftBg/NoFind");



            // A single pager instance; RefreshPageSetView gives it new parameters on each rebuild.
            mPageSetView = new PageSetView();

            RecordGoList = new List<RecordGo>();
        }

        public override void InitEvent()
        {
            base.InitEvent();

            editbtn.onClick.AddListener(OnEditInformationEvent);
            addCasesbtn.onClick.AddListener(OnAddCasesClick);
            deletebtn.onClick.AddListener(DeleteEvent);
            mMoveUserBtn.onClick.AddListener(OnMoveUser);
            // A search restarts at page 1 and rebuilds the pager, since a new date range can
            // change the total count.
            mSearchButton.onClick.AddListener(() => { mIsNeedRefPageView = true; curPageNum = 1; SendCasesListReq(); });
        }

        private void OnMoveUser()
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MOVE_USER_OPEN", mParam);
        }

        private void OnEditInformationEvent()
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_ADD_USER_OPEN", mCurData);
        }

        private void DeleteEvent()
        {
            // DeleteUser runs only from the confirmation prompt's callback, so no request goes out
            // without confirming.
            CommonTools.TwoBtnTip("是否确定删除该用户", () => { DeleteUser(); });
        }

        private void DeleteUser()
        {

            // The person's three ids are the only item in the request list.
            UserImprotReq req = new UserImprotReq();

            UserImportItem p = new UserImportItem
            {
                Userid = mParam.Userid,
                Peopleid = mParam.Peopleid,
                Peopletype = mParam.Peopletype
            };

            req.Importitem.Add(p);

            NetWorkManager.Instance.SendCmd(10051, 20051, req);

        }

        private void OnAddCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("上传病例==============================>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_UP_CASES_VIEW_OPEN", mCurData);
        }


        public override void OnShow()
        {
            base.OnShow();


            MenuCurPosition m = new MenuCurPosition("用户管理 > <color=blue>个人信息</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", m);
            // m_params comes from whoever opened the panel; if it is not a UserItemSuc, OnShow
            // returns here, sends nothing, and the widgets keep what they showed before.
            mParam = m_params as UserItemSuc;
            if(mParam == null)
            {
                return;
            }

            // Holds only ids until the profile reply reaches RefreshView, so an early edit or
            // add-case click sends just these three fields.
            mCurData = new NewCheckPeople
            {
                Userid = mParam.Userid,
                Peopleid = mParam.Peopleid,
                Peopletype = mParam.Peopletype
            };

            // Peopletype chooses the layout: 1 shows the IsAmbUser block, 0 shows delete and shows
            // move only if the logged-in account has either permission flag equal to 1, and 3
            // hides the left scroll content along with sex and age.
            mIsAmbUser = mParam.Peopletype == 1;
            if (mParam.Peopletype == 0)
            {
                deletebtn.gameObject.SetActive(true);
                mIsAmbandBvfUser = true;
                GameObjectTool.SetActiveSelf(mMoveUserBtn.gameObject, SQSingleton<UserManager>.Instance.UserPermission.IsAmblyopia == 1 || SQSingleton<UserManager>.Instance.UserPermission.IsBinocular == 1);
            }
            else
            {
                deletebtn.gameObject.SetActive(false);
                mIsAmbandBvfUser = false;
                GameObjectTool.SetActiveSelf(mMoveUserBtn.gameObject, false);
            }
            if (mParam.Peopletype == 3)
            {
                mContent.SetActive(false);
                sexText.gameObject.SetActive(false);
                ageText.gameObject.SetActive(false);
            }
            else
            {
                mContent.SetActive(true);
                sexText.gameObject.SetActive(true);
                ageText.gameObject.SetActive(true);
            }


            // The profile request uses the logged-in account's UserID as Userid, whereas the other
            // requests use mParam.Userid.
            UserImportItem uii = new UserImportItem
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,
                Peopleid = mParam.Peopleid,
                Peopletype = mParam.Peopletype
            };

            NetWorkManager.Instance.SendCmd(10071, 20071, uii);


            IsAmbUserGo.SetActive(mIsAmbUser);
            // The hospital-number row sits lower (y -386.9) when the IsAmbUser block is visible,
            // and at y 58 otherwise; x stays the same.
            mHospitalNumberTransform.anchoredPosition = mIsAmbUser ? new Vector2(-216.917f, -386.9f) : new Vector2(-216.917f, 58f);

            // Each show starts from page 1 and rebuilds the pager for the freshly shown person.
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendCasesListReq();
        }

        /// <summary>
        /// Asks for one page of PAGE_CONTENT records between the two picked dates, using curPageNum
        /// and mParam; both DatePickers must already have values.
        /// </summary>
        public void SendCasesListReq()
        {
            // The end bound is stretched to the last millisecond of the chosen end day (Date, plus
            // one day, minus 1 ms), so records from that whole day are included; both bounds then
            // go through Tool.GetSecondByDateTime and are cast to int.
            CheckListReq req = new CheckListReq
            {
                People = new EmptyReturn { Userid = mParam.Userid, Peopletype = mParam.Peopletype, Peopleid = mParam.Peopleid },
                Mchecklistreq = new List
                {
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Starttime = (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1))
                }
            };

            NetWorkManager.Instance.SendCmd(10431, 20431, req);
        }

        /// <summary>
        /// Fills the left profile from the reply and keeps it as mCurData; the amblyopia labels are
        /// written only when mIsAmbUser was set by OnShow.
        /// </summary>
        public void RefreshView(NewCheckPeople data)
        {
            mCurData = data;

            nameText.SetText(data.Realname);
            // Age counts calendar years only: a birthday converting to year 2000 shown in 2024
            // gives "24岁" whatever the month; a converted year of 1970 shows an empty age.
            ageText.SetText(Tool.GetDateTime(data.Birthday).Year == 1970 ? "" : (System.DateTime.Now.Year - Tool.GetDateTime(data.Birthday).Year).ToString() + "岁");
            phoneText.SetText(data.Telphone);
            // Sex "0" maps to the first label and any other value, including null, to the second.
            sexText.text = data.Sex == "0" ? "男" : "女";

            ucva_r_eye.SetText(data.Lrighteye);
            ucva_l_eye.SetText(data.Llefteye);
            cva_l_eye.SetText(data.Jlefteye);
            cva_r_eye.SetText(data.Jrighteye);
            r_eye_ds.SetText(data.Rds);
            r_eye_dc.SetText(data.Rdc);
            r_eye.SetText(data.Rquguang);
            l_eye_ds.SetText(data.Lds);
            l_eye_dc.SetText(data.Ldc);
            l_eye.SetText(data.Lquguang);
			mHospitalNumberText.SetText(data.Hospitalcode);

            // LNorml, RNorml and Eyetypeid index these four-entry arrays directly, so each must be
            // 0 to 3; index 3 shows a blank.
            string[] postionOfEybyes = { "正常", "内斜视", "外斜视", " " };
            string[] yeType = { "右眼", "左眼", "双眼", " " };
            if (mIsAmbUser)
            {
                lPostionOfEye.SetText(postionOfEybyes[data.LNorml]);
                rPostionOfEye.SetText(postionOfEybyes[data.RNorml]);
                amblyopiaReason.SetText(GetReasonText(data.Resion));
                amblyopiaEyesDifferent.SetText(yeType[data.Eyetypeid]);
                nystagmus.SetText(data.Nystagmus == 0 ? "否" : "是");
            }
        }
        /// <summary>
        /// Turns a list of reason codes into display text: the string is split on ASCII commas,
        /// full-width commas and the enumeration comma. Each part becomes its label only if it
        /// parses to 1 through 4. Example: "1,3" gives the first and third labels joined by a
        /// full-width comma and ending in "。". "5,x" gives an empty string.
        /// </summary>
        private string GetReasonText(string resion)
        {
            if (string.IsNullOrEmpty(resion))
            {
                return string.Empty;
            }

            string[] yeType = { "屈光不正", "斜视性弱视", "形觉剥夺性弱视", "屈光参差" };
            string[] resionParts = resion.Split(new[] { ',', '，', '、' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> resuleList = new List<string>();

            for (int i = 0; i < resionParts.Length; i++)
            {
                // Codes are 1-based, so code 1 maps to yeType[0]; entries that are blank,
                // non-numeric or out of range are dropped without error.
                if (int.TryParse(resionParts[i].Trim(), out int reasonIndex) && reasonIndex >= 1 && reasonIndex <= 4)
                {
                    resuleList.Add(yeType[reasonIndex - 1]);
                }
            }

            if (resuleList.Count == 0)
            {
                return string.Empty;
            }

            return string.Join("，", resuleList) + "。";
        }

        /// <summary>
        /// idx is a row position, so it points into whichever page ShowData holds when the click
        /// happens.
        /// </summary>
        private void OnInfoClick(int idx)
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CASES_INFO_VIEW_OPEN", ShowData[idx]);
        }
        private void OnAddPicClick(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("上传病例==============================>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_UP_CASES_VIEW_OPEN", ShowData[idx]);
        }
        private void DeletePicClick(int id)
        {
            CommonTools.TwoBtnTip("是否确定删除该条病历", () => { DeleteCase(id); });
        }
        /// <summary>
        /// Converts the row position into that record's Checkid and sends it along with the
        /// person's ids; the view itself is not changed here.
        /// </summary>
        private void DeleteCase(int id)
        {
            CheckIdReq req = new CheckIdReq
            {
                People = new EmptyReturn { Userid = mParam.Userid, Peopleid = mParam.Peopleid, Peopletype = mParam.Peopletype },
                Checkid = ShowData[id].Checkid
            };

            NetWorkManager.Instance.SendCmd(10445, 20445, req);
        }

        private GameObject mNoFindIcon, mCellRoot, mCell;
        private List<RecordGo> RecordGoList;
        public Button mSearchButton;
        private DatePicker mStartTime, mEndTime;
        /// <summary>
        /// Rows per page; it is both the requested page size and the fixed number of row slots
        /// RefreshList walks.
        /// </summary>
        private const int PAGE_CONTENT = 10;
        private int curPageNum = 1;

        /// <summary>
        /// Clones the row template under mCellRoot and wires its three buttons. Each listener
        /// captures the row's child index at creation, which is also its position in RecordGoList
        /// and in ShowData.
        /// </summary>
        private RecordGo AddRecordGos()
        {


            GameObject go = GameObjectTool.AddChild(mCellRoot, mCell);
            RecordGo pgo = new RecordGo
            {
                go = go,
                NumTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "id"),
                TimeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "time"),
                OperateBtn = GameObjectTool.GetChildUIScript<Button>(go, "checkBtn"),
                AddBtn = GameObjectTool.GetChildUIScript<Button>(go, "addBtn"),
                DeleteBtn = GameObjectTool.GetChildUIScript<Button>(go, "deleteBtn")
            };

            // Taken after AddChild, so the first row added to an empty root gets 0, the next gets
            // 1, and so on.
            int idx = mCellRoot.transform.childCount - 1;
            pgo.OperateBtn.onClick.AddListener(() => { OnInfoClick(idx); });
            pgo.AddBtn.onClick.AddListener(() => { OnAddPicClick(idx); });
            pgo.DeleteBtn.onClick.AddListener(() => { DeletePicClick(idx); });
            RecordGoList.Add(pgo);
            return pgo;
        }

        private void SetRecordGo(RecordGo pg, CheckListItem cs)
        {
            pg.NumTx.SetText(cs.No.ToString());
            pg.TimeTx.SetText(Tool.GetDateStr(cs.Createtime, "yyyy-MM-dd HH:mm:ss"));
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Re-requests the current page, keeping curPageNum, and rebuilds the pager from the new
        /// total.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendCasesListReq();
        }

        private struct RecordGo
        {
            public GameObject go;
            public TextMeshProUGUI NumTx, TimeTx;
            public Button OperateBtn, AddBtn, DeleteBtn;
        }

        /// <summary>
        /// Shows one page of reply data: the pager is rebuilt only if a new search requested it,
        /// then the row pool is synced to the page.
        /// </summary>
        public void RefreshList(CheckListSuc p)
        {
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }

            ShowData = p.Mycheckitem.ToList();

            int count = ShowData.Count;

            // Walks all PAGE_CONTENT slots: slots that have data reuse a pooled row or create one,
            // and slots past the data hide any existing row. Example: with 10 pooled rows and 3
            // records, rows 0 to 2 are filled and rows 3 to 9 are hidden.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < count)
                {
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
            // The "not found" icon shows only when the page came back empty.
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }

        private void RefreshPageSetView(int count)
        {
            // The divisor is PAGE_CONTENT; for example, 23 records give 3 pages, and 0 records give
            // 0 pages.
            int maxPage = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            mPageSetView.SetParams(new PageSetParame().Init(maxPage, OnPageClick, curPageNum, 199f, 85f, 614f));
            mPageSetView.ShowPanel(Transf, false, null);

            mIsNeedRefPageView = false;
        }

        /// <summary>
        /// Changes only the page number; mIsNeedRefPageView stays false, so the reply refreshes the
        /// rows but leaves the pager as it is.
        /// </summary>
        public void OnPageClick(int page)
        {
            curPageNum = page;
            SendCasesListReq();
        }

        private List<CheckListItem> ShowData { get; set; }

        private GameObject mContent, mNoFind;

        /// <summary>
        /// Sends the same menu position as OnShow but makes no requests, so the data shown before
        /// the pause stays on screen.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            MenuCurPosition m = new MenuCurPosition("用户管理 > <color=blue>个人信息</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", m);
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
