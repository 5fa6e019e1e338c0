/*
 * Shows a paged, filterable list of one person's return-visit records. OnShow reads the person
 * from the panel parameters, resets the state filter and sends a list request. The request is
 * built from the current page, the page size, the two date pickers and the filter. The response
 * arrives through RefreshList, which fills a reusable pool of row objects and, when flagged,
 * rebuilds the pager. The find button and pager clicks send new requests, and mIsNeedRefPageView
 * decides whether the next response rebuilds the pager.
 */
using TMPro;
using IxriTro.Record;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using SpringGUI;

namespace JalsaTia.Scripts
{
    public class ReturnVisitInfoView : BasePanelAdapter
    {
        /// <summary>
        /// Cached references for one pooled row, so a refresh only assigns text and never searches
        /// the row's children again.
        /// </summary>
        struct RecordGo
        {
            public GameObject go;
            public Image bg;
            public TextMeshProUGUI returnvisitTime;               //回访时间
            public TextMeshProUGUI returnvisitState;              //回访状态
            public TextMeshProUGUI returnvisitMsg;                //备注
        }
        /// <summary>
        /// Page size, used both as the request's Pagecon and as the number of row slots RefreshList
        /// walks.
        /// </summary>
        private const int PAGE_CONTENT = 10;
        private IxriTro.Account.EmptyReturn mParam;
        public static string PanelName { get { return "PANEL_RETURNVISIT_INFO_VIEW"; } }
        private GameObject mNoFindIcon;

        private int curPageNum = 1;
        private PageSetView mPageSetView;
        private GameObject mCellRoot;
        private GameObject mCell;

        private DatePicker mStartTime;
        private DatePicker mEndTime;
        private TMP_Dropdown stateDp;


        /// <summary>
        /// Set by OnShow, RefreshView and the find button, and cleared once the pager is rebuilt;
        /// page clicks leave it false, so turning a page keeps the existing pager.
        /// </summary>
        private bool mIsNeedRefPageView = false;
        private Button FindBt;

        private List<RecordGo> RecordGoList;
        public ReturnVisitInfoView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/ReturnVisit/ReturnVisitInfoPanel");
        }

        private List<Returnaccess> ShowData { get; set; }

        public override void Init()
        {
            base.Init();
            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");

            mCellRoot = GameObjectTool.FindChildObj(Root, "Title/Scroll View/Viewport/Content");
            mCell = GameObjectTool.FindChildObj(Root, "Title/item");

            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/ReturnvisitTime/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/ReturnvisitTime/DatePickerEnd");
            stateDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Title/StateDp");
            // Option order defines the filter value: index 0 means no filter, and indexes 1 to 4
            // are sent as Accessstate.
            stateDp.options = new List<TMP_Dropdown.OptionData> { new TMP_Dropdown.OptionData("全部"), new TMP_Dropdown.OptionData("未回访"), new TMP_Dropdown.OptionData("已回访"), new TMP_Dropdown.OptionData("联系不上"), new TMP_Dropdown.OptionData("已康复") };

            FindBt = GameObjectTool.GetChildUIScript<Button>(Root, "Title/FindBt");

            mPageSetView = new PageSetView();
            RecordGoList = new List<RecordGo>();


        }

        public override void InitEvent()
        {
            base.InitEvent();
            FindBt.onClick.AddListener(OnFindBtClick);
        }

        public override void OnShow()
        {
            base.OnShow();
            mParam = m_params as IxriTro.Account.EmptyReturn;
            // Only the state filter is reset here; curPageNum and both date pickers keep what they
            // held from the last showing.
            stateDp.value = 0;
            mIsNeedRefPageView = true;
            SendReturnVisitListReq();
        }
        void SendReturnVisitListReq()  //请求回访信息
        {
            // People is the person passed in through the panel parameters, unchanged.
            var req = new ReturnVisitListReq
            {
                People = mParam,
                Mvisitlist = new List()
                {
                    Curpage = curPageNum,
                    Pagecon = PAGE_CONTENT,
                    Starttime = (int)Tool.GetSecondByDateTime(mStartTime.DateTime),
                    Endtime = (int)Tool.GetSecondByDateTime(mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1)),
                }
            };
            // With the all entry selected (0), Paccessstate stays unset and the request carries no
            // state filter.
            if (stateDp.value != 0)
            {
                req.Paccessstate = new Returnaccess()
                {
                    Accessstate = stateDp.value,
                };
            }

            NetWorkManager.Instance.SendCmd(0x2937, 0x5047, req); //提交回访信息
        }


        private RecordGo AddRecordGos()
        {
            GameObject go = GameObjectTool.AddChild(mCellRoot, mCell);
            var RecordGo = new RecordGo()
            {
                go = go,
                bg = go.GetComponent<Image>(),

                returnvisitTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "returnvisitTime"),
                returnvisitState = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "returnvisitState"),
                returnvisitMsg = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "returnvisitMsg"),
            };
            // childCount is read after AddChild, so idx is the new row's position, provided the
            // content holds only rows; even positions get white and odd ones the light tint,
            // striping the list.
            int idx = mCellRoot.transform.childCount - 1;
            RecordGo.bg.color = idx % 2 == 0 ? Color.white : new Color(0.9529412f, 0.95686275f, 1.0f);
            RecordGoList.Add(RecordGo);
            return RecordGo;
        }

        private void SetRecordGo(RecordGo pg, Returnaccess rsp)
        {
            // Accessstate indexes this array directly, so values 0 and 1 both show the same label,
            // and a value outside 0 to 4 throws IndexOutOfRangeException.
            var state = new string[] { "未回访", "未回访", "已回访", "联系不上", "已康复" };

            pg.returnvisitTime.text = Tool.GetDateStr(rsp.Accesscreatetime);
            pg.returnvisitState.text = state[rsp.Accessstate];
            pg.returnvisitMsg.text = rsp.Remark;
            pg.go.SetActive(true);
        }
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendReturnVisitListReq();
        }
        /// <summary>
        /// 刷新显示
        /// </summary>
        /// <param name="p"></param>
        public void RefreshList(ReturnVisitListSuc p)
        {
            if (mIsNeedRefPageView)
            {
                // The pager is rebuilt from the total record count only on the first response
                // after a show, refresh or search.
                RefreshPageSetView(p.Totalnum);
            }
            ShowData = p.Paccessstate.ToList();
            //检测数量
            var length = ShowData.Count;
            // Walks exactly PAGE_CONTENT slots: with 3 records and 10 pooled rows, rows 0 to 2 are
            // filled and rows 3 to 9 are hidden; response entries beyond PAGE_CONTENT are not
            // shown.
            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < length)
                {
                    // Rows are created lazily; because slots are visited in order, the pool grows
                    // by one at slot i exactly when it holds i rows.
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
            // The not-found icon shows only when the response holds no records.
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }




        private void RefreshPageSetView(int count)
        {
            //UnityEngine.Mathf.CeilToInt:向上取整
            var maxPage = Mathf.CeilToInt(count / (PAGE_CONTENT * 1.0f));

            // curPageNum is passed so that the rebuilt pager marks the page currently shown.
            mPageSetView.SetParams(new PageSetParame().Init(maxPage, OnPageClick, curPageNum, 0, 85, 786));
            mPageSetView.ShowPanel(Transf);

            mIsNeedRefPageView = false;
        }

        public void OnPageClick(int page)
        {
            // A page turn keeps the filter and dates and does not set the refresh flag, so the
            // pager is not rebuilt.
            curPageNum = page;
            SendReturnVisitListReq();
        }

        public void OnFindBtClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            mIsNeedRefPageView = true;
            // A new search restarts at page 1 and rebuilds the pager for the new total.
            curPageNum = 1;
            SendReturnVisitListReq();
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
