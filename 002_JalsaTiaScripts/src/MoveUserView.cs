/*
 * Lets the operator search accounts page by page, pick one row and start migrating it onto the
 * account passed in as the panel parameter. OnShow resets the page and the account type and flags
 * the pager for rebuilding. A search, a type change or a page click sends a UserListReq built from
 * the input fields. The reply goes to RefreshList, which fills up to six reused rows and rebuilds
 * the pager only when flagged. Each row's toggle records its row index in mSelectDic, and
 * OnImportClick reads that selection against ShowData, sends the activation and training-info
 * requests, then opens the second migration panel and closes this one.
 */
using System.Collections.Generic;
using System.Linq;
using IxriTro.Account;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 用户管理页面
    /// </summary>
    internal class MoveUserView : BasePanelAdapter
    {
        public Button findBt;

        /// <summary>
        /// Rows per page: sent as Pagecon, used as the divisor for the page count and as the number
        /// of row slots RefreshList walks.
        /// </summary>
        private const int PAGE_CONTENT = 6;

        private Button confirmBt;

        private InputField nameInput;

        private InputField telphoneInput;

        private InputField accountInput;

        private TMP_Dropdown accountTypeDp;
        /// <summary>
        /// Index of the selected dropdown option, not a server type; SendUserListReq adds an offset
        /// to turn it into the Type field.
        /// </summary>
        private int accountType = 0;

        private GameObject ListRoot;
        private GameObject ContentCeil;

        private PageSetView mPageSetView;
        /// <summary>
        /// Row widgets created lazily by AddPlayerGos and reused across pages; entry i shows
        /// ShowData[i].
        /// </summary>
        private List<PlayerGo> PlayerGoList;
        /// <summary>
        /// When true, the next RefreshList rebuilds the pager from the total count. OnShow and
        /// RefreshView set it, and building the pager clears it, so page clicks keep the existing
        /// pager.
        /// </summary>
        private bool mIsNeedRefPageView = false;
        private int curPageNum = 1;
        /// <summary>
        /// Maps a row position to its toggle state; keys index into ShowData of the current page
        /// only.
        /// </summary>
        private Dictionary<int,bool> mSelectDic;

        private List<string> mDataList;//对象账号
        /// <summary>
        /// The account being migrated onto, taken from the panel parameter in OnShow; OnImportClick
        /// reads its ids and passes its type on.
        /// </summary>
        public UserItemSuc mCheckUser;
        private List<UserItemSuc> ShowData
        {
            get;
            set;
        }

        public static string PanelName
        {
            get { return "PANEL_MOVE_USER_VIEW"; }
        }

        public MoveUserView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/MoveUser/MoveUserPanel_new");
        }

        public override void Init()
        {
            base.Init();

            nameInput = GameObjectTool.GetChildUIScript<InputField>(Root, "NameInput");
            telphoneInput = GameObjectTool.GetChildUIScript<InputField>(Root, "PhoneInput");
            accountInput = GameObjectTool.GetChildUIScript<InputField>(Root, "AcountInput");
            accountTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "AcountTypeDropdown");
            confirmBt = GameObjectTool.GetChildUIScript<Button>(Root, "ConfirmButton");
            findBt = GameObjectTool.GetChildUIScript<Button>(Root, "FindBt");

            ContentCeil = GameObjectTool.FindChildObj(Root, "item");
            ListRoot = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content");

            // Options are added only for permissions equal to 1, so the dropdown holds zero, one
            // or two entries, always ACCOUNT_TYPE_NAME[1] before [2].
            List<TMP_Dropdown.OptionData> opts = new List<TMP_Dropdown.OptionData>();
            mDataList = new List<string>();
            mSelectDic = new Dictionary<int, bool>();
            if (SQSingleton<UserManager>.Instance.UserPermission.IsAmblyopia == 1)
            {
                opts.Add(new TMP_Dropdown.OptionData(GameConst.ACCOUNT_TYPE_NAME[1]));
            }
            if (SQSingleton<UserManager>.Instance.UserPermission.IsBinocular == 1)
            {
                opts.Add(new TMP_Dropdown.OptionData(GameConst.ACCOUNT_TYPE_NAME[2]));

            }
            accountTypeDp.options = opts;
            PlayerGoList = new List<PlayerGo>();
            mPageSetView = new PageSetView();
        }

        public override void InitEvent()
        {
            base.InitEvent();

            accountTypeDp.onValueChanged.AddListener(OnFindAccountTypeChanged);
            confirmBt.onClick.AddListener(OnImportClick);
            findBt.onClick.AddListener(OnFindClick);
        }

        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition menuPosition = new MenuCurPosition("用户管理 > 个人信息 > <color=blue>账户迁移</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", menuPosition);
            //重置选择
            mIsNeedRefPageView = true;
            // An 'as' cast: a parameter of another type leaves mCheckUser null, and OnImportClick
            // then throws when it reads its ids.
            mCheckUser = m_params as UserItemSuc;
            if(mSelectDic == null)
            {
                mSelectDic = new Dictionary<int, bool>();
            }
            // Reset so the next search starts on page 1 with the first account type; assigning the
            // dropdown value raises onValueChanged when the value changes, which sends a request
            // through RefreshView.
            curPageNum = 1;
            accountTypeDp.value = 0;
            accountType = 0;
        }
        public void SavaData(string str)
        {
            mDataList.Add(str);
        }
        private void OnFindAccountTypeChanged(int arg0)
        {
            // Reads the dropdown rather than arg0; both carry the new index.
            accountType = accountTypeDp.value;
            curPageNum = 1;//重置
            RefreshView();
        }

        private void OnFindClick()
        {

            SourceManager.Instance.PlayButtonAudio();
            SendUserListReq();
        }

        private void SendUserListReq()
        {
            Logger.Log("发送=================================================》");
            // Type maps the option index to a server type. If the amblyopia option exists it sits
            // at index 0, so index 0 gives 1 and index 1 gives 2; otherwise the only option is
            // binocular and index 0 gives 0 + 2 = 2.
            UserListReq req = new UserListReq()
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,
                Curpage = curPageNum,
                Pagecon = MoveUserView.PAGE_CONTENT,
                Name = nameInput.text,
                Type = accountType + (SQSingleton<UserManager>.Instance.UserPermission.IsAmblyopia == 1 ? 1 : 2),
                Telphone = telphoneInput.text,
                Account = accountInput.text,

            };

            BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.UserList, (ushort)ProtoSecondType.UserList, req);
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void OnImportClick()
        {
            int chooseSum = 0;
            EmptyReturn check = new EmptyReturn();
            EmptyReturn oldCheck = new EmptyReturn();
            // olduser is overwritten by each selected entry, so after the loop it holds the last
            // one enumerated; the row toggles share a ToggleGroup, so normally at most one is on.
            UserItemSuc olduser = new UserItemSuc();
            UserBindReq bindReq = new UserBindReq();
            foreach (var dic in mSelectDic)
            {
                if (dic.Value)
                {
                    chooseSum++;
                    // dic.Key is the row position captured in AddPlayerGos and indexes the current
                    // page's ShowData.
                    olduser = ShowData[dic.Key];
                    check.Peopleid = olduser.Peopleid;
                    check.Peopletype = olduser.Peopletype;
                    check.Userid = olduser.Userid;
                    // oldCheck pairs the target account's ids with the selected item's type and
                    // becomes the People of the bind request, while Bindpeopleid carries the
                    // selected item's id; int.Parse throws on a non-numeric id.
                    oldCheck.Peopleid = mCheckUser.Peopleid;
                    oldCheck.Peopletype = olduser.Peopletype;
                    oldCheck.Userid = mCheckUser.Userid;
                    bindReq = new UserBindReq()
                    {
                        People = oldCheck,
                        Bindpeopleid = int.Parse(olduser.Peopleid)
                    };
                }
            }
            if (chooseSum == 0)
            {
                CommonTools.OneBtnTip("请先选择迁移账号！");
                return;
            }
            // Infostat 0 is the same flag SetPlayerGo shows as not activated.
            if(olduser.Infostat == 0)
            {
                //如果没有激活 ，则发激活
                EmptyReturn er = new EmptyReturn()
                {
                    Peopleid = olduser.Peopleid,
                    Peopletype = olduser.Peopletype,
                    Userid = olduser.Userid
                };
                BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.OldRsStatus, (ushort)ProtoSecondType.OldRsStatus, er);
            }
            // Types 1 and 2 are the ones that show training counts; for them the selected item's
            // training info is requested, for any other type the request carries oldCheck, the
            // target account's ids.
            if (check.Peopletype == 1 || check.Peopletype == 2)
            {
                Logger.Log("非检查系统账号===================》");
                ListReq listReq = new ListReq()
                {
                    People = check,
                };
                BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.RsTrainInfoOld, (ushort)ProtoSecondType.RsTrainInfoOld, listReq);
            }
            else
            {
                Logger.Log("检查系统账号===================》");
                ListReq listReq = new ListReq()
                {
                    People = oldCheck,
                };
                BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.RsTrainInfoOld, (ushort)ProtoSecondType.RsTrainInfoOld, listReq);
            }

            // The second panel is opened with mCheckUser's type before this one closes;
            // SecondMoveUserLogic.OnOpen uses that type to choose which people id to query doctors
            // for.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_SECOND_MOVE_USER_OPEN", new SecondMoveUserViewData(mCheckUser.Peopletype,bindReq));
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MOVE_USER_ClOSE", null);
        }

        private void OnSelectChanged(bool value, int idx)
        {
            // Indexer assignment adds or overwrites, so toggling the same row twice keeps one
            // entry.
            mSelectDic[idx] = value;
        }

        private PlayerGo AddPlayerGos()
        {
            GameObject go = GameObjectTool.AddChild(ListRoot, ContentCeil);

            PlayerGo pg = new PlayerGo()
            {
                go = go,
                tg = GameObjectTool.GetChildUIScript<Toggle>(go, "Tg"),
                accountType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "accountTypeTx"),
                account = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "accountTx"),
                txName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "name"),
                bg = go.GetComponent<Image>(),
                txBirthday = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "birthday"),
                txPhone = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "telephone"),
                txTrainCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "trainNum"),
                lastLoginTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "lastLoginTime"),
                activeType= GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "activeType")
            };
            // The new child's position under ListRoot becomes the row index captured by the toggle
            // listener; it matches PlayerGoList positions only while ListRoot holds nothing but
            // these rows.
            int idx = ListRoot.transform.childCount - 1;
            // Even rows are white, odd rows light blue.
            pg.bg.color = (idx % 2 == 0) ? Color.white : new Color(0.9529412f, 0.95686275f, 1f);
            pg.tg.onValueChanged.AddListener((bool value) => { OnSelectChanged(value, idx);});
            // Sharing the list's ToggleGroup makes the row toggles exclusive, which OnImportClick
            // relies on for a single selection.
            pg.tg.group = ListRoot.GetComponent<ToggleGroup>();
            PlayerGoList.Add(pg);
            return pg;
        }
        private void SetPlayerGo(PlayerGo pg, UserItemSuc p)
        {
            // Cleared on every fill so a selection never carries over to a reused row; the change
            // fires OnSelectChanged with false.
            pg.tg.isOn = false;
            // Peopletype indexes ACCOUNT_TYPE_NAME directly, so it must lie within that array.
            pg.accountType.text = GameConst.ACCOUNT_TYPE_NAME[p.Peopletype];
            pg.account.SetText(p.Account);
            pg.txName.text = p.Name;
            pg.txBirthday.text = Tool.GetDateStr(p.Birthday, "yyyy-MM-dd");
            pg.txPhone.text = p.Telphone;
            if (p.Peopletype == 1 || p.Peopletype == 2)
            {
                // Remaining over total, e.g. 3 of 10 shows as <color=blue>3</color>/10.
                pg.txTrainCount.text = "<color=blue>" + p.Residuetimes.ToString() + "</color>/" + p.Totaltimes.ToString();
            }
            else
            {
                pg.txTrainCount.text = "-";
            }
            // The last-login column is filled from Createtime.
            pg.lastLoginTime.text=Tool.GetDateStr(p.Createtime, "yyyy年MM月dd日");
            if (p.Infostat == 0)
            {
                pg.activeType.text = "未激活";
            }
            else
            {
                pg.activeType.text = "已激活";
            }
            pg.go.SetActive(true);
        }

        public void RefreshView()
        {
            // The pager rebuild happens only once the reply reaches RefreshList.
            mIsNeedRefPageView = true;
            SendUserListReq();
        }

        private void RefreshPageSetView(int count)
        {
            // Float division before rounding up: 13 items give ceil(13/6f) = 3 pages.
            int pageSum = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            // Passes the page count, OnPageClick as callback and curPageNum to the pager, then
            // shows it under this panel's transform.
            this.mPageSetView.SetParams<PageSetParame>(new PageSetParame().Init(pageSum, OnPageClick, curPageNum, -280f, 260f, 786f));
            mPageSetView.ShowPanel(Transf);
            mIsNeedRefPageView = false;
        }
        public void OnPageClick(int page)
        {
            // Changes page without rebuilding the pager, since mIsNeedRefPageView is false by
            // then.
            curPageNum = page;
            SendUserListReq();
        }

        public void RefreshList(UserListSuc p)
        {
            // Cleared before the empty check, so any selection is dropped even when no items
            // arrive; an empty reply leaves the previous rows on screen.
            mSelectDic.Clear();
            if (p.ItemList.Count == 0)
            {
                CommonTools.OneBtnTip("数据为空");
                return;
            }
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }
            ShowData = p.ItemList.ToList();
            int len = ShowData.Count;
            // Walks all six slots: slots with data are filled, slots past the data are hidden.
            // E.g. 4 items after a full page fill rows 0-3 and hide rows 4 and 5.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {

                if (i < len)
                {
                    // Rows are created in order, so a short list has exactly i entries and the new
                    // row lands at index i.
                    if (PlayerGoList.Count < i + 1)
                    {
                        SetPlayerGo(AddPlayerGos(), ShowData[i]);
                    }
                    else
                    {
                        
                        SetPlayerGo(PlayerGoList[i], ShowData[i]);
                    }
                }
                else
                {
                    if (PlayerGoList.Count > i)
                    {
                        PlayerGoList[i].go.SetActive(false);
                    }
                }

            }

        }


        public override void OnHide()
        {
            base.OnHide();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public override void OnBack()
        {
            base.OnBack();

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        #region Structs
        /// <summary>
        /// Cached widget references for one list row, so refills avoid child lookups; copies of the
        /// struct point at the same Unity objects.
        /// </summary>
        struct PlayerGo
        {
            public GameObject go;
            public Toggle tg;
            public Image bg;
            public TextMeshProUGUI accountType;
            public TextMeshProUGUI account;
            public TextMeshProUGUI txName;
            public TextMeshProUGUI txBirthday;
            public TextMeshProUGUI txPhone;
            public TextMeshProUGUI txTrainCount;
            public TextMeshProUGUI lastLoginTime;
            public TextMeshProUGUI activeType;

        }
        #endregion
    }
}
