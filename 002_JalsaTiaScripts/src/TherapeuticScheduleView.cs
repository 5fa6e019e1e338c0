/*
 * Shows a person's training schedule as a list of rows with lock and open-mode toggles, and sends
 * the server requests to list, delete, lock and change mode. OnShow takes the user parameters from
 * m_params and requests the list. The logic class passes the response to RefreshView or
 * RefreshView_famliy, which cache it, refill the pooled rows and set the toggles. Family people
 * and all others use different record types, so most handlers branch on Peopletype and read either
 * mSvrData or mSvrData_famliy. Lock and mode changes ask for confirmation, then request the list
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IxriTro.Account;
using IxriTro.Record;


namespace JalsaTia.Scripts
{
    public class TherapeuticScheduleView : BasePanelAdapter
    {
        /// <summary>
        /// Name that the logic class passes to UIPanelManager.ShowPanel to open this panel.
        /// </summary>
        public static string PanelName
        {
            get { return "UI_PANEL_PROJECT_LIST_VIEW"; }
        }
        public TherapeuticScheduleView()
        {
            panelType = EPanelType.Stack;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/TherapeuticSchedule/Common/TherapeuticSchedulePanel_new");
        }

        /// <summary>
        /// Handles to one pooled list row and its text fields and buttons, filled in by
        /// AddTrainItem.
        /// </summary>
        private class TrainItem
        {
            public GameObject go;
            public TextMeshProUGUI nameTx;
            public TextMeshProUGUI timeTx;
            public TextMeshProUGUI eyeTx;
            public Button changeBtn;
            public Button deleteBtn;

        }
        private UserItemSuc mParam;

        public Button mAddProjectButton;
        public Button mTrainRecord;
        private GameObject mItem;
        private GameObject Content;
        /// <summary>
        /// Pooled rows; row i always shows MList[i] of the current data, and rows past the current
        /// count are hidden rather than destroyed.
        /// </summary>
        private List<TrainItem> mTrainItemList;
        /// <summary>
        /// Last list responses: mSvrData for non-family people and mSvrData_famliy for family; the
        /// click handlers index whichever one matches Peopletype.
        /// </summary>
        private RsTrainInfoSuc mSvrData;
        private HomeTrainInfoSuc mSvrData_famliy;

        private Toggle mLock;
        private Toggle mUnLock;

        private GameObject mTrainManager;
        private Toggle mAllProject;
        private Toggle mHalfProject;
        private Button mSureBtn;

        /// <summary>
        /// Set once RefreshLock has attached the toggle listeners, so repeated refreshes do not add
        /// them again; OnHide clears it.
        /// </summary>
        private bool mIsInit=false;
        /// <summary>
        /// InitEvent and the refresh methods use these fields without null checks, so each child
        /// path must exist under Root in the prefab.
        /// </summary>
        public override void Init()
        {
            base.Init();

            mLock = GameObjectTool.GetChildUIScript<Toggle>(Root, "IsLock/yes");
            mUnLock = GameObjectTool.GetChildUIScript<Toggle>(Root, "IsLock/no");

            mAddProjectButton = GameObjectTool.GetChildUIScript<Button>(Root, "AddProject");
            mTrainRecord = GameObjectTool.GetChildUIScript<Button>(Root, "TrainRecord");
            mItem = GameObjectTool.FindChildObj(Root, "item");
            Content = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content");
            mTrainItemList = new List<TrainItem>();

            mTrainManager= GameObjectTool.FindChildObj(Root, "TrainManager");
            mAllProject = GameObjectTool.GetChildUIScript<Toggle>(Root, "TrainManager/all");
            mHalfProject = GameObjectTool.GetChildUIScript<Toggle>(Root, "TrainManager/half");
            mSureBtn = GameObjectTool.GetChildUIScript<Button>(Root, "Confirm");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            this.mAddProjectButton.onClick.AddListener(this.OnAddProjectClick);
            // The Confirm button sends the lock state directly, without the prompt that the lock
            // toggles show.
            this.mSureBtn.onClick.AddListener(this.OnSuoClick);
            this.mTrainRecord.onClick.AddListener(this.OnTrainRecordClick);
        }

        /// <summary>
        /// Runs when the unlock toggle changes, and only a switch to on opens the prompt. Confirm
        /// sends the lock request. Cancel restores lock on and unlock off through
        /// SetIsOnWithoutNotify, so the revert does not fire these handlers again.
        /// </summary>
        private void OnSureTip_UnSuo(bool arg0)
        {
            if (!arg0) return;
            CommonTools.TwoBtnTip("确定方案为不锁定吗？", () => { OnSuoClick(); }, () => { mLock.SetIsOnWithoutNotify(true); mUnLock.SetIsOnWithoutNotify(false);});
        }
        /// <summary>
        /// Mirror of the unlock prompt for the lock toggle; cancelling puts the toggles back to
        /// unlocked.
        /// </summary>
        private void OnSureTip_Suo(bool arg0)
        {
            if (!arg0) return;
            CommonTools.TwoBtnTip("确定方案为锁定吗？", () => { OnSuoClick(); }, () => { mLock.SetIsOnWithoutNotify(false); mUnLock.SetIsOnWithoutNotify(true); });
        }

        /// <summary>
        /// Asks before switching to half-open mode; confirm sends the new mode, and cancel restores
        /// all-open without raising another change event.
        /// </summary>
        private void OnChangeState_Half(bool arg0)
        {
            if (!arg0) return;
            CommonTools.TwoBtnTip("确定训练管理为半开放吗？\n<color=red><size=30>备注：切换后系统将在用户每次登录进行训练时，每个项目随机或指定3款训练内容</size></color>", () => { OnChangeProjectState(); }, () => { mAllProject.SetIsOnWithoutNotify(true); mHalfProject.SetIsOnWithoutNotify(false);});
        }
        /// <summary>
        /// Same pattern for all-open; cancel restores half-open.
        /// </summary>
        private void OnChangeState_All(bool arg0)
        {
            if (!arg0) return;
            CommonTools.TwoBtnTip("确定训练管理为全开放吗？\n<color=red><size=30>备注：系统将开放每个项目下属所有训练内容，由用户根据喜好自由选择</size></color>", () => { OnChangeProjectState(); }, () => { mAllProject.SetIsOnWithoutNotify(false); mHalfProject.SetIsOnWithoutNotify(true); });
        }

        /// <summary>
        /// Builds the list request from mParam, so OnShow must set mParam first. The request id is
        /// the same for every person, but Learn and Patient people pair it with a different
        /// response id than the rest.
        /// </summary>
        public void SendTrainListReq()
        {
            CheckListReq req = new CheckListReq
            {
                People = new EmptyReturn() { Userid = mParam.Userid, Peopletype = mParam.Peopletype, Peopleid = mParam.Peopleid },     
            };

            if (req.People.Peopletype == (int)E_PeopleType.Learn || req.People.Peopletype == (int)E_PeopleType.Patient)
            {
                NetWorkManager.Instance.SendCmd(10291,
               20292,
               req);
            }
            else
            {
                NetWorkManager.Instance.SendCmd(10291,
                   20291,
                   req);
            }

        
        }

        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition rMenuCurPosition = new MenuCurPosition("用户管理 > <color=blue>训练方案管理</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, rMenuCurPosition);


            // m_params holds the UserItemSuc given to ShowPanel; it is read before
            // SendTrainListReq, which builds its request from it.
            mParam = m_params as UserItemSuc;
            SendTrainListReq();
            // Mode controls are shown only for Learn people, the only type OnChangeProjectState
            // sends a mode change for.
            mTrainManager.SetActive(mParam.Peopletype==(int)E_PeopleType.Learn);
        }

        /// <summary>
        /// With no non-family data cached, the lock toggles are taken from the family response
        /// instead.
        /// </summary>
        public void ChangeLockState()
        { 
            if(mSvrData==null)
            {
                RefreshLock(true);
                return;
            }

            RefreshLock();
        }

        /// <summary>
        /// Instantiates a row from the mItem template under Content. idx is the row's position in
        /// mTrainItemList and is captured per row, so row 2's buttons act on MList[2] of whichever
        /// data is current when clicked.
        /// </summary>
        private TrainItem AddTrainItem()
        {
            GameObject go = GameObjectTool.AddChild(Content, mItem);
            TrainItem t = new TrainItem
            {
                go = go,
                nameTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "ProjectName"),
                timeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "Time"),
                eyeTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "Eye"),
                changeBtn = GameObjectTool.GetChildUIScript<Button>(go, "EditBtn"),
                deleteBtn = GameObjectTool.GetChildUIScript<Button>(go, "DeleteBtn")
            };
            int idx = mTrainItemList.Count;
            t.changeBtn.onClick.AddListener(() => OnChangeClick(idx));
            t.deleteBtn.onClick.AddListener(() => OnDeleteClick(idx));
            mTrainItemList.Add(t);
            return t;
        }

        private void SetRecordGo(TrainItem pg, RsTrainInfoList cs)
        {
            pg.nameTx.text = cs.MTraininfo.Typename;

            // Integer division: a Sumtime of 150 shows as 2分钟, and anything under 60 shows 0.
            pg.timeTx.SetText((cs.MTraininfo.Sumtime/60).ToString()+"分钟");

            // The type name picks a three-entry label set and EyeNMT indexes it, so EyeNMT must be
            // 0 to 2; for example, type 融合 with EyeNMT 1 shows 集合.
            string[] p;
            if ("同时视" == cs.MTraininfo.Typename || "重叠训练" == cs.MTraininfo.Typename)
            {
                p = new string[] { "左眼被抑制", "右眼被抑制", "交替抑制" };
            }
            else if ("融合" == cs.MTraininfo.Typename || "平面融像训练" == cs.MTraininfo.Typename)
            {
                p = new string[] { "散开", "集合", "调节" };
            }
            else
                p = new string[] { "左眼", "右眼", "双眼" };

            pg.eyeTx.SetText(p[cs.MTraininfo.EyeNMT]);

            // Re-enables the row, which RefreshList may have hidden on an earlier refresh.
            pg.changeBtn.gameObject.SetActive(true);
            pg.deleteBtn.gameObject.SetActive(true);
            pg.go.SetActive(true);
        }

        private void SetRecordGo_famliy(TrainItem pg, HomeTrainInfoList cs)
        {
            // Each listed Traintype sets both the name and eye text. An unlisted value leaves
            // whatever text the reused row last showed, but the time and visibility are still set.
            switch (cs.MTraininfo.Traintype)
            {
                case 11:
                    //单眼调节训练
                    pg.nameTx.text = "左眼调节训练";
                    pg.eyeTx.SetText("左眼");
                    break;
                case 12:
                    pg.nameTx.text = "右眼调节训练";
                    pg.eyeTx.SetText("右眼");
                    break;
                case 13:
                    pg.nameTx.text = "双眼调节训练";
                    pg.eyeTx.SetText("双眼");
                    break;

                case 21:
                    pg.nameTx.text = "左眼被抑制训练";
                    pg.eyeTx.SetText("左眼被抑制");
                    break;
                case 22:
                    pg.nameTx.text = "右眼被抑制训练";
                    pg.eyeTx.SetText("右眼被抑制");
                    break;
                case 23:
                    pg.nameTx.text = "交替被抑制训练";
                    pg.eyeTx.SetText("交替抑制");
                    break;
                case 31:
                    pg.nameTx.text = "融合训练";
                    pg.eyeTx.SetText("调节");
                    break;

                case 32:
                    pg.nameTx.text = "散开训练";
                    pg.eyeTx.SetText("散开");
                    break;

                case 33:
                    pg.nameTx.text = "集合训练";
                    pg.eyeTx.SetText("集合");
                    break;

                case 41:
                    pg.nameTx.text = "立体视训练";
                    pg.eyeTx.SetText("双眼");
                    break;
            }
            pg.timeTx.SetText((cs.MTraininfo.Sumtime / 60).ToString() + "分钟");

            pg.changeBtn.gameObject.SetActive(true);
            pg.deleteBtn.gameObject.SetActive(true);
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Caches the response, then sets the mode toggle from the first record's GameType before
        /// the rows and lock toggles: 0 selects all-open and any other value half-open. An empty
        /// MList leaves the mode toggles as they were.
        /// </summary>
        public void RefreshView(RsTrainInfoSuc p)
        {
            mSvrData = p;

           if(mSvrData.MList.Count!=0)
            {
                if (mSvrData.MList[0].GameType == 0)
                    mAllProject.isOn = true;
                else
                    mHalfProject.isOn = true;
            }
            RefreshList();
            RefreshLock();
        }

        /// <summary>
        /// Family data has no mode, so only the rows and lock toggles are refreshed.
        /// </summary>
        public void RefreshView_famliy(HomeTrainInfoSuc p)
        {
            mSvrData_famliy = p;
            RefreshList(true);
            RefreshLock(true);
        }

        /// <summary>
        /// Sets both lock toggles from Isclock, 1 for lock and 0 for unlock; any other value
        /// assigns false to both. Listeners are attached only after the values are set, so the
        /// first refresh does not open a confirmation prompt.
        /// </summary>
        private void RefreshLock(bool isFamliy=false)
        {
            if(isFamliy)
            {
                mLock.isOn = mSvrData_famliy.Isclock == 1;
                mUnLock.isOn = mSvrData_famliy.Isclock == 0;
            }    
            else
            {
                mLock.isOn = mSvrData.Isclock == 1;
                mUnLock.isOn = mSvrData.Isclock == 0;
            }
              
            if(!mIsInit)
            {
                mLock.onValueChanged.AddListener(OnSureTip_Suo);
                mUnLock.onValueChanged.AddListener(OnSureTip_UnSuo);
                mAllProject.onValueChanged.AddListener(OnChangeState_All);
                mHalfProject.onValueChanged.AddListener(OnChangeState_Half);
                mIsInit = true;
            }
            
        }

        /// <summary>
        /// Non-family data with Totalnum 0 hides every row and returns. Family data has no such
        /// check, and an empty family list hides all rows through the loop instead.
        /// </summary>
        private void RefreshList(bool isFamliy = false)
        {
            if (!isFamliy&&mSvrData.Totalnum == 0)
            {
                for (int i = 0; i < mTrainItemList.Count; i++)
                {
                    mTrainItemList[i].go.SetActive(false);
                }
                return;
            }
           
            int oldCount = mTrainItemList.Count;
            int newCount = isFamliy?mSvrData_famliy.MList.Count: mSvrData.MList.Count;
            // Walks up to the larger of the old and new counts. With 3 rows and 5 records, rows
            // 0-2 are refilled and 2 rows are added; with 5 rows and 2 records, rows 2-4 are
            // hidden.
            int maxCount = oldCount>newCount ? oldCount: newCount;

            for (int i = 0; i < maxCount; ++i)
            {
                if (i < newCount)
                {
                    // oldCount < i + 1 means no pooled row exists at i yet, so AddTrainItem
                    // creates it, and its captured index then equals i.
                    if (oldCount < i + 1)
                    {
                        if (isFamliy)
                        {
                            SetRecordGo_famliy(this.AddTrainItem(), mSvrData_famliy.MList[i]);
                        }
                        else
                        {
                            SetRecordGo(this.AddTrainItem(), mSvrData.MList[i]);
                        }
                    }
                    else
                    {
                        if (isFamliy)
                        {
                            SetRecordGo_famliy(mTrainItemList[i], mSvrData_famliy.MList[i]);
                        }
                        else
                        {
                            SetRecordGo(mTrainItemList[i], mSvrData.MList[i]);
                        }
                     
                    }
                }
                else
                {
                    mTrainItemList[i].go.SetActive(false);
                } 
            }
        }

        /// <summary>
        /// Runs after the user confirms deletion. Non-family deletes send the cached record's
        /// MTraininfo; family deletes send Psort with a copy of Traintype, Sumtime and EyeNMT. Both
        /// use the same command ids, and the list is re-requested when the logic class receives the
        /// deletion-complete event.
        /// </summary>
        private void DeleteProject(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();
            if (mParam.Peopletype != (int)E_PeopleType.Family)
            {
                RsTrainInfoList rs = mSvrData.MList[idx];
   

                HomeTrainDelReq req = new HomeTrainDelReq
                {
                    People = new EmptyReturn() { Userid = mParam.Userid, Peopletype=mParam.Peopletype, Peopleid = mParam.Peopleid },
                    MTraininfo = rs.MTraininfo
                };

                NetWorkManager.Instance.SendCmd(10311,
                  20311,
                  req);
            }
            else 
            {
                HomeTrainInfoList t = mSvrData_famliy.MList[idx];
                HomeTrainDelReq req = new HomeTrainDelReq
                {
                    Psort = t.Psort,
                    People = new EmptyReturn() { Userid = mParam.Userid, Peopletype = mParam.Peopletype, Peopleid = mParam.Peopleid },
                    MTraininfo = new TrainInfo { Traintype = t.MTraininfo.Traintype,Sumtime=t.MTraininfo.Sumtime,EyeNMT=t.MTraininfo.EyeNMT}
                };

                NetWorkManager.Instance.SendCmd(10311,
                 20311,
                 req);
            }
        }
        

        private void OnDeleteClick(int idx)
        {
            // Deletion runs only from the prompt's confirm action, with the row index passed
            // through unchanged.
            CommonTools.TwoBtnTip("是否确定删除该条方案", () => DeleteProject(idx));
        }

        /// <summary>
        /// Opens the add-project panel to edit row idx. Non-family records are wrapped in a
        /// StructProject with isAdd false, while family records are sent as the bare
        /// HomeTrainInfoList, so the receiver must handle both payload types.
        /// </summary>
        private void OnChangeClick(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();

            if (mParam.Peopletype != (int)E_PeopleType.Family)
            {
                RsTrainInfoList  rsTrainInfoList = mSvrData.MList[idx];
                StructProject structProject = new StructProject();
                structProject.SetData(rsTrainInfoList, false);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_ADD_PROJECT_VIEW_OPEN, structProject);
            }
            else 
            {
                var t = mSvrData_famliy.MList[idx];
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_ADD_PROJECT_VIEW_OPEN, t);
            }
        }

        /// <summary>
        /// Opens the add-project panel for a new record. Non-family people get a StructProject with
        /// isAdd true; family people get a new HomeTrainInfoList holding only the person's ids.
        /// </summary>
        private void OnAddProjectClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (mParam.Peopletype != (int)E_PeopleType.Family)
            {
                // Takes MList[0] as the default template and overwrites its People on the cached
                // server object; an empty list uses a new blank item instead.
                RsTrainInfoList rsTrainInfoList = mSvrData.MList.Count > 0 ? mSvrData.MList[0] : new RsTrainInfoList { MTraininfo = new TrainInfo() };
                rsTrainInfoList.People = new EmptyReturn
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid,
                };
                StructProject structProject = new StructProject();
                structProject.SetData(rsTrainInfoList, true);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_ADD_PROJECT_VIEW_OPEN, structProject);
            }
            else 
            {
                HomeTrainInfoList c = new HomeTrainInfoList
                {
                    People = new EmptyReturn
                    {
                        Userid = mParam.Userid,
                        Peopletype = mParam.Peopletype,
                        Peopleid = mParam.Peopleid,
                    }
                };
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_ADD_PROJECT_VIEW_OPEN, c);
            }
        }

        /// <summary>
        /// Sends the mode chosen on the toggles (all-open 0, half-open 1) only for Learn people. It
        /// then re-requests the list for every person type, so the toggles and rows refresh from
        /// the server.
        /// </summary>
        private void OnChangeProjectState()
        {
            if(mParam.Peopletype==(int)E_PeopleType.Learn)
            {
                RsTrainInfoList changeFulces_Req = new RsTrainInfoList
                {
                    People = new EmptyReturn
                    {
                        Userid = mParam.Userid,
                        Peopletype = mParam.Peopletype,
                        Peopleid = mParam.Peopleid,
                    },
                    GameType = mAllProject.isOn ? 0 : 1,
                };
                NetWorkManager.Instance.SendCmd(10321,
                       20321,
                       changeFulces_Req);
            }      
            SendTrainListReq();
          
        }

        /// <summary>
        /// IsLock follows the lock toggle's current state, 1 when on; the list is re-requested
        /// right after so RefreshLock shows the value the server returns.
        /// </summary>
        private void OnSuoClick()
        {
            RsTrainClockReq req = new RsTrainClockReq
            {
                People = new EmptyReturn { Userid = mParam.Userid, Peopletype = mParam.Peopletype,Peopleid=mParam.Peopleid },
                IsLock = mLock.isOn ? 1 : 0,
            };
            NetWorkManager.Instance.SendCmd(10331,
                   20331,
                   req);
            SendTrainListReq();
        }

        /// <summary>
        /// Passes the same UserItemSuc on to the training-record panel.
        /// </summary>
        private void OnTrainRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_VIEW_OPEN, mParam);
        }

        /// <summary>
        /// Hiding destroys the panel, and mIsInit is reset so the listeners are attached again the
        /// next time the toggles are refreshed.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
            mIsInit = false;
            UIPanelManager.DestroyPanel(this); 
        }

        public override void OnDestroy()
        {
    
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
