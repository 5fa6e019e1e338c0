/*
 * Shows a selected person's recharge records one page at a time and lets the user jump to that
 * person's training, check or case records. OnShow reads the person from m_params and sends a
 * paged list request for curPageNum. RefreshList takes the reply, fills pooled row objects and
 * rebuilds the pager when mIsNeedRefPageView is set. A pager click only changes curPageNum and
 * sends the request again, so the pager is kept and only the rows reload. Each jump button hides
 * this panel and dispatches a panel event carrying the same person.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using IxriTro.Record;
using TMPro;
using IxriTro.Account;


namespace JalsaTia.Scripts
{
    public class RechargeRecordView : BasePanelAdapter
    {
        public static string PanelName { get { return "PANEL_RECHARGE_RECORD_VIEW"; } }

        const int PAGE_CONTENT = 10; //每页多少条

        UserItemSuc mParam;



        GameObject mNoFindIcon;

        Button TrainRecordButton;
        Button CheckRecordButton;
        Button CasesButton;

        PageSetView mPageSetView;

        GameObject mCellRoot;
        GameObject mCell;

        bool mIsNeedRefPageView;

        int curPageNum = 1; //当前页码值

        /// <summary>
        /// Sets the panel type, level and prefab path before the base class loads the prefab.
        /// </summary>
        public RechargeRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/RechargeRecord/RechargeRecordPanel");
        }

        /// <summary>
        /// Records of the page now shown, replaced on every reply.
        /// </summary>
        List<RghRecordList> ShowData { get; set; }

        /// <summary>
        /// Looks up the child objects and creates the row pool. InitEvent attaches listeners to
        /// these buttons, so this has to run first.
        /// </summary>
        public override void Init()
        {
            base.Init();

            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");

            TrainRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/train_Bt");
            CheckRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/check_Bt");
            CasesButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/cases_Bt");


            mCellRoot = GameObjectTool.FindChildObj(Root, "Body/Scroll View/Viewport/Content");
            // Template row that each new row is cloned from.
            mCell = GameObjectTool.FindChildObj(Root, "Item");

            mPageSetView = new PageSetView();

            RecordGoList = new List<RecordGo>();
        }



        public override void InitEvent()
        {
            base.InitEvent();
            TrainRecordButton.onClick.AddListener(OnTrainRecordClick);
            CheckRecordButton.onClick.AddListener(OnCheckRecordClick);
            CasesButton.onClick.AddListener(OnCasesClick);
        }

        public override void OnShow()
        {
            base.OnShow();
            UserItemSuc prevParam = mParam;
            mParam = m_params as UserItemSuc;
            // A fresh open always rebuilds the pager. curPageNum is kept when the same user is
            // reopened, so that asks for the page last viewed; a different user starts at page 1.
            if (prevParam == null || prevParam.Userid != mParam.Userid || prevParam.Peopletype != mParam.Peopletype || prevParam.Peopleid != mParam.Peopleid)
            {
                curPageNum = 1;
            }
            mIsNeedRefPageView = true;
            SendCheckListReq();
        }

        /// <summary>
        /// Builds a request for the current person and for page curPageNum with PAGE_CONTENT rows
        /// per page. The reply is not returned here; it comes back through RefreshList.
        /// </summary>
        void SendCheckListReq()
        {
            CheckListReq req = new CheckListReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid,
                },
                Mchecklistreq = new List()
                {
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT
                }
            };
            // Sends the request command together with the command id expected for the success
            // reply.
            NetWorkManager.Instance.SendCmd((ushort)bd_ProtocolRecordType.bc_RghRecordReq, (ushort)bd_ProtocolRecordType.bcs_RghRecordSuc, req);
        }



        /// <summary>
        /// Cached references into one row so its text can be set without looking up children again.
        /// It is a struct, but its fields are references, so setting text on a copy still changes
        /// the shown row.
        /// </summary>
        struct RecordGo
        {
            public GameObject go;
            public Image bg;
            public TextMeshProUGUI NumTx;
            public TextMeshProUGUI NameTx;
            public TextMeshProUGUI CountTx;
            public TextMeshProUGUI TimeTx;
        }

        List<RecordGo> RecordGoList;

        /// <summary>
        /// Clones the template under the content root, caches its text fields and adds it to the
        /// pool.
        /// </summary>
        RecordGo AddRecordGos()
        {
            GameObject cell = GameObjectTool.AddChild(mCellRoot, mCell);
            var newRecordGo = new RecordGo()
            {
                go = cell,
                bg = cell.GetComponent<Image>(),
                NumTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(cell, "Number"),
                NameTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(cell, "Name"),
                CountTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(cell, "Count"),
                TimeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(cell, "Time"),
            };
            // The new row's index under the content root sets its colour, so rows alternate: the
            // first row (index 0) is white and the second (index 1) gets the tinted colour.
            int cindex = mCellRoot.transform.childCount - 1;
            newRecordGo.bg.color = cindex % 2 == 0 ? Color.white : new Color(243f / 255f, 244f / 255f, 1f);
            RecordGoList.Add(newRecordGo);
            return newRecordGo;
        }

        /// <summary>
        /// Null text fields show as empty. The creation time is cast to long and shown as a date
        /// only.
        /// </summary>
        void SetRecordGo(RecordGo pg, RghRecordList cs)
        {
            pg.NumTx.SetText(cs.Ordercode ?? "");
            pg.NameTx.SetText(cs.Ctype ?? "");
            pg.CountTx.SetText(cs.Count ?? "");
            pg.TimeTx.SetText(Tool.GetDateStr((long)cs.Createtime, "yyyy-MM-dd"));
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Same as a fresh open but keeps the person and page, and forces the pager to be rebuilt.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendCheckListReq();
        }

        /// <summary>
        /// Shows at most PAGE_CONTENT records. Rows are reused by index and created only when the
        /// pool is too short. Pooled rows past the data are hidden. Example: a page of 10 followed
        /// by a page of 3 fills rows 0 to 2 and hides rows 3 to 9.
        /// </summary>
        public void RefreshList(RghRecordSuc p)
        {
            if (mIsNeedRefPageView)
            {
                RefreshPageSetView(p.Totalnum);
            }
            ShowData = p.MRghRecordList.ToList();
            int s = ShowData.Count;
            for (int i = 0; i < PAGE_CONTENT; ++i)
            {
                if (i < s)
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
            // The "NoFind" object is shown only when the reply holds no records.
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }

        /// <summary>
        /// 训练记录
        /// </summary>
        void OnTrainRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            // Doc and Stu go to the RS training view. General practitioner, expert and teacher go
            // to the TG view. For any other type nothing is dispatched, but the panel is already
            // hidden.
            if (mParam.Peopletype == (uint)PeopleType.Doc || mParam.Peopletype == (uint)PeopleType.Stu)
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_RS_VIEW_OPEN, mParam);
            }
            else if (mParam.Peopletype == (uint)PeopleType.GENERAL_PRACTITIONER)//全科
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_TG_VIEW_OPEN, mParam);
            }
            else if (mParam.Peopletype == (uint)PeopleType.EXPERT)
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_TG_VIEW_OPEN, mParam);
            }
            else if (mParam.Peopletype == (uint)PeopleType.Teacher)
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_TG_VIEW_OPEN, mParam);
            }
        }

        /// <summary>
        /// 检查记录
        /// </summary>
        void OnCheckRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_RECORD_VIEW_OPEN, mParam);
        }

        void OnCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            Logger.Log("点击病例记录=====================>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CASES_RECORD_VIEW_OPEN, mParam);
        }

        /// <summary>
        /// Builds the pager with the page count, the click callback and the current page as the
        /// selected page, then clears the flag so later page clicks don't rebuild it.
        /// </summary>
        void RefreshPageSetView(int count)
        {
            // Pages of PAGE_CONTENT rows, rounded up. Example: 23 records gives CeilToInt(2.3) = 3
            // pages, and 0 records gives 0 pages.
            int m = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            mPageSetView.SetParams(
                new PageSetParame().Init(m, OnPageClick, curPageNum, 0, 85, 786)
            );
            mPageSetView.ShowPanel(Transf);
            mIsNeedRefPageView = false;
        }
        /// <summary>
        /// Called by the pager. It only stores the page and asks for it again.
        /// </summary>
        public void OnPageClick(int page)
        {
            curPageNum = page;
            SendCheckListReq();
        }
        #region CommonFunc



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
