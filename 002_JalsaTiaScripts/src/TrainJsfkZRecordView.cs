/*
 * Shows one person's training records page by page, with that person's profile block at the top.
 * OnShow sends a paged list request and a profile request, and the logic class passes the replies
 * to RefreshList and RefreshInfo. RefreshList fills up to PAGE_CONTENT rows, cloning new rows from
 * the item1 template as needed, keeping them in mTrainRecordGoList for reuse and hiding any rows
 * left over. SetRecordGo chooses which columns to fill from the tens digit of the train type.
 * Search, the pager and RefreshView set curPageNum and the pager flag, then resend the request.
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
    public class TrainJsfkZRecordView : BasePanelAdapter
    {

        GameObject mScrollContent;
        Transform mInforItem;

        TextMeshProUGUI mNameText;
        TextMeshProUGUI mSex;
        TextMeshProUGUI mAgeText;
        TextMeshProUGUI phone;
        TextMeshProUGUI LuoYanOD;
        TextMeshProUGUI LuoYanOs;
        TextMeshProUGUI JIAOzhengOD;
        TextMeshProUGUI jiaozhengOs;
        TextMeshProUGUI quguangRight;
        TextMeshProUGUI quguangLeft;
        TextMeshProUGUI quguangDS_R;
        TextMeshProUGUI quguangDS_L;
        TextMeshProUGUI quguangDCX_R;
        TextMeshProUGUI quguangDCX_L;
        /// <summary>
        /// Used both as the page size sent to the server and as the divisor that turns a train type
        /// into its kind, so train type 23 has kind 23 / 10 = 2.
        /// </summary>
        const int PAGE_CONTENT = 10;
        /// <summary>
        /// The logic class passes this name to UIPanelManager.ShowPanel to open this panel.
        /// </summary>
        public static string PanelName { get { return "PANEL_TRAIN_RECORD_JSFKZ_VIEW"; } }


        /// <summary>
        /// Pages are counted from 1; the value is sent as Curpage and is reset to 1 on show and on
        /// search.
        /// </summary>
        private int curPageNum = 1;
        private UserItemSuc mParam;
        private GameObject mNoFindIcon;

        public Button mCheckRecordButton;
        public Button mChargeRecordButton;
        Button CasesButton;
        private DatePicker mStartTime;
        private DatePicker mEndTime;
        public Button mSearchButton;
        PageSetView mPageSetView;
        /// <summary>
        /// Set to true on show, on search and in RefreshView, and cleared by RefreshPageSetView, so
        /// only the first reply after one of these rebuilds the pager. A page click leaves the
        /// pager as it is.
        /// </summary>
        private bool mIsNeedRefPageView;


        GameObject mItem;
        GameObject mItem1;

        GameObject Content;

        /// <summary>
        /// Row i of a page is always mTrainRecordGoList[i]; in this file the list only grows, and
        /// rows past the data are hidden rather than removed.
        /// </summary>
        List<TrainRecord> mTrainRecordGoList;

        public TrainJsfkZRecordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 1;
            SetPanelPrefabPath("UI/UserManager/TrainRecord/TrainJsfkZRecordPage");
        }
        /// <summary>
        /// Caches the text components of one cloned row so later refreshes do not have to look up
        /// child paths again.
        /// </summary>
        class TrainRecord
        {
            public GameObject go;
            public TextMeshProUGUI trainTime;
            public TextMeshProUGUI mProject;
            public TextMeshProUGUI realTime;
            public TextMeshProUGUI yb;
            public TextMeshProUGUI sbdx;
            public GameObject syGo;
            public TextMeshProUGUI syds;
            public TextMeshProUGUI leftEye;
            public TextMeshProUGUI rightEye;
            public TextMeshProUGUI zqs;
            public TextMeshProUGUI yzzt;
            public TextMeshProUGUI fkplz;
            public TextMeshProUGUI fcplz;
            public TextMeshProUGUI lts;
            public TextMeshProUGUI zql;
        }
        /// <summary>
        /// Clones mItem1 under Content, resolves each column by its child path and appends the row.
        /// RefreshList calls this only when the list has exactly i rows, so the new row ends up at
        /// index i.
        /// </summary>
        private TrainRecord AddTrainRecord()
        {
            GameObject trainRecordGo = GameObjectTool.AddChild(Content, mItem1);
            TrainRecord rl = new TrainRecord();
            rl.go = trainRecordGo;
            rl.trainTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "trainTime");
            rl.mProject = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "mProject");
            rl.realTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "realTime");

            rl.yb = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "yb");
            rl.sbdx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "sbdx");
            rl.syGo = GameObjectTool.FindChildObj(trainRecordGo, "syds");
            // The syds text is a child of the syds object, so hiding syGo also hides this text.
            rl.syds = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "syds/syds");
            rl.leftEye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "leftEye");
            rl.rightEye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "rightEye");
            rl.zqs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "zqs");
            rl.yzzt = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "yzzt");
            rl.fkplz = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "fkplz");
            rl.fcplz = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "fcplz");
            rl.lts = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "lts");
            rl.zql = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainRecordGo, "zql");
            mTrainRecordGoList.Add(rl);
            return rl;
        }

        /// <summary>
        /// Fills the columns shared by all kinds, then the columns for kind 1 to 4 (Traintype /
        /// 10). Columns that a kind does not use are set to "-". EyeNMT and Picsize index fixed
        /// arrays directly, so a value outside an array throws IndexOutOfRangeException. The only
        /// guarded case is Picsize for kind 2.
        /// </summary>
        private void SetRecordGo(TrainRecord pg, JsfkProTrainInfoList js)
        {

            pg.trainTime.SetText(Tool.GetDateStr((long)js.MJsfkTrainInfo.Createtime, "yyyy-MM-dd HH:mm:ss"));
            pg.mProject.SetText(GetTrainKindNameByTrainType(js.MJsfkTrainInfo.Traintype));
            // Both fields are divided by 60 and shown as trained/total; with integer fields, 125
            // and 600 show as "2/10(分钟)".
            pg.realTime.SetText(js.MJsfkTrainInfo.Traintime / 60 + "/" + (js.MJsfkTrainInfo.Sumtime / 60) + "(分钟)");
            // Reset for every row because only train type 13 writes real values into the two eye
            // columns.
            pg.leftEye.SetText("-");
            pg.rightEye.SetText("-");

            // Traintype is passed to an int parameter below, so this is integer division: 11, 12
            // and 13 all give kind 1, and 21 gives 2.
            var ty = js.MJsfkTrainInfo.Traintype / PAGE_CONTENT;
            Debug.Log("js.MJsfkTrainInfo.Traintype====" + js.MJsfkTrainInfo.Traintype+ "kind==="+ ty);
            if (ty==1)
            {
                string[] yb = { "左眼", "右眼", "双眼" };
                // EyeNMT must be 0, 1 or 2 here.
                pg.yb.SetText(yb[js.MJsfkTrainInfo.EyeNMT]);
                string[] sbdx = { "0.4", "0.5", "0.6", "0.8" };

                // Picsize must be from 0 to 3 for this kind.
                pg.sbdx.SetText(sbdx[js.MJsfkTrainInfo.Picsize]);
                // Each mirror field indexes this table, and a pair is shown as
                // "positive/negative". For example, Leftposmirror 3 and Leftnegmirror 2 give
                // "+1.50D/-1.50D".
                string[] items = { "遮挡", "红蓝", "-1.50D", "+1.50D", "-2.0D", "+2.0D", "-2.50D", "+2.50D", "-3.0D", "+3.0D", "-4.0D", "-5.0D" };

                Debug.Log("js.MJsfkTrainInfo.Traintype====" + js.MJsfkTrainInfo.Traintype);
                Debug.Log("js.MJsfkTjTrainInfo.Leftposmirror====" + js.MJsfkTjTrainInfo.Leftposmirror + "js.MJsfkTjTrainInfo.Rightnegmirror=====" + js.MJsfkTjTrainInfo.Rightnegmirror);
                // Shown before the type check so that types 11 and 12 display it; type 13 hides it
                // again.
                pg.syGo.SetActive(true);
                // Type 11 shows the Left mirror pair and type 12 the Right pair, both in the syds
                // column. Type 13 puts each pair in its own eye column instead.
                if (js.MJsfkTrainInfo.Traintype == 11)
                {
                    pg.syds.SetText(items[js.MJsfkTjTrainInfo.Leftposmirror] + "/" + items[js.MJsfkTjTrainInfo.Leftnegmirror]);
                }
                else if (js.MJsfkTrainInfo.Traintype == 12)
                {
                    pg.syds.SetText(items[js.MJsfkTjTrainInfo.Rightposmirror] + "/" + items[js.MJsfkTjTrainInfo.Rightnegmirror]);
                }
                else if (js.MJsfkTrainInfo.Traintype == 13)
                {
                    pg.leftEye.SetText(items[js.MJsfkTjTrainInfo.Leftposmirror] + "/" + items[js.MJsfkTjTrainInfo.Leftnegmirror]);
                    pg.rightEye.SetText(items[js.MJsfkTjTrainInfo.Rightposmirror] + "/" + items[js.MJsfkTjTrainInfo.Rightnegmirror]);
                    // Rows are reused, so syGo is set active again above before each kind 1 record.
                    pg.syGo.SetActive(false);
                }

                // The zqs column is filled only for kind 1; the other kinds set it to "-".
                pg.zqs.SetText(js.MJsfkTjTrainInfo.Averageperiod + "cpm/分钟");
                pg.yzzt.SetText("-");
                pg.fkplz.SetText("-");
                pg.fcplz.SetText("-");
                pg.lts.SetText("-");
            }
            else if(ty==2)
            {
                string[] yb = { "左眼抑制", "右眼抑制", "交替抑制" };
                pg.yb.SetText(yb[js.MJsfkTrainInfo.EyeNMT]);
                string[] sbdx = { "5度", "3度" };
                // Picsize 0 or 1 picks a label, and any larger value shows "-" rather than
                // throwing.
                if (js.MJsfkTrainInfo.Picsize < sbdx.Length)
                {
                    pg.sbdx.SetText(sbdx[js.MJsfkTrainInfo.Picsize]);
                }
                else
                {
                    pg.sbdx.SetText("-");
                }
                pg.syds.SetText("-");
                pg.zqs.SetText("-");
                pg.yzzt.SetText("-");
                string[] yzzt = { "左眼被抑制", "右眼被抑制", "同时视", "红灯在蓝灯左侧", "红灯在蓝灯右侧", "红灯在蓝灯上侧", "红灯在蓝灯下侧" };
                pg.fkplz.SetText( "-");
                pg.fcplz.SetText( "-");
                pg.lts.SetText( "-");

            }
            else if(ty==3)
            {
                string[] yb = { "近融合", "远融合" };
                pg.yb.SetText(yb[js.MJsfkTrainInfo.EyeNMT]);
                string[] sbdx = { "5度", "3度" };

                pg.sbdx.SetText( sbdx[js.MJsfkTrainInfo.Picsize]);
                pg.zqs.SetText("-");
                pg.yzzt.SetText ("-");
                pg.syds.SetText("-");

                // 999 is treated as "no value" and shown as "-". Otherwise divergence gets a "-"
                // prefix and convergence a "+" prefix, so 8 and 12 show "-8Δ" and "+12Δ".
                pg.fkplz.SetText(js.MJsfkRhTrainInfo.Fusiondivide == 999 ? "-" : "-" + js.MJsfkRhTrainInfo.Fusiondivide + "Δ");
                pg.fcplz.SetText(js.MJsfkRhTrainInfo.Fusionconverge == 999 ? "-" : "+" + js.MJsfkRhTrainInfo.Fusionconverge + "Δ");
                pg.lts.SetText( "-");
            }
            else if(ty==4)
            {
                string[] yb = { "近立体", "远立体" };
                pg.yb.SetText(yb[js.MJsfkTrainInfo.EyeNMT]);
                pg.sbdx.SetText("-");

                pg.syds.SetText("-");
                pg.zqs.SetText("-");
                pg.yzzt.SetText ("-");

                pg.fkplz.SetText (  "-");
                pg.fcplz.SetText ( "-");
                // 999 shows "-"; any other value gets a trailing double quote, so 60 shows 60".
                pg.lts.SetText(js.MJsfkLtsTrainInfo.Stere == 999 ? "-" : js.MJsfkLtsTrainInfo.Stere + "\"");
            }

            // Accuracy comes as a string fraction: "0.875" shows "87.5%", and a blank one "-".
            // float.Parse uses the current culture and throws on other text it cannot parse.
            pg.zql.SetText(string.IsNullOrEmpty(js.MJsfkTrainInfo.Accuracy) ? "-" : (float.Parse(js.MJsfkTrainInfo.Accuracy) * 100).ToString("0.##") + "%");
            // Activation is needed because RefreshList may have hidden this reused row on a
            // shorter earlier page.
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Turns the tens digit into an index: types 10–19 give index 0 and types 40–49 give index
        /// 3. Type 5 gives index -1 and type 57 gives index 4, and both return "未知类型" followed by
        /// the number.
        /// </summary>
        public static string GetTrainKindNameByTrainType(int trainType)
        {
            string[] traininfoType = { "调节训练", "同时视训练", "融合训练", "立体视训练" };
            int index = trainType / PAGE_CONTENT - 1;
            if (index >= 0 && index <= traininfoType.Length - 1)
            {
                return traininfoType[index];
            }
            else
            {
                return string.Format("未知类型{0}", trainType);
            }

        }

        /// <summary>
        /// Caches every button, template and text by its path under Root. InitEvent adds listeners
        /// to these buttons, so this must run first.
        /// </summary>
        public override void Init()
        {
            base.Init();
            mTrainRecordGoList = new List<TrainRecord>();
            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "Title/FindBt");
            mCheckRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/check_Bt");
            mChargeRecordButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/charge_Bt");
            CasesButton = GameObjectTool.GetChildUIScript<Button>(Root, "Body/grid/cases_Bt");


            mItem = GameObjectTool.FindChildObj(Root, "item");
            // The template that AddTrainRecord clones for each record row.
            mItem1 = GameObjectTool.FindChildObj(Root, "item1");
            Content = GameObjectTool.FindChildObj(Root, "Body/Scroll View/Viewport/Content");

            mStartTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/DatePickerStart");
            mEndTime = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Title/DatePickerEnd");
            mTrainRecordGoList = new List<TrainRecord>();
            mPageSetView = new PageSetView();

            mScrollContent = GameObjectTool.FindChildObj(Root, "Body/Scroll View/Viewport/Content");
            // The profile block that RefreshInfo fills; it sits in the same Content object as the
            // cloned rows.
            mInforItem = GameObjectTool.FindChildTran(Root, "Body/Scroll View/Viewport/Content/InforItem");

            mNameText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/mNameText");
            mSex = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/mSex");
            mAgeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/mAgeText");
            phone = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/phone");
            LuoYanOD = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/LuoYanOD");
            LuoYanOs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/LuoYanOs");
            JIAOzhengOD = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/JIAOzhengOD");
            jiaozhengOs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/jiaozhengOs");
            quguangRight = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/quguangRight");
            quguangLeft = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/quguangLeft");
            quguangDS_R = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/quguangDS_R");
            quguangDS_L = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/quguangDS_L");
            quguangDCX_R = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/quguangDCX_R");
            quguangDCX_L = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Body/Scroll View/Viewport/Content/InforItem/quguangDCX_L");
            mNoFindIcon = GameObjectTool.FindChildObj(Root, "NoFind");



        }

        public override void InitEvent()
        {
            base.InitEvent();
            mSearchButton.onClick.AddListener(this.OnSearchClick);
            mCheckRecordButton.onClick.AddListener(this.OnCheckRecordClick);
            mChargeRecordButton.onClick.AddListener(this.OnChargeRecordClick);
            CasesButton.onClick.AddListener(this.OnCasesClick);
        }

        /// <summary>
        /// Builds a request for one page of PAGE_CONTENT records for the person in mParam. The end
        /// day is sent as its last millisecond, in whole seconds, so that records from the end day
        /// are included. The start value is taken from the picker's DateTime without .Date.
        /// </summary>
        private void SendTrainListReq()
        {
            var req = new CheckListReq
            {
                People = new EmptyReturn { Userid = mParam.Userid, Peopletype = mParam.Peopletype, Peopleid = mParam.Peopleid },
                Mchecklistreq = new List { Curpage = curPageNum, Pagecon = PAGE_CONTENT, Starttime = (int)mStartTime.DateTime.GetSecondByDateTime(), Endtime = (int)mEndTime.DateTime.Date.AddDays(1).AddMilliseconds(-1).GetSecondByDateTime() }
            };
            // Both branches send the same first command code. Admin users send
            // RecordProto.ManageId as the second code and all others send AccountProto.ClientId.
            if (req.People.Peopletype == (int)E_USER_PEOPLE_TYPE.ADMIN)
            {
                NetWorkManager.Instance.SendCmd((ushort)AccountProto.CheckListSec, (ushort)RecordProto.ManageId, req);
            }
            else
            {
                NetWorkManager.Instance.SendCmd((ushort)AccountProto.CheckListSec, (ushort)AccountProto.ClientId, req);
            }

        }

        /// <summary>
        /// Fills the profile block from the people-info reply, copying each text field into the
        /// label it is assigned to below.
        /// </summary>
        public void RefreshInfo(NewCheckPeople e)
        {
            Debug.Log("e.usid" + e.Userid);
            mNameText.text = e.Realname;
            // Only calendar years are subtracted, so the birthday within the year is ignored;
            // someone born in the previous calendar year counts as 1.
            int age = System.DateTime.Today.Year - Tool.GetDateTime(e.Birthday).Year;
            // An age of 0, from a birthday in the current year, is shown as 1.
            if (age == 0)
            {
                age = 1;
            }
            mAgeText.SetText(age.ToString());

            string sex = "";
            // "0" shows 男, and any other value, empty included, shows 女.
            sex = e.Sex == "0" ? "男" : "女";
            mSex.SetText(sex);
            phone.SetText(e.Telphone);
            LuoYanOs.SetText(e.Llefteye);
            LuoYanOD.SetText(e.Lrighteye);
            jiaozhengOs.SetText(e.Jlefteye);
            JIAOzhengOD.SetText(e.Jrighteye);
            quguangDS_R.SetText(e.Lds);
            quguangDS_L.SetText(e.Ldc);
            quguangLeft.SetText(e.Lquguang);
            quguangDCX_R.SetText(e.Rds);
            quguangDCX_L.SetText(e.Rdc);
            quguangRight.SetText(e.Rquguang);
        }

        public override void OnShow()
        {
            base.OnShow();
            // If m_params is not a UserItemSuc, mParam becomes null and the requests below throw
            // NullReferenceException.
            mParam = m_params as UserItemSuc;
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendTrainListReq();
            // The profile at the top is filled from the people-info reply (RefreshInfo).
            NetWorkManager.Instance.SendCmd(10071, 20071, new UserImportItem { Userid = mParam.Userid, Peopleid = mParam.Peopleid, Peopletype = mParam.Peopletype });
            // The recharge record button is shown only for student and parent people types.
            mChargeRecordButton.gameObject.SetActive(mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.STUDENT || mParam.Peopletype == (int)E_USER_PEOPLE_TYPE.PARENT);
        }

        /// <summary>
        /// Keeps the current page but has the next reply rebuild the pager, for example after the
        /// total has changed.
        /// </summary>
        public void RefreshView()
        {
            mIsNeedRefPageView = true;
            SendTrainListReq();
        }


        /// <summary>
        /// Always loops over PAGE_CONTENT slots, so any records past the tenth in MList are not
        /// shown. With 3 records and 10 existing rows, rows 0–2 are refilled and rows 3–9 are
        /// hidden.
        /// </summary>
        public void RefreshList(JsfkProTrainInfoSuc p)
        {
            Debug.Log(string.Format("p.Totalnum==={0}", p.Totalnum));
            // The pager is rebuilt from Totalnum only when the flag is set; page clicks keep the
            // existing pager.
            if (mIsNeedRefPageView)
                RefreshPageSetView(p.Totalnum);

            List<JsfkProTrainInfoList> ShowData = p.MList.ToList();

            Debug.Log(string.Format("ShowData.Count==={0}", ShowData.Count));
            int showDataCount = ShowData.Count;

            for (int i = 0; i < PAGE_CONTENT; i++)
            {
                if (i < showDataCount)
                {
                    if (mTrainRecordGoList.Count < (i + 1))
                    {
                        TrainRecord tr = AddTrainRecord();
                        SetRecordGo(tr, ShowData[i]);
                    }
                    else
                    {
                        SetRecordGo(mTrainRecordGoList[i], ShowData[i]);
                    }
                }
                else
                {
                    if (mTrainRecordGoList.Count > i)
                    {
                        mTrainRecordGoList[i].go.SetActive(false);
                    }
                }

            }

            // The NoFind icon shows only when the reply holds no records.
            mNoFindIcon.SetActive(ShowData.Count == 0);
        }

        /// <summary>
        /// A new search always starts again at page 1 and rebuilds the pager from the new total.
        /// </summary>
        private void OnSearchClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            mIsNeedRefPageView = true;
            curPageNum = 1;
            SendTrainListReq();
        }

        /// <summary>
        /// Each of the three navigation handlers hides this panel and dispatches its open command
        /// with mParam, so the next panel gets the same person.
        /// </summary>
        private void OnCheckRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_VIEW_OPEN", mParam);
        }

        private void OnChargeRecordClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_RECHARGE_RECORD_VIEW_OPEN", mParam);
        }

        private void OnCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
            Logger.Log("点击病例记录=====================>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CASES_RECORD_VIEW_OPEN", mParam);
        }

        private void RefreshPageSetView(int count)
        {
            // The divisor is PAGE_CONTENT: 25 records give 3 pages, and 0 records give 0 pages.
            int totalPageCount = Mathf.CeilToInt(count / (float)PAGE_CONTENT);
            // Passes the page count, the page-click callback and the current page; the later
            // arguments are passed through unchanged.
            mPageSetView.SetParams(new PageSetParame().Init(totalPageCount, OnPageClick, curPageNum, 0, 85f, 786f));
            mPageSetView.ShowPanel(Transf, false);
            // Cleared here so that later page clicks reuse this pager instead of rebuilding it.
            mIsNeedRefPageView = false;
        }

        //页数切换的时候刷新
        public void OnPageClick(int page)
        {
            // Only the page changes; mIsNeedRefPageView stays false, so the reply refills the rows
            // and leaves the pager alone.
            curPageNum = page;
            SendTrainListReq();
        }

        public override void OnHide()
        {
            base.OnHide();
            // Hiding destroys the panel, so the next open goes through Init and InitEvent again
            // with a fresh row list.
            UIPanelManager.DestroyPanel(this);
        }

        public override void OnDestroy() { }

        public override void Dispose()
        {
            base.Dispose();
        }

        private void OnCancel()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this, true);
        }

        /// <summary>
        /// Maps a value to a step from 0 to 6 using upper bounds that include the bound: 0.4 gives
        /// 0, 0.6 gives 2, 1.0 gives 4 and 1.3 gives 6.
        /// </summary>
        float GetIndexByAdjustTrain(float cpm)
        {
            if (cpm <= 0.4f)
                return 0;
            else if (cpm <= 0.5f)
                return 1;

            else if (cpm <= 0.7f)
                return 2;
            else if (cpm <= 0.9f)
                return 3;

            else if (cpm <= 1.0f)
                return 4;
            else if (cpm <= 1.2f)
                return 5;
            else
                return 6;
        }
    }
}
