/*
 * A panel for searching users by name, phone and account and importing the selected ones. A search
 * sends a paged request; the reply comes back through ImportUserLogic into RefreshList.
 * RefreshList fills or reuses up to PAGE_CONTENT row objects and rebuilds the pager only when
 * mIsNeedRefPageView is set. Each row's toggle writes into mSelectDic, keyed by row index, and
 * OnImportClick turns the checked rows of the current page into one import request.
 */
using IxriTro.Account;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class ImportUserView : BasePanelAdapter
    {        
        public static string PanelName
        {
            get
            {
                return "PANEL_IMPORT_USER_VIEW";
            }
        }

        /// <summary>
        /// Rows per page; it is also the most rows the pool holds and the page size sent to the
        /// server.
        /// </summary>
        const int PAGE_CONTENT = 10;

        public Button importButton;
        public Button closeButton;
        public Button findBt;
        InputField nameInput;
        InputField telphoneInput;
        InputField accountInput;
        TMP_Dropdown accountTypeDp;
        /// <summary>
        /// Account-type filter sent with each request; set to 0 on show.
        /// </summary>
        int accountType;

        private GameObject ListRoot;
        private GameObject ContentCeil;
        private List<UserItemSuc> ShowData { get; set; }
        private PageSetView mPageSetView;

        struct PlayerGo
        {
            public GameObject go;
            public Toggle tg;
            public TextMeshProUGUI accountType;
            public TextMeshProUGUI account;
            public TextMeshProUGUI txName;
            public Image bg;
            public TextMeshProUGUI txBirthday;
            public TextMeshProUGUI txPhone;
            public TextMeshProUGUI txTrainCount;
            public TextMeshProUGUI firstTime;
        }
        private List<PlayerGo> PlayerGoList;

        /// <summary>
        /// Page number sent with each request, starting at 1; it is reset to 1 on show and on every
        /// new search.
        /// </summary>
        private int curPageNum = 1;

        /// <summary>
        /// Set when a search starts, so the next result rebuilds the pager for the new total;
        /// cleared after the rebuild, so page clicks leave the pager as it is.
        /// </summary>
        private bool mIsNeedRefPageView;

        //key:选中的用户下标，value：选中状态
        private Dictionary<int, bool> mSelectDic;

        public ImportUserView()
        {
            panelType = EPanelType.Normal;
            panelLevel = (int)EPanelLevelType.Hight;
            SetPanelPrefabPath("UI/UserManager/ImportUser/ImportUserPanel");
        }

        public override void Init()
        {
            base.Init();
            this.nameInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Bg/NameInput");
            this.telphoneInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Bg/PhoneInput");
            this.accountInput = GameObjectTool.GetChildUIScript<InputField>(this.Root, "Bg/AccountInput");
            this.accountTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "Bg/AcountTypeDropdown");
       
            importButton = GameObjectTool.GetChildUIScript<Button>(Root, "Bg/ImportButton");
            findBt = GameObjectTool.GetChildUIScript<Button>(Root, "Bg/FindBt");
            closeButton = GameObjectTool.GetChildUIScript<Button>(Root, "Bg/CloseBtn");

            ContentCeil = GameObjectTool.FindChildObj(Root, "Bg/item");
            ListRoot = GameObjectTool.FindChildObj(Root, "Bg/Scroll View/Viewport/Content");

            List<TMP_Dropdown.OptionData> show_list = new List<TMP_Dropdown.OptionData>();
            UserManager.Instance.GetPermission();

            // The dropdown gets a single option, so index 0 is the only account type that can be
            // picked.
            show_list.Add(new TMP_Dropdown.OptionData("检查系统"));
            accountTypeDp.options = show_list;

            PlayerGoList = new List<PlayerGo>();

            mPageSetView = new PageSetView();
        }

        public override void InitEvent()
        {
            base.InitEvent();

            importButton.onClick.AddListener(OnImportClick);
            findBt.onClick.AddListener(OnFindClick);
            closeButton.onClick.AddListener(OnCloseClick);
        }

        public override void OnShow()
        {
            base.OnShow();

            mIsNeedRefPageView = true;
            // The selection map is created once and survives re-shows; RefreshList clears it on
            // each non-empty result.
            if (mSelectDic == null)
            {
                mSelectDic = new Dictionary<int, bool>();
            }
            curPageNum = 1;
            accountTypeDp.value = 0;
            accountType = 0;
        }

        private void SendUserListReq()
        {
            Logger.Log("发送=================================================》");
            // The filters are read from the input fields when the request is sent, so a page click
            // uses whatever text is typed at that moment.
            var p = new UserListReq()
            {
                Userid = UserManager.Instance.UserID,
                Curpage = curPageNum,
                Pagecon = PAGE_CONTENT,
                Name = nameInput.text,
                Type = accountType,
                Telphone = telphoneInput.text,
                Account = accountInput.text
            };
            NetWorkManager.Instance.SendCmd(10031, 20031, p);
        }

        private PlayerGo AddPlayerGos()
        {
            GameObject obj = GameObjectTool.AddChild(ListRoot, ContentCeil);

            PlayerGo playerGo = new PlayerGo()
            {
                go = obj,
                tg = GameObjectTool.GetChildUIScript<Toggle>(obj, "Tg"),
                accountType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj, "accountTypeTx"),
                account = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj, "accountTx"),
                txName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj, "name"),
                bg = obj.GetComponent<Image>(),
                txBirthday = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj,
                    "birthday"),
                txPhone = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj,
                    "telephone"),
                txTrainCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj,
                    "trainNum"),
                firstTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(obj,
                    "firstTime"),
            };

            // Index taken from the child count after adding, so rows are numbered 0, 1, 2 and so
            // on in creation order.
            int idx = ListRoot.transform.childCount - 1;
            // Alternates row colours: even indices are white and odd ones pale blue (243, 244,
            // 255). For example, row 3 is pale blue.
            playerGo.bg.color = idx % 2 == 0 ? Color.white : new Color(243 / 255f, 244 / 255f, 1);
            // idx is captured per row when it is created, so each toggle always reports the same
            // slot number, and OnImportClick uses that number as the ShowData index.
            playerGo.tg.onValueChanged.AddListener(
                   (bool value) =>
                   {
                       OnSelectChanged(value, idx);
                   });
            PlayerGoList.Add(playerGo);

            return playerGo;
        }

        private void SetPlayerGo(PlayerGo pg, UserItemSuc p)
        {
            // Setting the toggle to false raises OnSelectChanged only if it was on, so a reused
            // row starts unselected.
            pg.tg.isOn = false;
            // Peopletype indexes ACCOUNT_TYPE_NAME directly, so it must be a valid index into that
            // array.
            pg.accountType.text = GameConst.ACCOUNT_TYPE_NAME[p.Peopletype];
            pg.account.SetText(p.Account, true);
            pg.txName.text = p.Name;
            pg.txBirthday.text = Tool.GetDateStr(p.Birthday, "yyyy-MM-dd");
            pg.txPhone.text = p.Telphone;

            // Types 1 and 2 show remaining/total sessions with the remaining count in blue, for
            // example 3/10; every other type shows a dash.
            if (p.Peopletype == 1 || p.Peopletype == 2)
            {//患者，医生
                pg.txTrainCount.text = "<color=blue>" + p.Residuetimes + "</color>/" + p.Totaltimes;
            }
            else
            {
                pg.txTrainCount.text = "-";
            }

            pg.firstTime.text = Tool.GetDateStr(p.Createtime, "yyyy年MM月dd日");
            pg.go.SetActive(true);
        }
        public void RefreshView()
        {
            // Marks the pager for a rebuild and requests the current page; it serves both new
            // searches and the refresh after an import.
            mIsNeedRefPageView = true;
            SendUserListReq();
        }

        public void RefreshList(UserListSuc p)
        {
            // An empty result only shows a tip, leaving the previous rows, selection and pager as
            // they were.
            if (p.Totalnum == 0)
            {
                CommonTools.OneBtnTip("没有搜索到用户！！！");
                return;
            }

            mSelectDic.Clear();
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }
            ShowData = p.ItemList.ToList();
            int count = ShowData.Count;
            // Walks every slot up to PAGE_CONTENT: filled slots reuse or create a row, and pooled
            // rows beyond the result count are hidden. For example, with 10 pooled rows and 4
            // results, rows 0 to 3 are filled and 4 to 9 are hidden.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < count)
                {
                    // A row is created only when the pool is too short for slot i, so the pool
                    // grows to at most PAGE_CONTENT rows and never shrinks.
                    if (PlayerGoList.Count < (i + 1)) SetPlayerGo(AddPlayerGos(), ShowData[i]);
                    else SetPlayerGo(PlayerGoList[i], ShowData[i]);
                }
                else
                {
                    if (PlayerGoList.Count > i)
                        PlayerGoList[i].go.SetActive(false);
                }
            }
        }

        private void OnSelectChanged(bool value, int idx)
        {
            mSelectDic[idx] = value;
        }        

        private void OnFindAccountTypeChanged(int arg0)
        {
            this.accountType = this.accountTypeDp.value;
            curPageNum = 1;
            RefreshView();
        }

        private void OnImportClick()
        {
            int count = 0;
            UserImprotReq req = new UserImprotReq();
            // Only entries whose value is true are counted; a row toggled on and then off stays in
            // the map as false and is skipped.
            foreach (KeyValuePair<int, bool> item in mSelectDic)
            {
                if (item.Value)
                {
                    count++;
                    UserImportItem importItem = new UserImportItem();
                    UserItemSuc user = ShowData[item.Key];
                    importItem.Userid = user.Userid;
                    importItem.Peopleid = user.Peopleid;
                    importItem.Peopletype = user.Peopletype;
                    req.Importitem.Add(importItem);
                }
            }

            // Nothing is sent when no row is checked.
            if (count == 0)
            {
                CommonTools.OneBtnTip("请先选择导入账号！");
                return;
            }

            NetWorkManager.Instance.SendCmd(10041, 20041, req);
        }

        private void OnFindClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Name and phone are both required before a search; the account field is not checked.
            if (nameInput.text.IsNullOrEmpty())
            {
                CommonTools.OneBtnTip("请输入姓名！");
                return;
            }

            if (telphoneInput.text.IsNullOrEmpty())
            {
                CommonTools.OneBtnTip("请输入手机号码！");
                return;
            }

            curPageNum = 1;
            RefreshView();
        }

        private void OnCloseClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.DestroyPanel(this);
        }

        private void RefreshPageSetView(int count)
        {
            // The page count rounds up: 23 users at 10 per page gives 3 pages.
            int pageCount = Mathf.CeilToInt(count / (float)PAGE_CONTENT);

            this.mPageSetView.SetParams(new PageSetParame().Init(pageCount, OnPageClick, this.curPageNum, -280, 260, 786));
            this.mPageSetView.ShowPanel(this.Transf);

            this.mIsNeedRefPageView = false;
        }

        /// <summary>
        /// Requests the chosen page without setting mIsNeedRefPageView, so the pager is not
        /// rebuilt.
        /// </summary>
        public void OnPageClick(int page)
        {
            this.curPageNum = page;
            SendUserListReq();
        }
    }
}
