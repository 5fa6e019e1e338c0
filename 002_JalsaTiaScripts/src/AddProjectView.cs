/*
 * Drives a dialog that adds or edits one training plan entry in three modes. Amblyopia and
 * binocular-vision plans arrive as a StructProject, and a home plan arrives as a HomeTrainInfoList
 * when the parameter is not a StructProject. OnShow picks the mode and fills the type, duration
 * and eye dropdowns. It also builds or refills sub-views and the RsSelectGame picker under the
 * scroll content, all created lazily, and a change of the type dropdown reruns that setup through
 * OnTrainKindChanged. OnSureClick turns dropdown indexes into type codes and seconds through the
 * field arrays, adds data from each sub-view that is still shown, and sends the message.
 * ChangeComplete requests the list again, shows a tip and hides the panel.
 */
using Google.Protobuf;
using JalsaTia.Scripts;
using IxriTro.Record;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Fields keep their values from one OnShow to the next, which is why every path checks for an
    /// existing sub-view or SelectGame before creating one, and hides the ones it does not need.
    /// </summary>
    public class AddProjectView : BasePanelAdapter
    {
        public static string PanelName => "PANEL_ADDPROJECT_VIEW";

        /// <summary>
        /// Clinic-mode parameter, taken from m_params in OnShow. Null there switches the panel to
        /// home mode, and no home path reads this field.
        /// </summary>
        StructProject mParam;

        /// <summary>
        /// Home-mode parameter. A null MTraininfo marks a new plan; otherwise it is the plan being
        /// edited, and OnSureClick reuses and changes its TrainInfo object.
        /// </summary>
        HomeTrainInfoList mParam_famliy;

        /// <summary>
        /// Scroll content object. Every sub-view and SelectGame is created under it, and the type,
        /// time and eye rows are found below it.
        /// </summary>
        GameObject _contentRoot;

        TextMeshProUGUI _titleTMP;
        /// <summary>
        /// Shows the saved plan name in edit mode, where the type dropdown is hidden and the type
        /// cannot change.
        /// </summary>
        TextMeshProUGUI _trainNameTMP;

        /// <summary>
        /// Type selector. Its index is mapped to a code through _trainKindRs, _trainKindSys or
        /// _trainKind_Famliy depending on mode, and its caption text becomes the Typename of a new
        /// plan.
        /// </summary>
        TMP_Dropdown _trainKindDp;

        /// <summary>
        /// Duration selector. Init fills it with sixty entries where index i means i+1 minutes, and
        /// the home paths replace them with the five entries of _trainTime_Famliy.
        /// </summary>
        TMP_Dropdown _trainTimeDp;

        /// <summary>
        /// Eye or mode selector whose option list changes with the type code; its index is sent as
        /// EyeNMT for a new clinic or home plan.
        /// </summary>
        TMP_Dropdown _trainEyeDp;
        /// <summary>
        /// Row holding the eye dropdown, the same object the clinic paths reach through
        /// _trainEyeDp.transform.parent; the home paths hide it.
        /// </summary>
        GameObject mTrainEyeParent;

        Button _closeBtn;
        Button _sureBtn;
        Button _cancelBtn;

        /// <summary>
        /// Clinic settings sub-views, created on first need and refilled afterwards. OnSureClick
        /// sends a view's data only while GetShowState reports it shown, so each type change hides
        /// all of them first.
        /// </summary>
        RsCjView _rsCjView;

        RsTssView _rsTssView;

        RsHxView _rsHxView;

        RsSzjView _rsSzjView;

        Dictionary<int, int> _trainKindIdxRsDic = new Dictionary<int, int>()
        {
            {1,0},
            {2,1},
            {3,2},
            {4,3},
            {5,4},
            { 22,5},
            { 23,6},
            { 24,7},
            { 27,8},
        };
        /// <summary>
        /// Amblyopia type code for each index of the nine-entry add list built in OnShow. For
        /// example, index 3 gives code 27, which OnShow and OnTrainKindChanged route to mHXList and
        /// RsHxView.
        /// </summary>
        int[] _trainKindRs = new int[] { 1, 2, 22, 27, 3, 4, 5, 23, 24 };

        /// <summary>
        /// True when the current show is a home plan. OnShow sets it before any dropdown value is
        /// assigned, because onValueChanged may call OnTrainKindChanged, which branches on it.
        /// </summary>
        bool mIsFamliy;

        /// <summary>
        /// Home type code for each index of the ten-entry home list in OnShow. The order matches
        /// the names OnTrainKindChanged_Famliy gives each code, e.g. index 7 gives 32.
        /// </summary>
        int[] _trainKind_Famliy = new int[] { 11, 12, 13, 21, 22, 23, 31, 32, 33, 41 };
        /// <summary>
        /// Home-edition durations in minutes by time-dropdown index, as the five labels built in
        /// InitTrain_Famliy and OnTrainKindChanged_Famliy read.
        /// </summary>
        int[] _trainTime_Famliy = new int[] { 3, 5, 10, 15, 20 };
        Dictionary<int, int> _trainKindIdxSysDic = new Dictionary<int, int>()
        {
            {16,0},
            {17,1},
            {18,2},
            {19,3},
            {20,4},
            { 21,5},
            { 25,6},
        };
        /// <summary>
        /// Binocular type code for each index of the eight-entry add list built in the Patient
        /// branch of OnShow, e.g. index 6 gives 25.
        /// </summary>
        int[] _trainKindSys = new int[] { 16, 17, 18, 19, 20, 21, 25, 26 };


        /// <summary>
        /// Games from the parameter's MgameList, split by Gametype into one list per training kind.
        /// OnShow fills them while mCjList is empty, and SelectGame is handed the list that matches
        /// the current type code.
        /// </summary>
        List<GameList> mCjList = new List<GameList>();

        List<GameList> mJXList = new List<GameList>();

        List<GameList> mTSSList = new List<GameList>();

        List<GameList> mLTSList = new List<GameList>();

        List<GameList> mRHList = new List<GameList>();

        List<GameList> mHSList = new List<GameList>();

        List<GameList> mGarborList = new List<GameList>();

        List<GameList> mHXList = new List<GameList>(); 
        

        /// <summary>
        /// Home settings views: the adjust view serves codes 11 to 13, the TSS view 21 to 23 and
        /// the blend view 31 to 33. Each is created on first use, hidden on every show and type
        /// change, and sent only while shown.
        /// </summary>
        MyopiaFamilySys_AdjustView _familyAdjust;

        MyopiaFamilySys_BlendView _familyBlend;

        MyopiaFamilySys_TSSView _familyTSS;

        /// <summary>
        /// Game picker, built under the content root only for plans whose GameType is 1. It lives
        /// across shows, gets a new bucket through AddDic, and its chosen ids are read back in
        /// OnSureClick.
        /// </summary>
        RsSelectGame SelectGame;

        /// <summary>
        /// Handle of the latest delayed SelectGame.ResetActive call. Each new schedule overwrites
        /// it, and OnDestroy cancels the one it holds.
        /// </summary>
        TimeoutInfo mTimeout;

        public AddProjectView()
        {
            // OnlyOne panel type at level 3. The prefab at the path below must contain the child
            // paths that Init looks up.
            panelType = EPanelType.OnlyOne;
            panelLevel = 3;

            SetPanelPrefabPath("UI/UserManager/TherapeuticSchedule/Common/AddProjectPanel");
        }

        /// <summary>
        /// Finds the widgets by path under Root and the scroll content, and gives the duration
        /// dropdown its default sixty entries. It must run before InitEvent, whose listeners use
        /// these references.
        /// </summary>
        public override void Init()
        {
            _contentRoot = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/bg");

            _titleTMP = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "bg/FixTop/Text");

            _trainNameTMP = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(_contentRoot, "TrainType/TrainName");

            _trainKindDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(_contentRoot, "TrainType/Dropdown");

            _trainTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(_contentRoot, "TrainTime/Dropdown");

            _trainEyeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(_contentRoot, "TrainEye/Dropdown");

            _closeBtn = GameObjectTool.GetChildUIScript<Button>(Root, "bg/FixTop/close");

            _sureBtn = GameObjectTool.GetChildUIScript<Button>(Root, "bg/FixBtn/SureBtn");

            _cancelBtn = GameObjectTool.GetChildUIScript<Button>(Root, "bg/FixBtn/CancelBtn");

            mTrainEyeParent = GameObjectTool.FindChildObj(_contentRoot,"TrainEye");

            List<TMP_Dropdown.OptionData> datas = new List<TMP_Dropdown.OptionData>();
            // Entries run from 1 to 60 minutes, so clinic code turns index i into (i+1)*60 seconds
            // and turns seconds back into an index by dividing by 60 and subtracting one.
            for (int i = 1; i <= 60; i++)
            {
                datas.Add(new TMP_Dropdown.OptionData(i.ToString() + "分钟"));
            }
            _trainTimeDp.options = datas;

        }

        public override void InitEvent()
        {
            base.InitEvent();

            // Only the type dropdown has a listener; the time and eye values are read when the
            // user confirms.
            _trainKindDp.onValueChanged.AddListener(OnTrainKindChanged);

            _closeBtn.onClick.AddListener(OnBackBt);
            _cancelBtn.onClick.AddListener(OnBackBt);
            _sureBtn.onClick.AddListener(OnSureClick);

        }

        /// <summary>
        /// Sets up the panel for the parameter passed with this show. The home path returns early.
        /// The clinic paths split on People.Peopletype and then on isAdd, and any other people type
        /// logs an error and leaves the panel as it was.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();

            mParam = m_params as StructProject;
            if (mParam == null)
            {
                mIsFamliy = true;
                mParam_famliy = m_params as HomeTrainInfoList;
                // SelectGame belongs to the amblyopia path and stays hidden in home mode.
                if (SelectGame != null)
                {
                    SelectGame.Hide();
                }
                // A settings view that an earlier show left visible would be sent with this plan.
                if (_familyAdjust != null)
                {
                    _familyAdjust.Hide();
                }
                if (_familyTSS != null)
                {
                    _familyTSS.Hide();
                }
                if (_familyBlend != null)
                {
                    _familyBlend.Hide();
                }

                Logger.Log("AddProjectView ===> 家庭版修改训练项！！！");
                // A null MTraininfo marks a new home plan. The type dropdown is shown with ten
                // entries that line up with _trainKind_Famliy, and the name text is hidden.
                if (mParam_famliy.MTraininfo == null)
                {
                    _titleTMP.SetText("添加方案");
                    _trainKindDp.gameObject.SetActive(true);
                    _trainNameTMP.gameObject.SetActive(false);

                    List<TMP_Dropdown.OptionData> datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼调节训练"),
                        new TMP_Dropdown.OptionData("右眼调节训练"),
                        new TMP_Dropdown.OptionData("双眼调节训练"),
                        new TMP_Dropdown.OptionData("左眼被抑制训练"),

                        new TMP_Dropdown.OptionData("右眼被抑制训练"),
                        new TMP_Dropdown.OptionData("交替抑制训练"),
                        new TMP_Dropdown.OptionData("融合训练"),

                        new TMP_Dropdown.OptionData("散开训练"),
                        new TMP_Dropdown.OptionData("集合训练"),
                        new TMP_Dropdown.OptionData("立体视训练"),
                    };
                    _trainKindDp.options = datas;
                    // Assigning value fires onValueChanged only when the value changes, so
                    // InitTrain_Famliy(0) is also called directly. That builds the setup for the
                    // first type in every case.
                    _trainKindDp.value = 0;
                    _trainTimeDp.value = 0;

                    InitTrain_Famliy(0);
                }
                else
                {
                    // Editing a home plan shows the saved name instead of the dropdown and
                    // restores duration and settings from the plan.
                    _titleTMP.SetText("修改方案");
                    _trainKindDp.gameObject.SetActive(false);
                    _trainNameTMP.gameObject.SetActive(true);
                    OnTrainKindChanged_Famliy(mParam_famliy);
                }
                return;
            }
            else
            {
                mIsFamliy = false;
            }

            // Amblyopia accounts. A GameType of 1 means the plan also carries game choices made
            // through SelectGame.
            if (mParam.rsTrainInfoList.People.Peopletype == (int)E_PeopleType.Learn)
            {
                if (mParam.rsTrainInfoList.GameType == 1)
                {
                    // Buckets are built only while mCjList is empty, so later shows reuse them. A
                    // game whose Gametype matches none of the listed kinds goes into no bucket.
                    if (mCjList.Count == 0)
                    {
                        for (int i = 0; i < mParam.rsTrainInfoList.MgameList.Count; i++)
                        {
                            if (mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.VISUAL_STIMULATION)
                            {
                                mCjList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            else if (mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.VISUAL_FINE)
                            {
                                mJXList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            else if (mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.SIMULTANEOUS_VISION)
                            {
                                mTSSList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            else if (mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.FUSION)
                            {
                                mRHList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            else if (mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.STEREOPSIS)
                            {
                                mLTSList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            //红设训练
                            else if(mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.RED_LIGHT_FLASHING)
                            {
                                mHSList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            //GABOR
                            else if (mParam.rsTrainInfoList.MgameList[i].Gametype == RsGameType.GOBAR_STIMULUS)
                            {
                                mGarborList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                            //后像
                            else if (mParam.rsTrainInfoList.MgameList[i].Gametype == 27)
                            {
                                mHXList.Add(mParam.rsTrainInfoList.MgameList[i]);
                            }
                        }
                    }
                }
                // New amblyopia plan. The nine labels follow the order of _trainKindRs, and
                // OnTrainKindChanged(0) builds the views for code 1 even when the dropdown index
                // did not change.
                if (mParam.isAdd)
                {
                    Logger.Log("AddProjectView ===> 弱视添加训练项！！！");
                    _titleTMP.SetText("添加方案");
                    _trainKindDp.gameObject.SetActive(true);
                    _trainNameTMP.gameObject.SetActive(false);

                    List<TMP_Dropdown.OptionData> datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("视觉刺激训练"),
                        new TMP_Dropdown.OptionData("视觉精细训练"),
                        new TMP_Dropdown.OptionData("红光闪烁训练"),
                        new TMP_Dropdown.OptionData("后像训练"),
                        new TMP_Dropdown.OptionData("同时视训练"),
                        new TMP_Dropdown.OptionData("融合训练"),
                        new TMP_Dropdown.OptionData("立体视训练（双眼）"),
                        new TMP_Dropdown.OptionData("视知觉训练（双眼）"),
                        new TMP_Dropdown.OptionData("gabor刺激"),
                    };
                    _trainKindDp.options = datas;
                    _trainKindDp.value = 0;
                    _trainTimeDp.value = 0;
                    OnTrainKindChanged(0);
                }
                else
                {
                    Logger.Log("AddProjectView ===> 弱视修改训练项！！！");
                    _titleTMP.SetText("修改方案");
                    _trainKindDp.gameObject.SetActive(false);
                    _trainNameTMP.gameObject.SetActive(true);
                    _trainNameTMP.SetText(mParam.rsTrainInfoList.MTraininfo.Typename);

                    // Edit mode builds the views from the saved plan and locks the eye selection.
                    InitRsChangeView();
                }

                // SelectGame survives between shows, so an existing instance is refilled with the
                // bucket for the current train type. Type 23 keeps SelectGame hidden and only
                // records the id, because its games come from RsSzjView. A plan edited on the
                // first show gets its SelectGame here, to be filled with its own type's bucket.
                if (SelectGame == null && mParam.rsTrainInfoList.GameType == 1 && !mParam.isAdd && mParam.rsTrainInfoList.MTraininfo.Traintype != 23)
                {
                    SelectGame = new RsSelectGame(_contentRoot, mCjList, 1);
                }
                if (SelectGame != null)
                {
                    // When the parameter carries no TrainInfo, nothing below runs. On the add
                    // path, OnTrainKindChanged(0) has already refilled SelectGame and scheduled
                    // ResetActive.
                    if (mParam.rsTrainInfoList.MTraininfo == null)
                    {
                        return;
                    }
                    // Each code gets its own bucket. Code 23 hides the picker and only records the
                    // id, and codes 25 and 26 leave the picker as it was.
                    switch (mParam.rsTrainInfoList.MTraininfo.Traintype)
                    {
                        case 2://精细训练
                            SelectGame.AddDic(mJXList, 2);
                            SelectGame.Show();
                            break;
                        case 22://红设训练
                            SelectGame.AddDic(mHSList, 22);
                            SelectGame.Show();
                            break;
                        case 5:
                            SelectGame.AddDic(mLTSList, 5);
                            SelectGame.Show();
                            break;
                        case 24://GABOR
                            SelectGame.AddDic(mGarborList, 24);
                            SelectGame.Show();
                            break;
                        case 1://视觉训练
                            SelectGame.AddDic(mCjList, 1);
                            SelectGame.Show();
                            break;
                        case 3://TSS训练
                            SelectGame.AddDic(mTSSList, 3);
                            SelectGame.Show();
                            break;
                        case 4://融合训练
                            SelectGame.AddDic(mRHList, 4);
                            SelectGame.Show();
                            break;
                        case 23:
                            SelectGame.SetCurId(23);
                            SelectGame.Hide();
                            break;
                        case 27://后像
                            SelectGame.AddDic(mHXList, 27);
                            SelectGame.Show();
                            break;
                        case 25:
                            break;
                        case 26:
                            break;
                    }

                    // ResetActive runs 0.3 seconds later, except for code 23, whose picker stays
                    // hidden. A plan without games hides the picker.
                    if (mParam.rsTrainInfoList.GameType == 1)
                    {
                        if (mParam.rsTrainInfoList.MTraininfo.Traintype != 23)
                            mTimeout = GlobalFunction.GTimer.SetTimeout(SelectGame.ResetActive, 0.3f);
                    }
                    else
                    {
                        SelectGame.Hide();
                    }

                }
                //视觉刺激训练
                else
                {
                    // First show of a new plan with games enabled: SelectGame is created from the
                    // visual-stimulus bucket. In edit mode a type-23 plan returns before this, so
                    // no SelectGame is made for it.
                    if (mParam.rsTrainInfoList.GameType == 1)
                    {
                        if (mParam.rsTrainInfoList.MTraininfo != null)
                        {
                            if (mParam.rsTrainInfoList.MTraininfo.Traintype == 23)
                            {
                                return;
                            }
                        }
                        // Created with the visual-stimulus bucket and code 1, which is what index
                        // 0 of the add list maps to.
                        SelectGame = new RsSelectGame(_contentRoot, mCjList, 1);
                        SelectGame.Show();
                        mTimeout = GlobalFunction.GTimer.SetTimeout(SelectGame.ResetActive, 0.3f);
                    }

                }

                // Editing a plan with games restores the saved choices. SelectGame exists at this
                // point because the edit case above created it, and code 23 is left out since its
                // picker is not used.
                if (mParam.rsTrainInfoList.MRsSZJTrainInfo != null && mParam.rsTrainInfoList.GameType == 1 && !mParam.isAdd&& mParam.rsTrainInfoList.MTraininfo.Traintype != 23)
                {
                    SelectGame.SetThreeToggleSelected(mParam.rsTrainInfoList.MRsSZJTrainInfo);
                }
            }
            else if (mParam.rsTrainInfoList.People.Peopletype == (int)E_PeopleType.Patient)
            {
                // Binocular plans have no game picker, so one left over from an amblyopia show is
                // hidden.
                if (SelectGame != null)
                {
                    SelectGame.Hide();
                }

                if (mParam.isAdd)
                {
                    Logger.Log("AddProjectView ===> 双眼视添加训练项！！！");

                    _titleTMP.SetText("添加方案");
                    _trainKindDp.gameObject.SetActive(true);
                    _trainNameTMP.gameObject.SetActive(false);

                    // Eight labels in the order of _trainKindSys.
                    List<TMP_Dropdown.OptionData> datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("重叠训练"),
                        new TMP_Dropdown.OptionData("平面融像训练"),
                        new TMP_Dropdown.OptionData("立体视训练（双眼）"),
                        new TMP_Dropdown.OptionData("注视训练（双眼）"),
                        new TMP_Dropdown.OptionData("扫视训练（双眼）"),
                        new TMP_Dropdown.OptionData("跟随训练（双眼）"),
                        new TMP_Dropdown.OptionData("对比敏感度训练"),
                        new TMP_Dropdown.OptionData("眼动训练（双眼）")
                    };
                    _trainKindDp.options = datas;
                    _trainKindDp.value = 0;
                    _trainTimeDp.value = 0;
                    OnTrainKindChanged(0);
                }
                else
                {
                    Logger.Log("AddProjectView ===> 双眼视修改训练项！！！");

                    _titleTMP.SetText("修改方案");
                    _trainKindDp.gameObject.SetActive(false);
                    _trainNameTMP.gameObject.SetActive(true);
                    _trainNameTMP.SetText(mParam.rsTrainInfoList.MTraininfo.Typename);

                    // Edit mode rebuilds the rows from the saved binocular plan and locks the eye
                    // selection.
                    InitSysChangeView();
                }
            }
            else
            {
                Logger.LogError("AddProjectView ===> 不是弱视账号也不是双眼视账号！！！");
                return;
            }
        }

        /// <summary>
        /// Finishes a save. It asks for the plan list again for the same person, shows an add or
        /// edit tip using the same tests as OnShow, and hides the panel. The reply code is 20292
        /// for Learn and Patient accounts and 20291 for any other people type.
        /// </summary>
        public void ChangeComplete()
        {
            //数据有更改！ 发送命令 重新获取数据
            CheckListReq checkListReq = new CheckListReq();
            if (mIsFamliy)
            {
                checkListReq = new CheckListReq()
                {
                    People = mParam_famliy.People
                };
            }
            else
            {
                checkListReq = new CheckListReq()
                {
                    People = mParam.rsTrainInfoList.People
                };
            }
            if (checkListReq.People.Peopletype == (int)E_PeopleType.Learn || checkListReq.People.Peopletype == (int)E_PeopleType.Patient)
            {
                NetWorkManager.Instance.SendCmd(10291, 20292, checkListReq);
            }
            else
            {
                NetWorkManager.Instance.SendCmd(10291, 20291, checkListReq);
            }

            if (mIsFamliy)
            {
                if (mParam_famliy.MTraininfo == null)
                {
                    CommonTools.OneBtnTip("添加方案成功！！");
                }
                else
                {
                    CommonTools.OneBtnTip("修改方案成功！！");
                }
            }
            else
            {
                if (mParam.isAdd)
                {
                    CommonTools.OneBtnTip("添加方案成功！！");
                }
                else
                {
                    CommonTools.OneBtnTip("修改方案成功！！");
                }
            }

            UIPanelManager.HidePanel(this);
        }

        /// <summary>
        /// Restores the edit form of an amblyopia plan from mParam's MTraininfo. It hides every
        /// sub-view, shows both rows, converts Sumtime to a time index, and sets the eye options,
        /// eye index and sub-view by Traintype.
        /// </summary>
        private void InitRsChangeView()
        {
            if (_rsCjView != null)
            {
                _rsCjView.Hide();
            }

            if (_rsTssView != null)
            {
                _rsTssView.Hide();
            }

            if (_rsSzjView != null)
            {
                _rsSzjView.Hide();
            }
            if (_rsHxView != null)
            {
                _rsHxView.Hide();
            }

            _trainTimeDp.transform.parent.gameObject.SetActive(true);
            _trainEyeDp.transform.parent.gameObject.SetActive(true);

            List<TMP_Dropdown.OptionData> datas;
            // Converts seconds to a dropdown index clamped to 0..59. For example, 600 seconds
            // gives 10 minutes and index 9, anything under 120 seconds gives 0, and 3600 or more
            // gives 59.
            int t = mParam.rsTrainInfoList.MTraininfo.Sumtime / 60;
            if (t <= 0)
            {
                t = 0;
            }
            else if (t > 60)
            {
                t = 59;
            }
            else
            {
                t = t - 1;
            }
            switch (mParam.rsTrainInfoList.MTraininfo.Traintype)
            {
                case 2:
                case 22:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼"),
                        new TMP_Dropdown.OptionData("右眼"),
                        new TMP_Dropdown.OptionData("双眼"),
                    };
                    _trainEyeDp.options = datas;
                    // EyeNMT is used directly as the index into the three options just set.
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;
                    break;
                // Code 5 is fixed to index 2 and the eye row is hidden; its options are not
                // replaced.
                case 5:
                    _trainEyeDp.value = 2;
                    _trainEyeDp.transform.parent.gameObject.SetActive(false);
                    _trainTimeDp.value = t;
                    break;
                case 24:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼"),
                        new TMP_Dropdown.OptionData("右眼"),
                        new TMP_Dropdown.OptionData("双眼"),
                    };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;
                    break;
                case 1:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼"),
                        new TMP_Dropdown.OptionData("右眼"),
                        new TMP_Dropdown.OptionData("双眼"),
                    };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;

                    // The saved visual-stimulus settings go to RsCjView, which is created once and
                    // refilled on later edits.
                    if (_rsCjView == null)
                    {
                        _rsCjView = new RsCjView(_contentRoot, mParam.rsTrainInfoList.MRsCjTrainInfo, mParam.rsTrainInfoList.MTraininfo.EyeNMT);
                    }
                    else
                    {
                        _rsCjView.SetRsCjTrainInfo(mParam.rsTrainInfoList.MRsCjTrainInfo, mParam.rsTrainInfoList.MTraininfo.EyeNMT);
                    }
                    break;
                case 3:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼被抑制"),
                        new TMP_Dropdown.OptionData("右眼被抑制"),
                        new TMP_Dropdown.OptionData("交替抑制"),
                    };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;

                    if (_rsTssView == null)
                    {
                        _rsTssView = new RsTssView(_contentRoot, mParam.rsTrainInfoList.MRsTSSTrainInfo);
                    }
                    else
                    {
                        _rsTssView.SetRsTSSTrainInfo(mParam.rsTrainInfoList.MRsTSSTrainInfo);
                    }
                    break;
                case 4:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("散开"),
                        new TMP_Dropdown.OptionData("集合"),
                        new TMP_Dropdown.OptionData("调节"),
                    };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;
                    break;
                // Code 23 shows neither row and builds no view here. It sends People with the
                // command pair 10351/20351, and RsSzjView is built when OnRsTrainSzjComplete is
                // called.
                case 23:
                    _trainEyeDp.value = 2;
                    _trainEyeDp.transform.parent.gameObject.SetActive(false);
                    _trainTimeDp.transform.parent.gameObject.SetActive(false);
                    NetWorkManager.Instance.SendCmd(10351, 20351, mParam.rsTrainInfoList.People);
                    break;
                // Code 27 offers only two eye options and passes MRsCjTrainInfo to RsHxView;
                // OnSureClick writes that view's data back into MRsCjTrainInfo.
                case 27:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼"),
                        new TMP_Dropdown.OptionData("右眼"),

                    };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;
                    if (_rsHxView == null)
                    {
                        _rsHxView = new RsHxView(_contentRoot, mParam.rsTrainInfoList.MRsCjTrainInfo, mParam.rsTrainInfoList.MTraininfo.EyeNMT);
                    }
                    else
                    {
                        _rsHxView.SetRsHxTrainInfo(mParam.rsTrainInfoList.MRsCjTrainInfo, mParam.rsTrainInfoList.MTraininfo.EyeNMT);
                    }
                    break;
                // Codes 25 and 26 change nothing, so the rows keep their current options and
                // values.
                case 25:
                    break;
                case 26:
                    break;
            }



            // Locks the eye dropdown in edit mode so the eye index cannot change;
            // OnTrainKindChanged enables it again.
            _trainEyeDp.enabled = false;
        }

        /// <summary>
        /// Builds or refills RsSzjView from a request's MszjList, wrapped in a new RsSZJTrainInfo
        /// whose list holds the same entries.
        /// </summary>
        public void OnRsTrainSzjComplete(RsSZJTrainInfoReq data)
        {
            RsSZJTrainInfo rsSZJTrainInfo = new RsSZJTrainInfo();
            rsSZJTrainInfo.MszjList.AddRange(data.MszjList);
            if (_rsSzjView == null)
            {
                _rsSzjView = new RsSzjView(_contentRoot, rsSZJTrainInfo);
            }
            else
            {
                _rsSzjView.SetRsSZJTrainInfo(rsSZJTrainInfo);
            }
        }

        /// <summary>
        /// Binocular counterpart of InitRsChangeView. It uses the same conversion from Sumtime to
        /// index and chooses the eye options by binocular code.
        /// </summary>
        private void InitSysChangeView()
        {
            if (_rsCjView != null)
            {
                _rsCjView.Hide();
            }

            if (_rsTssView != null)
            {
                _rsTssView.Hide();
            }

            if (_rsSzjView != null)
            {
                _rsSzjView.Hide();
            }

            _trainTimeDp.transform.parent.gameObject.SetActive(true);
            _trainEyeDp.transform.parent.gameObject.SetActive(true);

            List<TMP_Dropdown.OptionData> datas;
            // Same clamp as the amblyopia edit, e.g. 300 seconds gives index 4.
            int t = mParam.rsTrainInfoList.MTraininfo.Sumtime / 60;
            if (t <= 0)
            {
                t = 0;
            }
            else if (t > 60)
            {
                t = 59;
            }
            else
            {
                t = t - 1;
            }
            switch (mParam.rsTrainInfoList.MTraininfo.Traintype)
            {
                // Code 16 uses the three suppression options and RsTssView, the same view that
                // amblyopia code 3 uses.
                case 16:
                    datas = new List<TMP_Dropdown.OptionData>
                {
                    new TMP_Dropdown.OptionData("左眼被抑制"),
                    new TMP_Dropdown.OptionData("右眼被抑制"),
                    new TMP_Dropdown.OptionData("交替抑制"),
                };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;

                    if (_rsTssView == null)
                    {
                        _rsTssView = new RsTssView(_contentRoot, mParam.rsTrainInfoList.MRsTSSTrainInfo);
                    }
                    else
                    {
                        _rsTssView.SetRsTSSTrainInfo(mParam.rsTrainInfoList.MRsTSSTrainInfo);
                    }
                    break;
                case 17:
                    datas = new List<TMP_Dropdown.OptionData>
                {
                    new TMP_Dropdown.OptionData("散开"),
                    new TMP_Dropdown.OptionData("集合"),
                    new TMP_Dropdown.OptionData("调节"),
                };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;
                    break;
                // These codes need no eye choice, so index 2 is set and the row is hidden.
                case 18:
                case 19:
                case 20:
                case 21:
                case 26:
                    _trainEyeDp.value = 2;
                    _trainEyeDp.transform.parent.gameObject.SetActive(false);
                    _trainTimeDp.value = t;
                    break;
                case 25:
                    datas = new List<TMP_Dropdown.OptionData>
                    {
                        new TMP_Dropdown.OptionData("左眼"),
                        new TMP_Dropdown.OptionData("右眼"),
                        new TMP_Dropdown.OptionData("双眼"),
                    };
                    _trainEyeDp.options = datas;
                    _trainEyeDp.value = mParam.rsTrainInfoList.MTraininfo.EyeNMT;
                    _trainTimeDp.value = t;
                    break;
            }
            _trainEyeDp.enabled = false;
        }

        /// <summary>
        /// Runs when the type dropdown value changes, and directly from OnShow with index 0. It
        /// hides every sub-view, clinic and home alike, then rebuilds the form for the type at idx
        /// with defaults: index 0 for eye and time, and sub-views built with no saved data.
        /// </summary>
        void OnTrainKindChanged(int idx)
        {
            if (_rsCjView != null)
            {
                _rsCjView.Hide();
            }

            if (_rsTssView != null)
            {
                _rsTssView.Hide();
            }

            if (_rsSzjView != null)
            {
                _rsSzjView.Hide();
            }

            if (_rsHxView != null)
            {
                _rsHxView.Hide();
            }
            if (_familyBlend != null)
            {
                _familyBlend.Hide();
            }
            if (_familyTSS != null)
            {
                _familyTSS.Hide();
            }
            if (_familyAdjust != null)
            {
                _familyAdjust.Hide();
            }



            // Home mode hands off to InitTrain_Famliy, which keeps the eye row hidden.
            if (mIsFamliy)
            {
                InitTrain_Famliy(idx);
            }
            else
            {
                _trainTimeDp.transform.parent.gameObject.SetActive(true);
                _trainEyeDp.transform.parent.gameObject.SetActive(true);

                // Re-enables the eye dropdown that the edit setup locks.
                _trainEyeDp.enabled = true;

                List<TMP_Dropdown.OptionData> datas;

                if (mParam.rsTrainInfoList.People.Peopletype == (int)E_PeopleType.Learn)
                {
                    // idx must fall within _trainKindRs. For example, index 4 gives code 3, the
                    // suppression options and a blank RsTssView.
                    int t = _trainKindRs[idx];
                    Logger.Log("AddProjectView ===> 弱视选择训练类型：" + t.ToString());

                    switch (t)
                    {
                        case 2:
                        case 22:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("左眼"),
                            new TMP_Dropdown.OptionData("右眼"),
                            new TMP_Dropdown.OptionData("双眼"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;
                            break;
                        case 5:
                            // As in the edit case, code 5 fixes index 2 and hides the eye row.
                            _trainEyeDp.value = 2;
                            _trainEyeDp.transform.parent.gameObject.SetActive(false);
                            _trainTimeDp.value = 0;
                            break;
                        case 24:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("左眼"),
                            new TMP_Dropdown.OptionData("右眼"),
                            new TMP_Dropdown.OptionData("双眼"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;
                            break;
                        case 1:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("左眼"),
                            new TMP_Dropdown.OptionData("右眼"),
                            new TMP_Dropdown.OptionData("双眼"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;

                            if (_rsCjView == null)
                            {
                                // Null data gives a blank visual-stimulus view for the new plan,
                                // using the eye index 0 just set.
                                _rsCjView = new RsCjView(_contentRoot, null, _trainEyeDp.value);
                            }
                            else
                            {
                                _rsCjView.SetRsCjTrainInfo(null, _trainEyeDp.value);
                            }
                            break;
                        case 3:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("左眼被抑制"),
                            new TMP_Dropdown.OptionData("右眼被抑制"),
                            new TMP_Dropdown.OptionData("交替抑制"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;

                            if (_rsTssView == null)
                            {
                                _rsTssView = new RsTssView(_contentRoot, null);
                            }
                            else
                            {
                                _rsTssView.SetRsTSSTrainInfo(null);
                            }
                            break;
                        case 4:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("散开"),
                            new TMP_Dropdown.OptionData("集合"),
                            new TMP_Dropdown.OptionData("调节"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;
                            break;
                        // Code 23 hides both rows. Its settings come from RsSzjView, whose summed
                        // times later become Sumtime in OnSureClick.
                        case 23:
                            _trainEyeDp.value = 2;
                            _trainEyeDp.transform.parent.gameObject.SetActive(false);

                            _trainTimeDp.transform.parent.gameObject.SetActive(false);

                            if (_rsSzjView == null)
                            {
                                _rsSzjView = new RsSzjView(_contentRoot, null);
                            }
                            else
                            {
                                _rsSzjView.SetRsSZJTrainInfo(null);
                            }
                            break;
                        case 27:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("左眼"),
                            new TMP_Dropdown.OptionData("右眼"),

                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;

                            // Unlike the other new-plan views, the after-image view is given the
                            // parameter's MRsCjTrainInfo.
                            if (_rsHxView == null)
                            {
                                _rsHxView = new RsHxView(_contentRoot, mParam.rsTrainInfoList.MRsCjTrainInfo, _trainEyeDp.value);
                            }
                            else
                            {
                                _rsHxView.SetRsHxTrainInfo(mParam.rsTrainInfoList.MRsCjTrainInfo, _trainEyeDp.value);
                            }
                            break;
                        case 25:
                            break;
                        case 26:
                            break;
                    }
                    // With games enabled, an existing picker takes the bucket for the new code and
                    // is reset 0.3 seconds later. The picker itself is created only in OnShow.
                    if (mParam.rsTrainInfoList.GameType == 1)
                    {
                        if (SelectGame != null)
                        {
                            switch (t)
                            {
                                //精细训练
                                case 2:
                                    SelectGame.AddDic(mJXList, 2);
                                    SelectGame.Show();
                                    break;
                                //红设训练
                                case 22:
                                    SelectGame.AddDic(mHSList, 22);
                                    SelectGame.Show();
                                    break;
                                case 5:
                                    SelectGame.AddDic(mLTSList, 5);
                                    SelectGame.Show();
                                    break;
                                //GABOR
                                case 24:
                                    SelectGame.AddDic(mGarborList, 24);
                                    SelectGame.Show();
                                    break;
                                //视觉刺激训练
                                case 1:
                                    SelectGame.AddDic(mCjList, 1);
                                    SelectGame.Show();
                                    break;
                                //TSS
                                case 3:
                                    SelectGame.AddDic(mTSSList, 3);
                                    SelectGame.Show();
                                    break;
                                //融合训练
                                case 4:
                                    SelectGame.AddDic(mRHList, 4);
                                    SelectGame.Show();
                                    break;
                                case 23:
                                    SelectGame.SetCurId(23);
                                    SelectGame.Hide();
                                    break;
                                //后像训练
                                case 27:
                                    SelectGame.AddDic(mHXList, 27);
                                    SelectGame.Show();
                                    break;
                                case 25:
                                    break;
                                case 26:
                                    break;
                            }
                            mTimeout = GlobalFunction.GTimer.SetTimeout(SelectGame.ResetActive, 0.3f);
                        }
                    }
                    else
                    {
                        if (SelectGame != null)
                        {
                            SelectGame.Hide();
                        }
                    }
                }
                else
                {
                    // Any account other than Learn maps idx through _trainKindSys, e.g. index 0
                    // gives code 16.
                    int t = _trainKindSys[idx];
                    Logger.Log("AddProjectView ===> 双眼视选择训练类型：" + t.ToString());

                    switch (t)
                    {
                        case 16:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("左眼被抑制"),
                            new TMP_Dropdown.OptionData("右眼被抑制"),
                            new TMP_Dropdown.OptionData("交替抑制"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;

                            if (_rsTssView == null)
                            {
                                _rsTssView = new RsTssView(_contentRoot, null);
                            }
                            else
                            {
                                _rsTssView.SetRsTSSTrainInfo(null);
                            }
                            break;
                        case 17:
                            datas = new List<TMP_Dropdown.OptionData>
                        {
                            new TMP_Dropdown.OptionData("散开"),
                            new TMP_Dropdown.OptionData("集合"),
                            new TMP_Dropdown.OptionData("调节"),
                        };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;
                            break;
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 26:
                            _trainEyeDp.value = 2;
                            _trainEyeDp.transform.parent.gameObject.SetActive(false);
                            _trainTimeDp.value = 0;
                            break;
                        // Code 25 offers left, right and both eyes, with no sub-view.
                        case 25:
                            datas = new List<TMP_Dropdown.OptionData>
                            {
                                new TMP_Dropdown.OptionData("左眼"),
                                new TMP_Dropdown.OptionData("右眼"),
                                new TMP_Dropdown.OptionData("双眼"),
                            };
                            _trainEyeDp.options = datas;
                            _trainEyeDp.value = 0;
                            _trainTimeDp.value = 0;
                            break;
                    }
                }
            }
        }

        int[] _trainKind_Famliy_eyeidx = new int[] { 2, 1, 0, 0, 1, 2, 2, 0, 1, 2 };

        /// <summary>
        /// Sets up a new home plan for dropdown index idx: five durations, a hidden eye row, and
        /// the settings view for the code's group. The code's last digit picks the view's index;
        /// for 31 to 33 the order runs backwards, e.g. idx 7 gives code 32 and blend index 1.
        /// </summary>
        private void InitTrain_Famliy(int idx)
        {
            List<TMP_Dropdown.OptionData> datas = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("3分钟"),
                new TMP_Dropdown.OptionData("5分钟"),
                new TMP_Dropdown.OptionData("10分钟"),
                new TMP_Dropdown.OptionData("15分钟"),
                new TMP_Dropdown.OptionData("20分钟"),
            };

            mTrainEyeParent.SetActive(false) ;
            _trainTimeDp.options = datas;
            _trainTimeDp.value = 0;
            int t = _trainKind_Famliy[idx];
            Logger.Log("AddProjectView ===> 弱视选择训练类型：" + t.ToString());

            switch (t)
            {
                case 11:
                case 12:
                case 13:
                    int idx_adjust = 0;
                    if (t == 11)
                    {
                        idx_adjust = 0;
                    }
                    else if (t == 12)
                    {
                        idx_adjust = 1;
                    }
                    else
                    {
                        idx_adjust = 2;
                    }
                    // A view created for the first time starts with null data. A view left from
                    // earlier is refilled from mParam_famliy.MHomeTJTrainInfo instead.
                    if (_familyAdjust == null)
                        _familyAdjust = new MyopiaFamilySys_AdjustView(_contentRoot, null, idx_adjust);
                    else
                    {
                        _familyAdjust.SetMyopiaFamilySys_AdjustView(mParam_famliy.MHomeTJTrainInfo, idx_adjust);
                    }

                    break;
                case 21:
                case 22:
                case 23:
                    int idx_tss = 0;
                    if (t == 21)
                    {
                        idx_tss = 0;
                    }
                    else if (t == 22)
                    {
                        idx_tss = 1;
                    }
                    else
                    {
                        idx_tss = 2;
                    }
                    // Same pattern as the adjust view: null data on creation, and the parameter's
                    // TSS info on reuse.
                    if (_familyTSS == null)
                        _familyTSS = new MyopiaFamilySys_TSSView(_contentRoot, null, idx_tss);
                    else
                        _familyTSS.SetMyopiaFamilySys_TSSView(mParam_famliy.MHomeTSSTrainInfo, idx_tss);
                    break;
                case 31:
                case 32:
                case 33:
                    int idx_blend = 0;
                    if (t == 31)
                    {
                        idx_blend = 2;
                    }
                    else if (t == 32)
                    {
                        idx_blend = 1;
                    }
                    else
                    {
                        idx_blend = 0;
                    }
                    //散开训练、集合训练、融合训练
                    if (_familyBlend == null)
                        _familyBlend = new MyopiaFamilySys_BlendView(_contentRoot, null, idx_blend);
                    else
                        _familyBlend.SetMyopiaFamilySys_BlendView(mParam_famliy.MHomeRHTrainInfo, idx_blend);
                    break;
                // Code 41 has no settings view, so only the duration is chosen.
                case 41:
                    _trainTimeDp.value = 0;
                    break;
            }

        }

        /// <summary>
        /// Restores an existing home plan for editing, and does nothing unless the account's
        /// Peopletype is Family. The plan's code sets the name, the hidden eye index and the
        /// settings view, which receives the saved info and the plan's EyeNMT.
        /// </summary>
        private void OnTrainKindChanged_Famliy(HomeTrainInfoList homeTrainInfoList)
        {
            if (mParam_famliy.People.Peopletype == (int)E_PeopleType.Family)
            {
                int t = homeTrainInfoList.MTraininfo.Traintype;
                Logger.Log("AddProjectView ===> 家庭版选择训练类型：" + t.ToString());

                List<TMP_Dropdown.OptionData> datas = new List<TMP_Dropdown.OptionData>
                {
                    new TMP_Dropdown.OptionData("3分钟"),
                    new TMP_Dropdown.OptionData("5分钟"),
                    new TMP_Dropdown.OptionData("10分钟"),
                    new TMP_Dropdown.OptionData("15分钟"),
                    new TMP_Dropdown.OptionData("20分钟"),
                };
                // The eye row stays hidden. The IndexOf below yields -1 when the saved minutes are
                // not one of the five, e.g. 420 seconds.
                mTrainEyeParent.SetActive(false);
                _trainTimeDp.options = datas;

                // Converts the saved seconds into a home duration index, e.g. 600 seconds gives
                // index 2 ("10分钟").
                _trainTimeDp.value = System.Array.IndexOf(_trainTime_Famliy, mParam_famliy.MTraininfo.Sumtime / 60);

                switch (t)
                {
                    case 11:
                    case 12:
                    case 13:
                        // Within each group the eye index follows the code, e.g. code 12 gives
                        // index 1.
                        if (t == 11)
                        {
                            _trainNameTMP.SetText("左眼调节训练");
                            _trainEyeDp.value = 0;
                        }
                        else if (t == 12)
                        {
                            _trainNameTMP.SetText("右眼调节训练");
                            _trainEyeDp.value = 1;
                        }
                        else
                        {
                            _trainNameTMP.SetText("双眼调节训练");
                            _trainEyeDp.value = 2;
                        }
                        if (_familyAdjust == null)
                            _familyAdjust = new MyopiaFamilySys_AdjustView(_contentRoot, mParam_famliy.MHomeTJTrainInfo, mParam_famliy.MTraininfo.EyeNMT);
                        else
                        {
                            _familyAdjust.SetMyopiaFamilySys_AdjustView(mParam_famliy.MHomeTJTrainInfo, mParam_famliy.MTraininfo.EyeNMT);
                        }
                        break;
                    case 21:
                    case 22:
                    case 23:
                        if (t == 21)
                        {
                            _trainNameTMP.SetText("左眼被抑制训练");
                            _trainEyeDp.value = 0;
                        }
                        else if (t == 22)
                        {
                            _trainNameTMP.SetText("右眼被抑制训练");
                            _trainEyeDp.value = 1;
                        }
                        else
                        {
                            _trainNameTMP.SetText("交替被抑制训练");
                            _trainEyeDp.value = 2;
                        }
                        if (_familyTSS == null)
                            _familyTSS = new MyopiaFamilySys_TSSView(_contentRoot, mParam_famliy.MHomeTSSTrainInfo, mParam_famliy.MTraininfo.EyeNMT);
                        else
                        {
                            _familyTSS.SetMyopiaFamilySys_TSSView(mParam_famliy.MHomeTSSTrainInfo, mParam_famliy.MTraininfo.EyeNMT);
                        }
                        break;
                    case 31:
                    case 32:
                    case 33:
                        // For this group, 31 gives eye index 2, 32 gives 0 and 33 gives 1.
                        if (t == 31)
                        {
                            _trainNameTMP.SetText("融合训练");
                            _trainEyeDp.value = 2;
                        }
                        else if (t == 32)
                        {
                            _trainNameTMP.SetText("散开训练");
                            _trainEyeDp.value = 0;
                        }
                        else
                        {
                            _trainNameTMP.SetText("集合训练");
                            _trainEyeDp.value = 1;
                        }
                        if (_familyBlend == null)
                            _familyBlend = new MyopiaFamilySys_BlendView(_contentRoot, mParam_famliy.MHomeRHTrainInfo, mParam_famliy.MTraininfo.EyeNMT);
                        else
                        {
                            _familyBlend.SetMyopiaFamilySys_BlendView(mParam_famliy.MHomeRHTrainInfo, mParam_famliy.MTraininfo.EyeNMT);
                        }
                        break;
                    case 41:
                        _trainNameTMP.SetText("立体视训练");
                    _trainEyeDp.value = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Close and cancel both play the click sound and hide the panel without sending anything.
        /// </summary>
        private void OnBackBt()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.HidePanel(this);

        }


        /// <summary>
        /// Collects the form into a message and sends it, leaving the panel open. Home plans go out
        /// as a HomeTrainInfoList with 10301/20301 and clinic plans as an RsTrainInfoList with
        /// 10321/20321. Each carries data only from sub-views that report themselves shown.
        /// </summary>
        private void OnSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (mIsFamliy)
            {
                HomeTrainInfoList data = new HomeTrainInfoList();
                data.People = mParam_famliy.People;

                if (mParam_famliy.MTraininfo == null)
                {
                    // A new home plan takes its type from the dropdown index and its name from the
                    // visible caption. Sumtime is the chosen duration, e.g. index 2 gives 600
                    // seconds.
                    data.MTraininfo = new TrainInfo()
                    {
                        Traintype = _trainKind_Famliy[_trainKindDp.value],
                        Sumtime = _trainTime_Famliy[_trainTimeDp.value] * 60,
                        EyeNMT = _trainEyeDp.value,
                        Typename = _trainKindDp.captionText.text
                    };
                }
                else
                {
                    // This is the same TrainInfo object as in mParam_famliy, so the new Sumtime is
                    // also written into the panel's parameter, e.g. index 1 gives 300 seconds.
                    data.MTraininfo = mParam_famliy.MTraininfo;
                    data.MTraininfo.Sumtime = _trainTime_Famliy[_trainTimeDp.value] * 60;
                }
                // Only a shown view contributes. OnShow and OnTrainKindChanged hide the others, so
                // settings from an earlier type are not sent.
                if (_familyAdjust != null && _familyAdjust.GetShowState())
                {
                    data.MHomeTJTrainInfo = _familyAdjust.GetShowData();
                }
                if (_familyBlend != null && _familyBlend.GetShowState())
                {
                    data.MHomeRHTrainInfo = _familyBlend.GetShowData();
                }

                if (_familyTSS != null && _familyTSS.GetShowState())
                {
                    data.MHomeTSSTrainInfo = _familyTSS.GetShowData();
                }

                NetWorkManager.Instance.SendCmd(10301, 20301, data);
            }
            else
            {
                // For a game plan with a picker, submission stops when IsSelectThree is false.
                // Code 23 is exempt because its picker is not used.
                if (mParam.rsTrainInfoList.GameType == 1 && SelectGame != null && SelectGame.GetCurId() != 23 && !SelectGame.IsSelectThree())
                {
                    if (SelectGame.GetCurId() != 24 || SelectGame.GetCurId() != 27)
                    {
                        CommonTools.OneBtnTip(string.Format("勾选的数量太多或者勾选的数量不够,请重新勾选"));
                    }
                    return;
                }

                RsTrainInfoList data = new RsTrainInfoList();
                data.People = mParam.rsTrainInfoList.People;
                data.GameType = mParam.rsTrainInfoList.GameType;

                // New clinic plan. The dropdown index picks the code according to account type,
                // and Sumtime is (index+1)*60, e.g. index 14 gives 900 seconds.
                if (mParam.isAdd)
                {
                    data.MTraininfo = new TrainInfo()
                    {
                        Traintype = mParam.rsTrainInfoList.People.Peopletype == (int)E_PeopleType.Learn ? _trainKindRs[_trainKindDp.value] : _trainKindSys[_trainKindDp.value],
                        Sumtime = (_trainTimeDp.value + 1) * 60,
                        EyeNMT = _trainEyeDp.value,
                        Typename = _trainKindDp.captionText.text,
                    };
                }
                else
                {
                    // Edit mode reuses the parameter's TrainInfo object, so the new Sumtime is
                    // also written into mParam; type, eye and name stay as saved.
                    data.MTraininfo = mParam.rsTrainInfoList.MTraininfo;
                    data.MTraininfo.Sumtime = (_trainTimeDp.value + 1) * 60;
                }

                // Game ids come from the picker. Codes 24 and 27 send one id and every other code
                // sends three, so GetThree must hold at least that many.
                if (mParam.rsTrainInfoList.GameType == 1 && SelectGame != null && SelectGame.GetCurId()!=23)
                {
                    List<int> list = SelectGame.GetThree();

                    List<RsSZJTrainInfoList> rsSZJTrainInfoList = new List<RsSZJTrainInfoList>();
                    // A freshly built RsTrainInfoList has no MRsSZJTrainInfo yet, so one is
                    // created before ids are added.
                    if (data.MRsSZJTrainInfo == null)
                    {
                        data.MRsSZJTrainInfo = new RsSZJTrainInfo();
                    }
                    if (SelectGame.GetCurId() == 24|| SelectGame.GetCurId() == 27)
                    {

                        rsSZJTrainInfoList.Add(new RsSZJTrainInfoList()
                        {
                            Gameid = list[0],
                        });
                        data.MRsSZJTrainInfo.MszjList.Add(rsSZJTrainInfoList[0]);
                    }
                    else
                    {
                        rsSZJTrainInfoList.Add(new RsSZJTrainInfoList()
                        {
                            Gameid = list[0],
                        });
                        rsSZJTrainInfoList.Add(new RsSZJTrainInfoList()
                        {
                            Gameid = list[1],
                        });
                        rsSZJTrainInfoList.Add(new RsSZJTrainInfoList()
                        {
                            Gameid = list[2],
                        });
                        data.MRsSZJTrainInfo.MszjList.Add(rsSZJTrainInfoList[0]);
                        data.MRsSZJTrainInfo.MszjList.Add(rsSZJTrainInfoList[1]);
                        data.MRsSZJTrainInfo.MszjList.Add(rsSZJTrainInfoList[2]);
                    }
                }

                // RsCjView and RsHxView both fill MRsCjTrainInfo. If both are shown, RsHxView's
                // data is the one sent, because it is written last.
                if (_rsCjView != null && _rsCjView.GetShowState())
                {
                    data.MRsCjTrainInfo = _rsCjView.GetViewData();
                }

                if (_rsTssView != null && _rsTssView.GetShowState())
                {
                    data.MRsTSSTrainInfo = _rsTssView.GetViewData();
                }

                if (_rsHxView != null && _rsHxView.GetShowState())
                {
                    data.MRsCjTrainInfo = _rsHxView.GetViewData();
                }

                // RsSzjView replaces any game list set above. A null result shows a tip and stops;
                // otherwise Sumtime becomes the sum of the entries' Traintime values, e.g. 300 and
                // 600 give 900.
                if (_rsSzjView != null && _rsSzjView.GetShowState())
                {
                    data.MRsSZJTrainInfo = _rsSzjView.GetViewData();

                    if (data.MRsSZJTrainInfo == null)
                    {
                        CommonTools.OneBtnTip("请至少给一个训练项添加时间！");
                        return;
                    }

                    int time = 0;
                    foreach (RsSZJTrainInfoList jTrainInfoList in data.MRsSZJTrainInfo.MszjList)
                    {
                        time = time + jTrainInfoList.Traintime;
                    }
                    data.MTraininfo.Sumtime = time;
                }

                NetWorkManager.Instance.SendCmd(10321, 20321, data);
            }

        }

        /// <summary>
        /// Hiding leaves the sub-views, SelectGame and the stored timeout in place for the next
        /// show.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
        }

        /// <summary>
        /// Drops the clinic sub-views and SelectGame so that later setup creates new ones, and
        /// cancels the ResetActive call whose handle is held.
        /// </summary>
        public override void OnDestroy()
        {
            _rsCjView = null;
            _rsTssView = null;
            _rsSzjView = null;
            _rsHxView = null;
            if (mTimeout != null)
            {
                GlobalFunction.GTimer.DelTimeout(mTimeout);
                mTimeout = null;
            }
            SelectGame = null;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }

}
