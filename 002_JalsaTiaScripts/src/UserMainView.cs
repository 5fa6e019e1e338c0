/*
 * Drives a paged user list panel: filter inputs and an account-type dropdown build a user list
 * request, and the server's reply comes back through RefreshList, which fills a pool of reusable
 * row objects. The panel keeps the current page, the filters and the selected account type in
 * fields. A row's buttons read ShowData by row index, so the rows and ShowData must stay in the
 * same order. Naming a group-type row switches the panel into a group view
 * (mIsMyopiaFamilyTrainSys plus mCurFamilyGroupPeopleid). Paging keeps that group view; a new
 * search or a new account type leaves it. A small edit panel sends a return-visit status update
 * for one user.
 */
using IxriTro.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace JalsaTia.Scripts
{
	public class UserMainView : BasePanelAdapter
	{
		/// <summary>
		/// Static, so other code can name the panel without an instance.
		/// </summary>
		public static string PanelName { get { return "PANEL_USERMAIN_VIEW"; } }
		/// <summary>
		/// Rows per page. It sets the request's Pagecon, caps how many rows RefreshList fills, and
		/// divides the total when counting pages.
		/// </summary>
		private const int PAGE_CONTENT = 6;      //每页多个数据
		private InputField nameInput;           //姓名输入
		private InputField accountInput;        //账户输入
		private InputField phoneInput;          //电话输入
		private InputField docotorInput;          //医师输入
        private TMP_Dropdown accountTypeDp;     //账户类型
        private TMP_Dropdown visitStatueDropdown;			//回访状态
        private int accountType;                //帐户类型
        /// <summary>
        /// Maps a dropdown index to an account type id. Only permitted types get an entry, so the
        /// index and the id can differ.
        /// </summary>
        private List<int> mAccountTypeIds = new List<int>();    //下拉项对应的账户类型

		/// <summary>
		/// Cached from the name input on every change. SendUserListReq reads this field, not the
		/// input.
		/// </summary>
		private string nameFilter = "";			//过滤姓名
		private string phoneFilter = "";		//过滤电话

		private Button FindBt;      //查询按钮
		private Button SearchBt;        //导入用户

		private GameObject ContentCeil;
		private GameObject UIGo;
		private GameObject ListRoot;
		public Button UserAddBt;

		private PageSetView mPageSetView;
		/// <summary>
		/// Set before a reload so that the page bar is rebuilt. RefreshPageSetView clears it again.
		/// </summary>
		private bool mIsNeedRefPageView = false;
		/// <summary>
		/// One-based page number sent as Curpage. A new search or a type change resets it to 1;
		/// OnPageClick sets it.
		/// </summary>
		private int curPageNum = 1;

        /// <summary>
        /// Row pool that only grows. Item i of this list shows ShowData[i] of the current page.
        /// </summary>
        private List<PlayerGo> PlayerGoList;
		/// <summary>
		/// A struct, so the list holds copies. Each copy refers to the same scene objects, so
		/// SetPlayerGo on a copy still changes the visible row.
		/// </summary>
		private struct PlayerGo
		{
			public GameObject go;
			public TextMeshProUGUI docotorName;
			public string accountType;
			public TextMeshProUGUI accountAndType;

			public TextMeshProUGUI txName;
			public TextMeshProUGUI txPhone;

			public Button personBt;         //个人信息
            public Button zhiliaoBt;        //训练方案
			public Button btShowLog;        //训练记录
			public Button rechargeBt;       //充值
            public Button btCheck;          //检查记录
            public Button btVisitManager;   //回访管理
            public TextMeshProUGUI btVisitStatueTx;     //回访状态
            public Button mNameBt;
            public TextMeshProUGUI restCountTx;
            public GameObject VisitStatueBtnback;
        }

        private GameObject mDown;
        /// <summary>
        /// True while the list shows the members of one group-type (type 3) user rather than the
        /// normal filtered list. It changes the request shape, the row layout and paging.
        /// </summary>
        private bool mIsMyopiaFamilyTrainSys = false;
        /// <summary>
        /// Items of the last page received, in server order. Button handlers index it with the row
        /// index.
        /// </summary>
        private List<UserItemSuc> ShowData { get; set; }



        private GameObject mEditVisitStatue;
        private Button mConfirm_changeVisitStatue;
        private TMP_Dropdown visitStatueDropdown_changeVisitStatue;
        private InputField mNode;
        private Button mCancelBtn_changeVisitStatue;

        /// <summary>
        /// Index into ShowData of the user whose visit status the edit panel confirms.
        /// </summary>
        private int mCurVisitIdx = 0;

        /// <summary>
        /// Id of the group user opened by OnGetTrainClick. OnPageClick sends it again so that
        /// paging stays inside that group.
        /// </summary>
        private string mCurFamilyGroupPeopleid;
        public UserMainView()
        {
            this.panelType = EPanelType.Content;
            this.panelLevel = 2;
            base.SetPanelPrefabPath("UI/UserManager/UserMain/UserMainPanel_new");
        }
        public override void Init()
        {
            // Looks up every widget by its path under the panel root. Init must run before any
            // other method here uses these fields.
            this.nameInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Up/NameInput");
            this.phoneInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Up/PhoneInput");
            this.accountInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Up/AccountInput");
            this.docotorInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Up/DocotorInput");
            this.accountTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "Up/AcountTypeDropdown");
            this.visitStatueDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "Up/VisitStatueDropdown");
            List<TMP_Dropdown.OptionData> l_Dropdown = new List<TMP_Dropdown.OptionData>();
            mAccountTypeIds = new List<int>();
            // Permission flags indexed by account type id. The array must be at least as long as
            // ACCOUNT_TYPE_NAME_NEW.
            bool[] l_Perm = SQSingleton<UserManager>.Instance.GetPermission();
            // Adds only the permitted types. Example: with flags false,true,true,… the first entry
            // is type 1, so mAccountTypeIds[0] == 1.
            for (int i = 0; i < GameConst.ACCOUNT_TYPE_NAME_NEW.Length; i++)
            {
                if (l_Perm[i])
                {
                    l_Dropdown.Add(new TMP_Dropdown.OptionData(GameConst.ACCOUNT_TYPE_NAME_NEW[i]));
                    mAccountTypeIds.Add(i);
                }
            }
            accountTypeDp.options = l_Dropdown;
            this.FindBt = GameObjectTool.GetChildUIScript<Button>(this.Root, "Up/FindBt");
            this.UIGo = GameObjectTool.FindChildObj(this.Root, "Body");
            this.ContentCeil = GameObjectTool.FindChildObj(this.Root, "item");
            this.ListRoot = GameObjectTool.FindChildObj(this.Root, "Down/Scroll View/Viewport/Content");
            this.UserAddBt = GameObjectTool.GetChildUIScript<Button>(this.Root, "Down/AddUserBt");
            this.SearchBt = GameObjectTool.GetChildUIScript<Button>(this.Root, "Down/SearchBt");
            mDown = GameObjectTool.FindChildObj(Root, "Down");

            mEditVisitStatue = GameObjectTool.FindChildObj(Root, "EditVisitStatue");
            visitStatueDropdown_changeVisitStatue = GameObjectTool.GetChildUIScript<TMP_Dropdown>(mEditVisitStatue, "VisitStatueDropdown");
            mConfirm_changeVisitStatue = GameObjectTool.GetChildUIScript<Button>(mEditVisitStatue, "ConfirmBtn");
            mCancelBtn_changeVisitStatue = GameObjectTool.GetChildUIScript<Button>(mEditVisitStatue, "CancelBtn");
            mNode = GameObjectTool.GetChildUIScript<InputField>(mEditVisitStatue, "NodeInput");


            // The filter dropdown has one extra leading entry (no filter) that the edit dropdown
            // lacks. A filter index is therefore one more than the status value it stands for.
            visitStatueDropdown.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("无"),
                new TMP_Dropdown.OptionData("未回访"),
                new TMP_Dropdown.OptionData("已回访"),
                new TMP_Dropdown.OptionData("联系不上"),
                new TMP_Dropdown.OptionData("已康复"),
            };

            visitStatueDropdown_changeVisitStatue.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("未回访"),
                new TMP_Dropdown.OptionData("已回访"),
                new TMP_Dropdown.OptionData("联系不上"),
                new TMP_Dropdown.OptionData("已康复"),
            };


            this.PlayerGoList = new List<PlayerGo>();

			this.mPageSetView = new PageSetView();

			// The account, visit-status and doctor filters start hidden; OnFindAccountTypeChanged
			// shows them for the types that use them.
			GameObjectTool.SetActiveSelf(this.accountInput.gameObject, false);
            GameObjectTool.SetActiveSelf(visitStatueDropdown.gameObject, false);
            GameObjectTool.SetActiveSelf(docotorInput.gameObject, false);
            // Moves the list area up by 56 to fit the hidden widgets. Later layouts set the y
            // value outright instead.
            mDown.transform.localPosition = new Vector3(mDown.transform.localPosition.x, mDown.transform.localPosition.y + 56, 0);
        }
        public override void InitEvent()
		{
			base.InitEvent();
			// The name and phone listeners only update the cached filters; nothing is sent until
			// Find, a page click or a type change.
			this.nameInput.onValueChanged.AddListener(OnFindNameChanged);
			this.phoneInput.onValueChanged.AddListener(OnFindPhoneChanged);
			this.accountTypeDp.onValueChanged.AddListener(OnFindAccountTypeChanged);
			this.FindBt.onClick.AddListener(OnFindBtClick);
			this.UserAddBt.onClick.AddListener(OnUserAddBt);
			this.SearchBt.onClick.AddListener(OnSearchBt);

            // Confirm sends the status update; Cancel passes true so that only the edit fields are
            // reset. Both close the edit panel.
            mConfirm_changeVisitStatue.onClick.AddListener(() =>
            {
                OnCloseVisitStatueChange();
            });
            mCancelBtn_changeVisitStatue.onClick.AddListener(() =>
            {
                OnCloseVisitStatueChange(true);
            });
        }
		//发送请求用户列表
		/// <summary>
		///发送请求用户列表
		/// </summary>
		/// <param name="id">用户列表请求</param>
		private void SendUserListReq(string id = "")
        {
			// Turns the filter index into a status value by subtracting 1 for the leading
			// no-filter entry. Example: index 2 becomes status 1. Index 0 would give -1, so the
			// status is only attached when the index is not 0.
			UserVisitStatus l_VisitStatue = new UserVisitStatus() { Visitstatus = visitStatueDropdown.value - 1 };
            UserListReq l_UserListReq = new UserListReq() ;
            // Three request shapes. Types 1 and 2, and type 3 outside the group view, add the
            // doctor and visit-status filters. The group view sends the group id as People and
            // always asks for TrainStudnet type. Every other type sends only the basic filters.
            if (accountType == 1 || accountType == 2 || (accountType == 3 && !mIsMyopiaFamilyTrainSys))
            {
                l_UserListReq = new UserListReq()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Name = nameFilter,
                    Type = accountType,
                    Telphone = phoneFilter,
                    Account = accountInput.text,
                    Doctorname = docotorInput.text
                };
                if (visitStatueDropdown.value != 0)
				{
					l_UserListReq.Pvisitstatus = l_VisitStatue;
                }
            }
            else if(accountType == 3 && mIsMyopiaFamilyTrainSys)
            {
                l_UserListReq = new UserListReq()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,
                    Curpage = curPageNum,
                    People = id,
                    Pagecon = PAGE_CONTENT,
                    Name = nameFilter,
                    Type = (int)GameConst.ACCOUNT_TYPE_ID_NEW.TrainStudnet,
                    Telphone = phoneFilter,
                    Account = accountInput.text
                };
            }
            else
                l_UserListReq = new UserListReq()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Name = nameFilter,
                    Type = accountType,
                    Telphone = phoneFilter,
                    Account = accountInput.text
                };
            // Sends the request and does not wait; the reply is expected to reach RefreshList.
            NetWorkManager.Instance.SendCmd((ushort)MainProtoType.Account, (ushort)AccountProtoSub.UserListReq, l_UserListReq);
        }
        public override void OnShow()
        {
            base.OnShow();
            // Both OnShow and OnResume send the menu breadcrumb. Only OnShow resets the filters
            // and reloads.
            var item = new MenuCurPosition("<color=blue>用户管理</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, item);
            mIsNeedRefPageView = true;
            curPageNum = 1;

            this.nameInput.text = "";
            this.nameFilter = "";
            this.phoneInput.text = "";
            this.phoneFilter = "";
            // Resets the filters and the page, then picks the first permitted type id, which
            // matches dropdown index 0. The fallback is 0 when no type is permitted.
            this.accountTypeDp.value = 0;
            this.accountType = mAccountTypeIds.Count > 0 ? mAccountTypeIds[0] : 0;

            // RefreshList clears this dictionary, so it must exist before the first reply arrives.
            if (mSelectDic == null)
            {
                mSelectDic = new Dictionary<int, bool>();
            }

            SendUserListReq();
        }

        public override void OnResume()
        {
            base.OnResume();
            var item = new MenuCurPosition("<color=blue>用户管理</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, item);
        }
        /// <summary>
		/// 添加列表项
		/// </summary>
		/// <returns></returns>    
		private PlayerGo AddPlayerGos()
		{
            // Clones the row template under ListRoot and caches its widgets.
            GameObject l_go = GameObjectTool.AddChild(this.ListRoot, this.ContentCeil);

            PlayerGo player = new PlayerGo()
            {
                go = l_go,
                docotorName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(l_go, "Docotor"),
                accountAndType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(l_go, "Account"),
                txName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(l_go, "Namebt/Name"),
                txPhone = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(l_go, "Phone"),
                btVisitStatueTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(l_go, "VisitStatueBtn/Text"),
                personBt = GameObjectTool.GetChildUIScript<Button>(l_go, "PersonalInformationBtn"),
                zhiliaoBt = GameObjectTool.GetChildUIScript<Button>(l_go, "TrainProjectBtn"),
                btShowLog = GameObjectTool.GetChildUIScript<Button>(l_go, "CheckRecordBtn"),
                rechargeBt = GameObjectTool.GetChildUIScript<Button>(l_go, "RechargeBtn"),
                btVisitManager = GameObjectTool.GetChildUIScript<Button>(l_go, "VisitStatueBtn"),
                btCheck = GameObjectTool.GetChildUIScript<Button>(l_go, "StartCheckBtn"),
                restCountTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(l_go, "RestCount"),
                VisitStatueBtnback = GameObjectTool.FindChildObj(l_go, "VisitStatueBtnback"),
                mNameBt = GameObjectTool.GetChildUIScript<Button>(l_go, "Namebt"),
            };

            // The row index is fixed when the row is made: the child count minus one. This works
            // only while ListRoot holds just the rows made here. The third row made gets idx 2 and
            // always reads ShowData[2].
            int idx = this.ListRoot.transform.childCount - 1;

			//创建事件监听
            player.personBt.onClick.AddListener(() => { OnPersonClick(idx); });
            player.zhiliaoBt.onClick.AddListener(() => { OnZhiliaoClick(idx); });
            player.btShowLog.onClick.AddListener(() => { OnShowLogClick(idx); });
            player.rechargeBt.onClick.AddListener(() => { OnRechargeClick(idx); });
            player.btCheck.onClick.AddListener(() => { OnCheckClick(idx); });
            player.mNameBt.onClick.AddListener(() => { OnGetTrainClick(idx); });
            player.btVisitManager.onClick.AddListener(() => { OnVisitManagerClick(idx); });
			
            this.PlayerGoList.Add(player);

			return player;
		}
        private void OnVisitManagerClick(int idx)
        {
            // Hands the whole user item to the return-visit panel.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_RETURNVISIT_OPEN, ShowData[idx]);
        }

        private void OnGetTrainClick(int idx)
        {
            // Only a group-type row opens the group view, and only from the normal list. Inside
            // the group view a name click does nothing.
            if(ShowData[idx].Peopletype == 3 && !mIsMyopiaFamilyTrainSys)
            {
                mCurFamilyGroupPeopleid = ShowData[idx].Peopleid;
                // Sets the flag and the group id before sending, because SendUserListReq and later
                // page clicks read both.
                mIsMyopiaFamilyTrainSys = true;
                mIsNeedRefPageView = true;
                curPageNum = 1;
                SendUserListReq(ShowData[idx].Peopleid);
            }
        }
        private void OnCloseVisitStatueChange(bool isCancel = false)
        {
            SourceManager.Instance.PlayButtonAudio();
            if (isCancel)
            {
                mNode.text = "";
                // Cancel resets the note and selects the first status entry, so the next edit
                // starts clean.
                visitStatueDropdown_changeVisitStatue.value = 0;
            }
            else
            {              
                // Confirm builds the update from the user at mCurVisitIdx. The status value is the
                // edit dropdown index, which has no leading no-filter entry.
                EmptyReturn l_People = new EmptyReturn() { Userid = SQSingleton<UserManager>.Instance.UserID, Peopleid = ShowData[mCurVisitIdx].Peopleid, Peopletype = ShowData[mCurVisitIdx].Peopletype };

                IxriTro.Record.ReturnVisitUpReq l_Req = new IxriTro.Record.ReturnVisitUpReq()
                {
                    People = l_People,
                    Paccessstate = new IxriTro.Record.Returnaccess()
                    {
                        Accessstate = visitStatueDropdown_changeVisitStatue.value,
                        Remark = mNode.text
                    }
                };
                NetWorkManager.Instance.SendCmd((ushort)MainProtoType.Record, (ushort)RecordProtoSub.RecordReturnVisitUpReq, l_Req);
            }
            GameObjectTool.SetActiveSelf(mEditVisitStatue, false);
        }
        private void SetPlayerGo(PlayerGo pg, UserItemSuc p)
        {
            // A group-type row in the normal list shows its name in blue, because its name button
            // opens the group.
            if(p.Peopletype == 3 && !mIsMyopiaFamilyTrainSys)
            {
                pg.txName.text = p.Name.IsNullOrEmpty() ? "<color=blue>--</color>" : $"<color=blue>{p.Name}</color>";
            }
            else
            {
                pg.txName.text = p.Name.IsNullOrEmpty() ? "--" : p.Name;
            }

            // Only types 1 and 2 show a remaining/total count, for example "3/10". All other types
            // show "--".
            if(p.Peopletype == 1 || p.Peopletype == 2)
            {
                pg.restCountTx.text = p.Residuetimes.ToString() + "/" + p.Totaltimes.ToString();
            }
            else
            {
                pg.restCountTx.text = "--";
            }

            pg.txPhone.text = p.Telphone.IsNullOrEmpty() ? "--" : p.Telphone;
            pg.docotorName.text = p.Doctorname.IsNullOrEmpty() ? "--" : p.Doctorname;

            // Types 1 and 2, and type 3 outside the group view, show the account and the type name
            // on two lines. In the group view, TrainStudnet rows are labelled with the Student
            // type name.
            if (p.Peopletype == 1 || p.Peopletype == 2|| (p.Peopletype == 3 && !mIsMyopiaFamilyTrainSys))
            {
                pg.accountAndType.SetText($"{ p.Account}\n{ GameConst.ACCOUNT_TYPE_NAME_NEW[p.Peopletype]}", true);
            }
            else if(mIsMyopiaFamilyTrainSys)
            {
                if (p.Peopletype == (int)GameConst.ACCOUNT_TYPE_ID_NEW.TrainStudnet)
                {
                    pg.accountAndType.SetText(GameConst.ACCOUNT_TYPE_NAME_NEW[(int)GameConst.ACCOUNT_TYPE_ID_NEW.Student], true);
                }
            }
            else
            {
                pg.accountAndType.SetText(GameConst.ACCOUNT_TYPE_NAME_NEW[p.Peopletype], true);
            }

            // The visit button is shown for the same types that get the visit filter. Status 0 or
            // 2 shows the "no" icon in red; any other value shows the "yes" icon in green. Other
            // types show the plain back image instead.
            if ((p.Peopletype == 1 || p.Peopletype == 2 || (p.Peopletype == 3 && !mIsMyopiaFamilyTrainSys)))
            {
                pg.btVisitManager.gameObject.SetActive(true);

                pg.VisitStatueBtnback.gameObject.SetActive(false);
                if (p.Visitstatus == 0 || p.Visitstatus == 2)
                {
                    GameObjectTool.FindChildObj(pg.btVisitManager.gameObject, "no").SetActive(true);
                    GameObjectTool.FindChildObj(pg.btVisitManager.gameObject, "yes").SetActive(false);
                    pg.btVisitStatueTx.SetText(p.Visitstatus == 0 ? "<color=red>未回访</color>" : "<color=red>联系不上</color>", true);
                }
                else
                {
                    GameObjectTool.FindChildObj(pg.btVisitManager.gameObject, "no").SetActive(false);
                    GameObjectTool.FindChildObj(pg.btVisitManager.gameObject, "yes").SetActive(true);
                    pg.btVisitStatueTx.SetText(p.Visitstatus == 1 ? "<color=#079C52>已回访</color>" : "<color=#079C52>已康复</color>", true);
                }
            }
            else
            {
                pg.btVisitManager.gameObject.SetActive(false);
                pg.VisitStatueBtnback.gameObject.SetActive(true);
            }
            // A group-type row in the normal list hides the check and training buttons, leaving
            // the name button as its way in.
            if (p.Peopletype == 3 && !mIsMyopiaFamilyTrainSys)
            {
                pg.btCheck.gameObject.SetActive(false);
            }
            else
            {
                pg.btCheck.gameObject.SetActive(true);
            }

            if(p.Peopletype == 0 || (p.Peopletype == 3 && !mIsMyopiaFamilyTrainSys))
            {
                pg.zhiliaoBt.gameObject.SetActive(false);
            }
            else
            {
                pg.zhiliaoBt.gameObject.SetActive(true);
            }
            // Recharge is shown for types 0, 1 and 2. OnRechargeClick checks the type again before
            // opening the panel.
            pg.rechargeBt.gameObject.SetActive(p.Peopletype == 1 || p.Peopletype == 2 || p.Peopletype == 0);
            // The row is made visible here because RefreshList may have hidden it while showing a
            // shorter page.
            pg.go.SetActive(true);
        }
        /// <summary>
        /// Public reload of the current page that also rebuilds the page bar. It keeps the filters
        /// and the group view.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendUserListReq();
        }

        public void RefreshList(UserListSuc p)
        {
            mSelectDic.Clear();
            mIsNeedRefPageView = true;
            if (mIsNeedRefPageView)
            {
                // Rebuilds the page bar from the total count before the rows are filled.
                RefreshPageSetView(p.Totalnum);
            }

            ShowData = p.ItemList.ToList();    //转换成list
            int count = ShowData.Count;
            // Walks a fixed six slots. Example: 4 items and 6 rows in the pool fills rows 0–3 and
            // hides rows 4 and 5. Items past the sixth are not shown.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < count)
                {
                    // Creates a row only when the pool is short, so the pool grows to at most
                    // PAGE_CONTENT rows.
                    if (this.PlayerGoList.Count < i + 1)
                    {
                        SetPlayerGo(AddPlayerGos(), ShowData[i]);
                    }
                    else
                    {
                        SetPlayerGo(this.PlayerGoList[i], ShowData[i]);
                    }
                }
                else
                {
                    if (this.PlayerGoList.Count > i)
                    {
                        this.PlayerGoList[i].go.SetActive(false);
                    }
                }
            }
        }
        public override void OnHide()
        {
            base.OnHide();
        }
        public override void OnDestroy()
        {

        }
        public override void Dispose()
        {
            base.Dispose();
        }
        private void OnFindNameChanged(string arg0)
        {
            nameFilter = this.nameInput.text;
        }

        private void OnFindPhoneChanged(string arg0)
        {
            phoneFilter = this.phoneInput.text;
        }
        private void OnFindAccountTypeChanged(int arg0)
        {
            // Any type change leaves the group view.
            mIsMyopiaFamilyTrainSys = false;
            // The dropdown index is mapped to the type id kept by Init for each shown entry.
            this.accountType = mAccountTypeIds[this.accountTypeDp.value];
            curPageNum = 1;
            // Goes back to page 1 and clears the page bar's input before reloading.
            mPageSetView.ClearInputField();
            if(accountType != 1 || accountType != 2)
            {
                accountInput.text = "";
            }
            // Shows the visit-status and doctor filters for the types whose request sends them.
            if (accountType == 1 || accountType == 2 || (accountType == 3 && !mIsMyopiaFamilyTrainSys))
            {
               GameObjectTool.SetActiveSelf(visitStatueDropdown.gameObject, true);
               GameObjectTool.SetActiveSelf(docotorInput.gameObject, true);
            }
            else
            {
                GameObjectTool.SetActiveSelf(visitStatueDropdown.gameObject, false);
                GameObjectTool.SetActiveSelf(docotorInput.gameObject, false);
            }
            // Type ids above 0 hide the add and import buttons. The account input is shown only
            // for ids 1 to 3, and the list area moves to y 87 for ids of 4 or more and to y 56
            // otherwise.
            if(accountType > 0)
            {
            
                GameObjectTool.SetActiveSelf(this.SearchBt.gameObject, false);
                GameObjectTool.SetActiveSelf(this.UserAddBt.gameObject, false);

                if(accountType <= 3)
                {
                    GameObjectTool.SetActiveSelf(this.accountInput.gameObject, true);
                }
                else
                {
                    GameObjectTool.SetActiveSelf(this.accountInput.gameObject, false);
                }
                mDown.transform.localPosition = accountType >= 4 ? new Vector3(mDown.transform.localPosition.x, 87, 0) : new Vector3(mDown.transform.localPosition.x, 56, 0);
                // Lines the Find button up with the type dropdown. For type 0 it is lined up with
                // the doctor input instead.
                FindBt.transform.localPosition = new Vector3(FindBt.transform.localPosition.x, accountTypeDp.transform.localPosition.y, 0);
            }
            else 
            {
                GameObjectTool.SetActiveSelf(this.UserAddBt.gameObject, true);
                GameObjectTool.SetActiveSelf(this.SearchBt.gameObject, true);
                GameObjectTool.SetActiveSelf(this.accountInput.gameObject, false);
                mDown.transform.localPosition = new Vector3(mDown.transform.localPosition.x, 56, 0);
                FindBt.transform.localPosition = new Vector3(FindBt.transform.localPosition.x, docotorInput.transform.localPosition.y, 0);
            }
            // The new type takes effect at once without pressing Find.
            RefreshView();
        }
        public void OnUserAddBt()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_ADD_USER_OPEN, null);
        }
        public void OnSearchBt()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_IMPORT_USER_VIEW_OPEN, null);
        }
        public void OnFindBtClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Find rebuilds the page bar, goes back to page 1 and leaves the group view, so it
            // always sends the normal filtered request.
            mIsNeedRefPageView = true;
            curPageNum = 1;

            if (accountType == 3 && mIsMyopiaFamilyTrainSys)
            {
                mIsMyopiaFamilyTrainSys = false;
            }
            SendUserListReq();
        }
        //个人信息
        /// <summary>
        /// 个人信息
        /// </summary>
        public void OnPersonClick(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();

            Logger.Log("点击个人信息--------------------》");
            // Hands the user item to the user information panel.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_USERINFORMATION_VIEW_OPEN, ShowData[idx]);
        }

        public void OnZhiliaoClick(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();
            // Types 1 to 3 open the project list; any other type opens the training record.
            if (ShowData[idx].Peopletype == 1 || ShowData[idx].Peopletype == 2 || ShowData[idx].Peopletype == 3)
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_PROJECT_LIST_VIEW_OPEN, ShowData[idx]);
            }
            else
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_VIEW_OPEN, ShowData[idx]);
            }
        }

        public void OnShowLogClick(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("点击记录查询--------------------》");
            // Hands the user item to the check record panel.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_RECORD_VIEW_OPEN, ShowData[idx]);
        }

		//充值
		public void OnRechargeClick(int idx)
		{
            // Blocks recharge when the user has neither a name nor a phone. The click sound plays
            // only after this check passes.
            if ((ShowData[idx].Name.IsNullOrEmpty()) && (ShowData[idx].Telphone.IsNullOrEmpty()))
            {
                CommonTools.OneBtnTip("请先完善个人信息！");
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("点击充值--------------------》");
            // Only the four listed account types reach the recharge panel; any other type gets a
            // tip.
            if (ShowData[idx].Peopletype == (int)GameConst.ACCOUNT_TYPE_ID_NEW.Student ||
            ShowData[idx].Peopletype == (int)GameConst.ACCOUNT_TYPE_ID_NEW.Doctor ||
            ShowData[idx].Peopletype == (int)GameConst.ACCOUNT_TYPE_ID_NEW.Instance ||
            ShowData[idx].Peopletype == (int)GameConst.ACCOUNT_TYPE_ID_NEW.Subsch)
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_RECHARGE_NEW_OPEN, ShowData[idx]);
            }
            else
            {
                CommonTools.OneBtnTip("该账号没有充值功能！！");
            }
		}

		///检查功能
		public void OnCheckClick(int idx)
		{
            Logger.Log($"OnCheckClick idx:{idx}UserManager.Instance.Type=={SQSingleton<UserManager>.Instance.Type},UserManager.Instance.Over_count=={SQSingleton<UserManager>.Instance.Over_count}");
            // Same check as recharge: a user with neither a name nor a phone cannot be checked.
            if ((ShowData[idx].Name.IsNullOrEmpty()) && (ShowData[idx].Telphone.IsNullOrEmpty()))
            {
                CommonTools.OneBtnTip("请先完善个人信息！");
                return;
            }
            // A logged-in account of Doctor type with Over_count 0 gets a tip and nothing opens.
            if (SQSingleton<UserManager>.Instance.Type == (int)GameConst.ACCOUNT_TYPE_ID_NEW.Doctor && SQSingleton<UserManager>.Instance.Over_count == 0)
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("提示", "您的检查次数已用完，请联系客服以增加次数。", "确定", () => { }));
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
			UserItemSuc user = ShowData[idx];
            if (user == null)
            {
                Logger.LogError($"点击检查的用户不存在，是否存在idx错误的情况 idx:{idx}");
                return;
            }            
            // Hands the chosen user, wrapped with true, to the check manager.
            var arg = new MenuCheckControlModel(true, user);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_MANAGER_VIEW_OPEN, arg);
        }
        private void RefreshPageSetView(int count)
        {
            // Rounds the page count up. Example: 13 users at 6 per page gives 3 pages; 0 users
            // gives 0 pages.
            int pages = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            // Passes OnPageClick as the page callback and the current page as the selected page.
            this.mPageSetView.SetParams(new PageSetParame().Init(pages,
                OnPageClick, this.curPageNum, 0, 85, 786));
            this.mPageSetView.ShowPanel(this.Transf);
            this.mIsNeedRefPageView = false;
        }

        public void OnPageClick(int page)
        {
            // Keeps the current filters and sends only a new page number. In the group view it
            // sends the stored group id again.
            curPageNum = page;
            if(accountType == 3 && mIsMyopiaFamilyTrainSys)
            {
                SendUserListReq(mCurFamilyGroupPeopleid);
            }
            else
            {
                SendUserListReq();
            }
        }
        #region 批量处理相关属性
        //批量处理标志位
        private Dictionary<int, bool> mSelectDic;
        #endregion
    }
}
