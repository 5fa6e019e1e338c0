/*
 * Shows one account's details beside a paged list of its return-visit records, with a popup for
 * submitting a new visit state and remark. OnShow takes the account from the panel parameters,
 * sets both date pickers to now, resets to page 1 and sends two requests: a record list and a
 * one-row account lookup. Their responses come in through RefreshList_new, which fills pooled rows
 * and rebuilds the pager when flagged, and RefreshList, which fills the left-hand detail fields.
 * The popup's confirm button sends an update request, and ClosePanel then shows a tip, hides the
 * popup once the tip is acknowledged, and reloads both requests.
 */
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
    public class ReturnVisitView : BasePanelAdapter
    {
        /// <summary>
        /// Cached text references for one pooled record row, so a refresh only assigns text.
        /// </summary>
        struct PlayerGo
        {
            public GameObject go;
            public TextMeshProUGUI returnvisitTime;               //回访时间
            public TextMeshProUGUI returnvisitState;              //回访状态
            public TextMeshProUGUI returnvisitMsg;                //备注
        }

        /// <summary>
        /// Page size for both the request's Pagecon and the number of row slots RefreshList_new
        /// walks.
        /// </summary>
        private const int PAGE_CONTENT = 8;

        private DatePicker mStartRechargeTime;
        private DatePicker mEndRechargeTime;

        private TMP_Dropdown stateDp;
        private Button FindBt;
        private GameObject ContentCeil;

        private GameObject UIGo;
        private GameObject ListRoot;

        private PageSetView mPageSetView;
        /// <summary>
        /// True after OnShow, RefreshView or a search, and cleared when the pager is rebuilt, so
        /// page turns keep the existing pager.
        /// </summary>
        private bool mIsNeedRefPageView = false;
        private List<PlayerGo> PlayerGoList;
        /// <summary>
        /// Created on the first OnShow, kept across showings, and emptied whenever account details
        /// arrive.
        /// </summary>
        private Dictionary<int, bool> mSelectDic;

        private TextMeshProUGUI accountType;
        private TextMeshProUGUI docotorName;
        private TextMeshProUGUI accountId;
        private TextMeshProUGUI name;
        private TextMeshProUGUI sex;
        private TextMeshProUGUI age;
        private TextMeshProUGUI trainTime;
        private TextMeshProUGUI trainCount;
        private TextMeshProUGUI rechargeTime;
        private TextMeshProUGUI lastLoginTime;
        private TextMeshProUGUI lastVisitTime;

        private Button mChangeStatueBtn;
        public static string PanelName { get { return "PANEL_RETURNVISIT_VIEW"; } }

        /// <summary>
        /// Account whose details and records are shown; its Peopleid and Peopletype go into every
        /// request, and its Account value filters the detail lookup.
        /// </summary>
        private IxriTro.Account.UserItemSuc mParam;
        public ReturnVisitView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/ReturnVisit/ReturnVisitPanel_new");
        }

        private List<Returnaccess> ShowData { get; set; }

        /// <summary>
        /// Doctors from the last ReciveDoctorList call, keyed by name.
        /// </summary>
        Dictionary<string, DoctorList> DoctorData { get; set; }

        public override void Init()
        {
            accountType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/AccountType/Text");
            docotorName = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Docotor/Text");
            accountId = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Account/Text");
            name = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Name/Text");
            sex = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Sex/Text");
            age = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/Age/Text");
            trainTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/TrainTime/Text");
            trainCount = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/TrainCount/Text");
            rechargeTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/RechargeTime/Text");
            lastLoginTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/LastLoginTime/Text");
            lastVisitTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "leftBg/LastReturnVisitTime/Text");
            mChangeStatueBtn = GameObjectTool.GetChildUIScript<Button>(Root, "leftBg/ChangeStatueBtn");

            mStartRechargeTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightBg/DatePickerStart");
            mEndRechargeTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "rightBg/DatePickerEnd");
            stateDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "rightBg/VisitStatueDropdown");
            stateDp.options = new List<TMP_Dropdown.OptionData> { new TMP_Dropdown.OptionData("全部"), new TMP_Dropdown.OptionData("未回访"), new TMP_Dropdown.OptionData("已回访"), new TMP_Dropdown.OptionData("联系不上"), new TMP_Dropdown.OptionData("已康复") };

            // The state filter is built but hidden, and SendReturnVisitListReq sets no
            // Paccessstate, so this list's request carries only the date range and paging.
            stateDp.gameObject.SetActive(false);
            FindBt = GameObjectTool.GetChildUIScript<Button>(Root, "rightBg/FindBt");
            ContentCeil = GameObjectTool.FindChildObj(Root, "item");
            ListRoot = GameObjectTool.FindChildObj(Root, "rightBg/Scroll View/Viewport/Content");

            PlayerGoList = new List<PlayerGo>();
            mPageSetView = new PageSetView();

            mEditVisitStatue = GameObjectTool.FindChildObj(Root, "EditVisitStatue");
            visitStatueDropdown_changeVisitStatue = GameObjectTool.GetChildUIScript<TMP_Dropdown>(mEditVisitStatue, "VisitStatueDropdown");
            mConfirm_changeVisitStatue = GameObjectTool.GetChildUIScript<Button>(mEditVisitStatue, "ConfirmBtn");
            mCancelBtn_changeVisitStatue = GameObjectTool.GetChildUIScript<Button>(mEditVisitStatue, "CancelBtn");
            mNode = GameObjectTool.GetChildUIScript<InputField>(mEditVisitStatue, "NodeInput");

            // Unlike the filter, this list has no all entry: the index 0 to 3 is sent directly as
            // Accessstate and matches the labels in SetPlayerGo.
            visitStatueDropdown_changeVisitStatue.options = new List<TMP_Dropdown.OptionData> { new TMP_Dropdown.OptionData("未回访"), new TMP_Dropdown.OptionData("已回访"), new TMP_Dropdown.OptionData("联系不上"), new TMP_Dropdown.OptionData("已康复") };
        }

        private GameObject mEditVisitStatue;
        private Button mConfirm_changeVisitStatue;
        private TMP_Dropdown visitStatueDropdown_changeVisitStatue;
        private InputField mNode;
        private Button mCancelBtn_changeVisitStatue;

        public override void InitEvent()
        {
            base.InitEvent();
            FindBt.onClick.AddListener(OnFindBtClick);

            // Confirm and Cancel share one handler, and its flag chooses between submitting and
            // discarding.
            mConfirm_changeVisitStatue.onClick.AddListener(() =>
            {
                OnCloseVisitStatueChange();
            });
            mCancelBtn_changeVisitStatue.onClick.AddListener(() =>
            {
                OnCloseVisitStatueChange(true);
            });
            mChangeStatueBtn.onClick.AddListener(OpenChangeVisitPanel);
        }

        private void OpenChangeVisitPanel()
        {
            GameObjectTool.SetActiveSelf(mEditVisitStatue, true);
        }

        private int curPageNum = 1;

        private void ShowSingleData(ReturnVisitSys p)
        {
            // Sex 0 shows the male label; any other value shows the female label.
            sex.text = p.Psex.Sex == 0 ? "男" : "女";
            age.text = p.Page.Agenum.ToString();
            // Divides by 60 and drops the remainder before the minutes suffix, so 150 gives 2.
            trainTime.text = (p.Ptraintime.Traintime / 60).ToString() + "分钟";
            // Shows finished over total: Overcount 3 with Spendcount 5 gives 3/8.
            trainCount.text = string.Format("{0}/{1}", p.Overcount, p.Overcount + p.Spendcount);
            if (p.Ptype.Type == 0)
            {
                accountType.text = "弱视";
            }
            else if (p.Ptype.Type == 1)
            {
                accountType.text = "双眼视";
            }
            else
            {
                // For any type other than 0 or 1, the third label is shown and the four fields
                // filled above are overwritten with "--".
                accountType.text = "灵睱家庭版";

                sex.text = "--";
                age.text = "--";
                trainTime.text = "--";
                trainCount.text = "--";
            }
            // Empty doctor name, account or name fall back to "--".
            docotorName.text = p.Doctorname.IsNullOrEmpty() ? "--" : p.Doctorname;
            accountId.text = p.Paccount.Account.IsNullOrEmpty() ? "--" : p.Paccount.Account;
            name.text = p.Pname.Name.IsNullOrEmpty() ? "--" : p.Pname.Name;
            // A recharge time of zero or below shows "--"; the last-login time on the next line
            // has no such guard and is always formatted.
            rechargeTime.text = p.Rechargetime > 0 ? Tool.GetDateStr(p.Rechargetime) : "--";
            lastLoginTime.text = Tool.GetDateStr(p.Lastlogintime);
            // A last-visit time of zero shows "--" instead of a formatted date.
            if (p.Lastaccesstime == 0)
                lastVisitTime.text = "--";
            else
                lastVisitTime.text = Tool.GetDateStr(p.Lastaccesstime);
        }

        private void OnCloseVisitStatueChange(bool isCancel = false)
        {
            SourceManager.Instance.PlayButtonAudio();

            // Cancel clears the remark and resets the dropdown so the next opening starts blank,
            // then hides the popup without sending anything.
            if (isCancel)
            {
                mNode.text = "";
                visitStatueDropdown_changeVisitStatue.value = 0;
                GameObjectTool.SetActiveSelf(mEditVisitStatue, false);
                return;
            }

            // Userid comes from the logged-in user, and the person comes from mParam; on confirm
            // the popup stays open with its inputs filled until ClosePanel hides it.
            var emptypeople = new IxriTro.Account.EmptyReturn
            {
                Userid = UserManager.Instance.UserID,
                Peopleid = mParam.Peopleid,
                Peopletype = mParam.Peopletype
            };

            var req = new ReturnVisitUpReq
            {
                People = emptypeople,
                Paccessstate = new Returnaccess()
                {
                    Accessstate = visitStatueDropdown_changeVisitStatue.value,
                    Remark = mNode.text,
                }
            };
            // Submits the dropdown index as the new Accessstate together with the remark text.
            NetWorkManager.Instance.SendCmd((ushort)MainProtoType.Record, (ushort)RecordProtoSub.RecordReturnVisitUpReq, req);
        }

        public void ClosePanel()
        {
            // The popup is hidden only in the tip's callback, while RefreshView runs at once and
            // reloads both details and records.
            CommonTools.OneBtnTip("修改成功", () =>
             {
                 GameObjectTool.SetActiveSelf(mEditVisitStatue, false);
             });
            RefreshView();
        }

        void SendReturnVisitListReq()
        {
            Logger.Log("SendReturnVisitListReq============mParam.Peopleid:" + mParam.Peopleid);
            // People is rebuilt from the current user ID plus the account's Peopletype and
            // Peopleid.
            var req = new ReturnVisitListReq
            {
                People = new IxriTro.Account.EmptyReturn()
                {
                    Userid = UserManager.Instance.UserID,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid,
                },
                Mvisitlist = new List()
                {
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Starttime = (int)Tool.GetSecondByDateTime(mStartRechargeTime.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndRechargeTime.DateTime.Date.AddDays(1).AddMilliseconds(-1)),
                }
            };
            NetWorkManager.Instance.SendCmd(0x2937, 0x5047, req);
        }

        /// <summary>
        /// Fetches the account details as a one-row list (page size 1) filtered by account, and
        /// always asks for page 1, independent of the list page counter, so a page turn does not
        /// affect it.
        /// </summary>
        void SendUserListReq()
        {
            var paccount = new Returnaccount()
            {
                Account = mParam.Account,
            };
            var req = new ReturnVisitSys()
            {
                People = new IxriTro.Account.EmptyReturn()
                {
                    Userid = UserManager.Instance.UserID,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid,
                },
                Plistreq = new List()
                {
                    Curpage = 1,
                    Pagecon = 1
                },
                Paccount = paccount
            };
            NetWorkManager.Instance.SendCmd(0x292D, 0x503D, req);
        }

        public override void OnShow()
        {
            base.OnShow();

            MenuCurPosition menuCurPosition = new MenuCurPosition("用户管理 > <color=blue>回访管理</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", menuCurPosition);

            mParam = m_params as IxriTro.Account.UserItemSuc;
            mIsNeedRefPageView = true;

            // Both pickers are set to the current time on every show, discarding any range chosen
            // earlier.
            mStartRechargeTime.DateTime = DateTime.Now;
            mEndRechargeTime.DateTime = DateTime.Now;

            // Every showing starts from page 1.
            curPageNum = 1;

            if (mSelectDic == null)
            {
                mSelectDic = new Dictionary<int, bool>();
            }
            // Each of the two responses fills a separate side of the panel, so neither depends on
            // the other.
            SendReturnVisitListReq();
            SendUserListReq();
        }

        private PlayerGo AddPlayerGos()
        {
            // Rows here get no alternating background colour.
            GameObject go = GameObjectTool.AddChild(ListRoot, ContentCeil);

            var playerGo = new PlayerGo()
            {
                go = go,

                returnvisitTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "time"),
                returnvisitState = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "status"),
                returnvisitMsg = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "note"),
            };

            PlayerGoList.Add(playerGo);
            return playerGo;
        }

        private void SetPlayerGo(PlayerGo pg, Returnaccess rsp)
        {
            // Accessstate indexes this array directly; a value outside 0 to 3 throws
            // IndexOutOfRangeException.
            var state = new string[] { "未回访", "已回访", "联系不上", "已康复" };
            pg.returnvisitTime.text = Tool.GetDateStr(rsp.Accesscreatetime);
            pg.returnvisitState.text = state[rsp.Accessstate];
            pg.returnvisitMsg.text = rsp.Remark;
            pg.go.SetActive(true);
        }
        public void RefreshView()
        {
            // Both requests are resent, and the pager is rebuilt on the next list response.
            mIsNeedRefPageView = true;
            SendUserListReq();
            SendReturnVisitListReq();
        }
        public void ReciveDoctorList(DoctorListSuc rsp)
        {
            var tempList = rsp.MList.ToList();
            DoctorData = new Dictionary<string, DoctorList>();
            // The option list starts with an all entry followed by one entry per doctor name.
            var doctorlist = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("全部")
            };
            for (var i = 0; i < tempList.Count; i++)
            {
                doctorlist.Add(new TMP_Dropdown.OptionData(tempList[i].Szname));
                // Doctors with the same name share a key, so the last one in the response wins.
                DoctorData[tempList[i].Szname] = tempList[i];
            }
        }
        public void RefreshList_new(ReturnVisitListSuc p)
        {
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }
            ShowData = p.Paccessstate.ToList();
            //检测数量
            var length = ShowData.Count;
            // Walks PAGE_CONTENT slots: 5 records with 8 pooled rows fill rows 0 to 4 and hide
            // rows 5 to 7; rows grow lazily as in ReturnVisitInfoView, and no empty-result icon is
            // shown.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < length)
                {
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

        public void RefreshList(ReturnVisitSysSuc p)
        {
            // An empty result leaves the previously shown details untouched.
            if (p.Myreturnitem.Count == 0)
            {
                return;
            }
            // Only the first item is used, matching the one-row page size of SendUserListReq.
            ShowSingleData(p.Myreturnitem[0]);

            mSelectDic.Clear();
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

        public void OnFindBtClick()
        {
            // A search restarts at page 1 and rebuilds the pager; the account details are not
            // requested again.
            SourceManager.Instance.PlayButtonAudio();
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendReturnVisitListReq();
        }
        /// <summary>
        /// 回访点击
        /// </summary>
        /// <param name="idx"></param>
        public void OnReturnVisitClick(int idx)
        {
            // Only plays the button sound and logs the index.
            SourceManager.Instance.PlayButtonAudio();

            Logger.Log("点击回访信息--------------------》" + idx.ToString());
        }
        /// <summary>
        /// 点击详情
        /// </summary>
        /// <param name="idx"></param>
        public void OnInfoClick(int idx)
        {
            // Only plays the button sound and logs the index.
            SourceManager.Instance.PlayButtonAudio();

            Logger.Log("点击详情--------------------》" + idx.ToString());
        }
        private void RefreshPageSetView(int count)
        {
            //UnityEngine.Mathf.CeilToInt:向上取整
            var maxPage = Mathf.CeilToInt(count / (PAGE_CONTENT * 1.0f));

            // curPageNum is passed so that the rebuilt pager marks the page being shown.
            mPageSetView.SetParams(new PageSetParame().Init(maxPage, OnPageClick, curPageNum, 250, 85, 500));
            mPageSetView.ShowPanel(Transf);

            mIsNeedRefPageView = false;
        }

        public void OnPageClick(int page)
        {
            // A page click requests only the record list for the new page; the refresh flag stays
            // false, so the pager is kept.
            curPageNum = page;
            SendReturnVisitListReq();
        }
    }
}
