 /*
  * Shows one page of audit log entries, filtered by a start and an end date, with eight rows per
  * page and a pager. OnShow, the find button and pager clicks all set curPageNum and call
  * SendLogListReq; CheckLoggerLogic delivers list results to RefreshList. Row objects are cloned
  * from a template as needed and kept in PlayerGoList, so later pages reuse them and hide the rows
  * they don't need. A row's check button opens the detail panel by dispatching the log ID as a
  * string, which LoggerDetailLogic parses back into an int.
  */
 using IxriTro;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class CheckLoggerView : BasePanelAdapter
    {
        private Button mFindBtn;
        /// <summary>
        /// Rows per page. It is used both as the page size in the request and as the number of row
        /// slots RefreshList walks.
        /// </summary>
        private const int PAGE_CONTENT = 8;
        private PageSetView mPageSetView;
        /// <summary>
        /// SendLogListReq sets this on every request, and RefreshPageSetView clears it. So each
        /// following RefreshList rebuilds the pager from the returned total.
        /// </summary>
        private bool mIsNeedRefPageView;

        private SpringGUI.DatePicker mStartTime;
        private SpringGUI.DatePicker mEndTime;

        private GameObject ContentCeil;
        private GameObject ListRoot;

        /// <summary>
        /// Row widgets in creation order; index i holds the row for the i-th item of the current
        /// page.
        /// </summary>
        private List<PlayerGo> PlayerGoList;

        /// <summary>
        /// Cached references to one cloned row's labels and check button. It is a struct, but
        /// copies point at the same Unity objects, so setting text through a copy changes the
        /// visible row.
        /// </summary>
        private struct PlayerGo
        {
            public GameObject go;
            public TextMeshProUGUI id;
            public TextMeshProUGUI systemMode;
            public TextMeshProUGUI operationType;
            public TextMeshProUGUI time;
            public TextMeshProUGUI operatorId;
            public TextMeshProUGUI ip;
            public TextMeshProUGUI statu;
            public Button checkBt;
        }

        public static string PanelName
        {
            get
            {
                return "PANEL_CHECKLOGGER_VIEW";
            }
        }

        public CheckLoggerView()
        {
            panelType = EPanelType.WindowPanel;
            panelLevel = EPanelLevel.panel_UIRoot_JinShenPingGu;
            SetPanelPrefabPath("UI/PersonalCenter/CheckLogger/CheckLoggerPanel_new");
        }

        private int curPageNum = 1;
        /// <summary>
        /// Items of the last received page; OnCheckClick indexes into this list by row position.
        /// </summary>
        private List<IxriTro.Record.LogListItem> ShowData { get; set; }

        public override void Init()
        {
            base.Init();
            mFindBtn = GameObjectTool.GetChildUIScript<Button>(Root, "FindBt");
            ContentCeil = GameObjectTool.FindChildObj(Root, "item");
            ListRoot = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content");
            mStartTime = GameObjectTool.GetChildUIScript<SpringGUI.DatePicker>(Root, "DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<SpringGUI.DatePicker>(Root, "DatePickerEnd");
            mPageSetView = new PageSetView();
            PlayerGoList = new List<PlayerGo>();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mFindBtn.onClick.AddListener(OnFindBtClick);
        }

        public override void OnShow()
        {
            base.OnShow();

            var data = new MenuCurPosition("个人中心><color=blue>审计日志</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, data);

            // Opening always starts at page 1 and uses the dates currently in the pickers.
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendLogListReq();
        }

        public override void OnResume()
        {
            base.OnResume();
            var data = new MenuCurPosition("个人中心><color=blue>审计日志</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, data);
        }

        public void OnFindBtClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendLogListReq();
        }

        private void SendLogListReq()
        {
            mIsNeedRefPageView = true;

            // Both picker dates are converted to seconds. The end bound is the end date's midnight
            // plus one day minus one millisecond, so entries from the whole end day are included.
            IxriTro.Record.CheckListReq req = new IxriTro.Record.CheckListReq()
            {
                People = new IxriTro.Account.EmptyReturn()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID
                },
                Mchecklistreq = new IxriTro.Record.List()
                {
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Starttime = (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1))
                }
            };
            NetWorkManager.Instance.SendCmd(10511, 20511, req);
        }

        private void HideDatePicker()
        {
            GameObjectTool.FindChildObj(mStartTime.gameObject, "Calendar").SetActive(false);
            GameObjectTool.FindChildObj(mEndTime.gameObject, "Calendar").SetActive(false);
        }

        public void RefreshList(IxriTro.Record.LogListSuc p)
        {
            // The pager is rebuilt from Totalnum before the rows are filled.
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }

            ShowData = p.Mycheckitem.ToList<IxriTro.Record.LogListItem>();
            var showDataCount = ShowData.Count;
            // All eight slots are walked: a filled slot reuses or creates a row, and an empty slot
            // hides any existing row. Example: a first page of 8 items creates 8 rows; a next page
            // of 3 fills rows 0 to 2 and hides rows 3 to 7.
            for(int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < showDataCount)
                {
                    // Rows are created in slot order, so when slot i has no row, the list holds
                    // exactly i rows and the new one lands at index i.
                    if (PlayerGoList.Count < (i + 1))
                    {
                        SetPlayerGo(AddPlayerGos(), ShowData[i]);
                    }
                    else
                    {
                        SetPlayerGo(PlayerGoList[i], ShowData[i]);
                    }
                } else
                {
                    if (PlayerGoList.Count > i)
                    {
                        PlayerGoList[i].go.SetActive(false);
                    }
                }
            }
        }

        private PlayerGo AddPlayerGos()
        {
            GameObject go = GameObjectTool.AddChild(ListRoot, ContentCeil);
            PlayerGo p = new PlayerGo()
            {
                go = go,
                id = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "id"),
                systemMode = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "systemMode"),
                operationType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "operationType"),
                time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "time"),
                operatorId = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "operatorId"),
                ip = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "ip"),
                statu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "statu"),
                checkBt = GameObjectTool.GetChildUIScript<Button>(go, "checkBt")
            };

            // The index captured by the click closure is ListRoot's child count minus one after
            // the clone is added. This equals the row's position in PlayerGoList and ShowData when
            // ListRoot holds only cloned rows.
            int k = ListRoot.transform.childCount - 1;
            p.checkBt.onClick.AddListener(() =>
            {
                OnCheckClick(k);
            });
            PlayerGoList.Add(p);
            return p;
        }

        public void OnCheckClick(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();
            string id = ShowData[idx].Logid.ToString();
            if (ShowData[idx] == null)
            {
                Logger.LogError(string.Format("点击查看的用户不存在，是否存在idx错误的情况 idx:{0}",idx));
                return;
            }

            // The log ID travels as a string; LoggerDetailLogic turns it back into an int with
            // int.Parse.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOGGERDETAIL_OPEN, id);
        }

        private string GetOperationType(int index)
        {
            string str = "";
            // Codes outside 1 to 4 give an empty label.
            switch (index)
            {
                case 1:
                    str = "增加";
                    break;
                case 2:
                    str = "删除";
                    break;
                case 3:
                    str = "修改";
                    break;
                case 4:
                    str = "查询";
                    break;
            }

            return str;
        }


        private string GetSystemModel(int index)
        {
            string str = "";
            // Codes outside 1 to 10 give an empty label. LoggerDetailView holds the same table.
            switch (index)
            {
                case 1:
                    str = "登录";
                    break;
                case 2:
                    str = "退出";
                    break;
                case 3:
                    str = "用户管理";
                    break;
                case 4:
                    str = "用户详情";
                    break;
                case 5:
                    str = "检查记录";
                    break;
                case 6:
                    str = "病例记录";
                    break;
                case 7:
                    str = "治疗方案";
                    break;
                case 8:
                    str = "检查模板";
                    break;
                case 9:
                    str = "检查";
                    break;
                case 10:
                    str = "个人中心";
                    break;
            }
            return str;
        }

        private void SetPlayerGo(PlayerGo pg, IxriTro.Record.LogListItem p)
        {
            pg.id.text = p.Logid.ToString();
            pg.systemMode.text = GetSystemModel(p.Sysmode);
            pg.operationType.text = GetOperationType(p.Operationtype); 
            pg.operatorId.text = p.Userid.ToString();
            pg.time.text = Tool.GetDateStr(p.Createtime, "yyyy年MM月dd日 HH:mm:ss");
            pg.ip.text = p.Ipaddr;
            // State 1 shows 正常; any other value shows 失败.
            pg.statu.text = (p.State == 1) ? "正常" : "失败";
            // Reactivates a row that a shorter earlier page may have hidden.
            pg.go.SetActive(true);
        }

        private void RefreshPageSetView(int count)
        {
            // Example: 17 entries give 17 / 8.0 = 2.125, rounded up to 3 pages; 0 entries give 0
            // pages.
            int pageCount = Mathf.CeilToInt(count / (PAGE_CONTENT * 1f));
            mPageSetView.SetParams(new PageSetParame()
                .Init(pageCount, OnPageClick, curPageNum, 0, 85, 786));
            mPageSetView.ShowPanel(Transf, false);

            mIsNeedRefPageView = false;
        }
        public void OnPageClick(int page)
        {
            // A page click keeps the current date filters. SendLogListReq sets mIsNeedRefPageView
            // again, so the pager is rebuilt with the new current page.
            curPageNum = page;
            SendLogListReq();
        }
    }
}
