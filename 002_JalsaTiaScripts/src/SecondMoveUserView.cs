/*
 * Second migration panel: shows two training-plan columns, an optional doctor choice and a confirm
 * button that sends the bind. SecondMoveUserLogic feeds it: SaveData sets the People ids,
 * mCheckUserId the selected item's id, GetDoctor the dropdown and GetTrainInfo the plan columns.
 * GetTrainInfo turns each TrainInfo into a text through CreatTrainProject, which appends to
 * mTextList, then lays the texts out four per item row. OnMoveUser picks Bindtrain from the
 * toggles and sends UserBindReq, and ReceiveInformation confirms success and returns to the
 * user-control menu.
 */
using IxriTro.Account;
using IxriTro.Record;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{/// <summary>
/// 用户管理页面
/// </summary>
    internal class SecondMoveUserView : BasePanelAdapter
    {
        private Toggle mOldTg;
        private Toggle mNewTg;
        private GameObject mItem;
        private GameObject mItemText;
        private GameObject mNewParent;
        private GameObject mOldParent;
        private TMP_Dropdown mDoctorTypeDp;
        private GameObject mNoting;
        private GameObject mDoctor;
        private Button mConfirmBtn;
        /// <summary>
        /// Number of item rows, four texts each.
        /// </summary>
        private int mItemSum;
        private int mPrijectTextSum;
        private string trainTime;
        private List<GameObject> mItemList;
        /// <summary>
        /// Texts built by CreatTrainProject for the call in progress; cleared at the start of
        /// GetTrainInfo.
        /// </summary>
        private List<string> mTextList;
        private List<GameObject> mCopyText;
        /// <summary>
        /// Options and mDoctorId grow together, so option i belongs to mDoctorId[i].
        /// </summary>
        private List<TMP_Dropdown.OptionData> opts;
        private List<int> mDoctorId;
        /// <summary>
        /// 0 when the old toggle is on, otherwise 1; sent as Bindtrain.
        /// </summary>
        private int mBindTrain;
        private List<TrainInfo> trains;
        /// <summary>
        /// Scratch value overwritten by each CreatTrainProject call, like trainTime and
        /// mProjectEye.
        /// </summary>
        private string mProject;
        /// <summary>
        /// Set by SecondMoveUserLogic.OnOpen; sent as Bindpeopleid.
        /// </summary>
        public int mCheckUserId;
        private string mProjectEye;
        private string mPepoleId;
        private int mUserId;
        private int mPepoleType;
        public static string PanelName
        {
            get { return "PANEL_SECOND_MOVE_USER_VIEW"; }
        }

        public SecondMoveUserView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/MoveUser/SecondMoveUserPanel_new");
        }

        public override void Init()
        {
            base.Init();
            mOldTg= GameObjectTool.GetChildUIScript<Toggle>(Root, "SelectGroup/OldToggle");
            mNewTg= GameObjectTool.GetChildUIScript<Toggle>(Root, "SelectGroup/NewToggle");
            mItem = GameObjectTool.FindChildObj(Root, "item");
            mItemText = GameObjectTool.FindChildObj(Root, "ItemText");
            mOldParent= GameObjectTool.FindChildObj(Root, "OldProject/Content/");
            mNewParent = GameObjectTool.FindChildObj(Root, "NewProject/Content/");
            mDoctorTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Doctor/DoctorTypeDropdown");
            mNoting= GameObjectTool.FindChildObj(Root, "Nothing");
            mDoctor= GameObjectTool.FindChildObj(Root, "Doctor");
            mConfirmBtn= GameObjectTool.GetChildUIScript<Button>(Root, "ConfirmButton");
            // The doctor section starts hidden and is shown only when GetDoctor receives a reply;
            // OnMoveUser sends a doctor id only while it is visible.
            GameObjectTool.SetActiveSelf(mDoctor, false);
            opts = new List<TMP_Dropdown.OptionData>();
            mItemList = new List<GameObject>();
            mCopyText = new List<GameObject>();
            mTextList = new List<string>();
            mDoctorId = new List<int>();
            trains = new List<TrainInfo>();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mConfirmBtn.onClick.AddListener(OnMoveUser);
        }

        public override void OnShow()
        {
            base.OnShow();
        }

        /// <summary>
        /// Only the People ids are kept; they become the People of the bind request.
        /// </summary>
        public void SaveData(ListReq lq)
        {
            mPepoleId = lq.People.Peopleid;
            mPepoleType = lq.People.Peopletype;
            mUserId = lq.People.Userid;
        }

        private void OnMoveUser()
        {
            // Any state but the old toggle on counts as 1, including both toggles off.
            if (mOldTg.isOn)
            {
                mBindTrain = 0;
            }
            else
            {
                mBindTrain = 1;
            }
            EmptyReturn er = new EmptyReturn()
            {
                Peopleid = mPepoleId,
                Userid = mUserId,
                Peopletype = mPepoleType
            };
            // The bounds check keeps an empty doctor list (index 0, no ids) from indexing
            // mDoctorId; the bind then goes without a doctor id.
            if (mDoctor.activeSelf && mDoctorTypeDp.value < mDoctorId.Count)
            {
                //医生
                UserBindReq userbindReq = new UserBindReq()
                {
                   People= er,
                   Doctorid= mDoctorId[mDoctorTypeDp.value],
                   Bindtrain= mBindTrain,
                   Bindpeopleid= mCheckUserId
                };
                BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.UserBind, (ushort)ProtoSecondType.UserBind, userbindReq);
            }
            else
            {
              
                //没医生
                UserBindReq userbindReq = new UserBindReq()
                {
                    People = er,
                    Bindtrain = mBindTrain,
                    Bindpeopleid = mCheckUserId
                };
                BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.UserBind, (ushort)ProtoSecondType.UserBind, userbindReq);
            }
        }

        public void ReceiveInformation(EmptyReturn em)
        {
            // Closing and menu navigation wait for the tip's button, so the panel stays until the
            // user confirms.
            CommonTools.OneBtnTip("迁移成功",()=> {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_SECOND_MOVE_USER_CLOSE", null);
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_VIEW_OPEN", new MenuBaseModel().Init(MenuEnum.MENU_CONTENT.USER_CONTROL));
            });
        }

        public List<TrainInfo> CreatTrainList(RsTrainInfoSuc rs)
        {
            // Reuses and returns the shared trains list, so a later call overwrites what an
            // earlier caller received.
            trains.Clear();
            for (int i = 0; i < rs.MList.Count; i++)
            {
                trains.Add(rs.MList[i].MTraininfo);
            }
            return trains;
        }
        public void GetTrainInfo(List<TrainInfo> list,bool isNew)
        {
            if (isNew)
            {
                // Object.Destroy is deferred to the end of the frame, so childCount and
                // GetChild(i) stay valid through the loop.
                int newNum = mNewParent.transform.childCount;
                if (newNum > 0)
                {
                    for (int i = 0; i < newNum; i++)
                    {
                        UnityEngine.Object.Destroy(mNewParent.transform.GetChild(i).gameObject);
                    }
                }
            }
            else
            {
                int oldNum = mOldParent.transform.childCount;
                if (oldNum > 0)
                {
                    for (int i = 0; i < oldNum; i++)
                    {
                        UnityEngine.Object.Destroy(mOldParent.transform.GetChild(i).gameObject);
                    }
                }
            }
            // These lists serve both columns, so each call starts empty whichever column it fills.
            mItemList.Clear();
            mCopyText.Clear();
            mTextList.Clear();

            if (list.Count == 0)
            {
                Logger.Log("没有新的训练方案");
                return ;
            }
            // mItemSum is ceil(count/4): 5 entries give 2, 17 give (17+3)/4 = 5.
            if (list.Count <= 4)
            {
                mItemSum = 1;
            }
            else if (list.Count <= 8)
            {
                mItemSum = 2;
            }
            else if (list.Count <= 12)
            {
                mItemSum = 3;
            }
            else if (list.Count <= 16)
            {
                mItemSum = 4;
            }
            else
            {
                mItemSum = (list.Count + 3) / 4;
            }
            mPrijectTextSum = list.Count;

            for (int i=0; i < mItemSum; i++)
            {
                // The text loop sits inside the row loop, so mTextList holds mItemSum copies of
                // the texts; the layout below reads only the first list.Count, the first copy in
                // order.
                for (int j = 0; j < list.Count; j++)
                {
                    CreatTrainProject(list[j].Traintype, list[j].Sumtime, list[j].EyeNMT);
                }
                if (isNew)
                {
                    mItemList.Add(GameObjectTool.AddChild(mNewParent, mItem));
                }
                else
                {
                    mItemList.Add(GameObjectTool.AddChild(mOldParent, mItem));
                }
            }

            // Every branch places text i in row i/4, child i%4: text 9 goes to row 2, child 1.
            // Each item prefab needs at least four children with a TextMeshProUGUI.
            for (int i = 0; i < mPrijectTextSum; i++)
            {
                if (i <= 3)
                {
                    mItemList[0].transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = mTextList[i];
                }
                else if(i <= 7)
                {
                    mItemList[1].transform.GetChild(i - 4).GetComponent<TextMeshProUGUI>().text = mTextList[i];
                }
                else if (i <= 11)
                {
                    mItemList[2].transform.GetChild(i - 8).GetComponent<TextMeshProUGUI>().text = mTextList[i];
                }
                else
                {
                    mItemList[i / 4].transform.GetChild(i % 4).GetComponent<TextMeshProUGUI>().text = mTextList[i];
                }
            }
            
        }

        public void GetDoctor(DoctorListSuc doctorList)
        {
            // opts and mDoctorId are not cleared here, so each reply appends to the entries
            // already present.
            GameObjectTool.SetActiveSelf(mDoctor, true);
            for (int i = 0; i < doctorList.MList.Count; i++)
            {
                Debug.Log("doctorList" + doctorList.MList[i].Szname);
                opts.Add(new TMP_Dropdown.OptionData(doctorList.MList[i].Szname));
                mDoctorId.Add(doctorList.MList[i].Doctorid);
            }
            mDoctorTypeDp.options = opts;
        }

        private void CreatTrainProject(int traintype,int time,int eye)
        {
            // A type without a case keeps mProject from the previous call.
            switch (traintype)
            {
                case 1:
                    mProject = "视觉刺激";
                    break;
                case 2:
                    mProject = "视觉精细";
                    break;
                case 3:
                    mProject = "同时视";
                    break;
                case 4:
                    mProject = "融合";
                    break;
                case 5:
                    mProject = "立体视";
                    break;
                case 22:
                    mProject = "红光闪烁";
                    break;
                case 23:
                    mProject = "视知觉";
                    break;
                case 24:
                    mProject = "gabor刺激";
                    break;
                case 16:
                    mProject = "重叠训练";
                    break;
                case 17:
                    mProject = "平面融像";
                    break;
                case 18:
                    mProject = "立体视训练";
                    break;
                case 19:
                    mProject = "注视训练";
                    break;
                case 20:
                    mProject = "扫视训练";
                    break;
                case 21:
                    mProject = "跟随训练";
                    break;
                case 25:
                    mProject = "对比度训练";
                    break;
            }
            // Integer division truncates: 150 gives 2分钟.
            trainTime = ((time / 60).ToString()) + "分钟";
            // eye 0, 1 and anything else choose left, right or both eyes; types 3/16 and 4/17 use
            // their own wording for each.
            if (eye == 0)
            {
                if(traintype == 3 || traintype == 16)
                {
                    mProjectEye = "左眼被抑制";
                }
                else if (traintype == 4 || traintype == 17)
                {
                    mProjectEye = "分开训练";
                }
                else
                {
                    mProjectEye = "左眼";
                }
            }
            else if (eye == 1)
            {
                if (traintype == 3 || traintype == 16)
                {
                    mProjectEye = "右眼被抑制";
                }
                else if (traintype == 4 || traintype == 17)
                {
                    mProjectEye = "辐辏训练";
                }
                else
                {
                    mProjectEye = "右眼";
                }
            }
            else
            {
                if (traintype == 3 || traintype == 16)
                {
                    mProjectEye = "交替抑制";
                }
                else if (traintype == 4 || traintype == 17)
                {
                    mProjectEye = "双眼训练";
                }
                else
                {
                    mProjectEye = "双眼";
                }
            }
            // Appended in call order, which GetTrainInfo relies on to map text i to entry i.
            mTextList.Add(mProject + mProjectEye+trainTime);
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
    }
    /// <summary>
    /// Carries the target account's type and the prepared bind request from MoveUserView to
    /// SecondMoveUserLogic.OnOpen; private setters fix the values at construction.
    /// </summary>
    public class SecondMoveUserViewData
    {
        public int PeopleType { get; private set; }
        public UserBindReq Data { get; private set; }
        public SecondMoveUserViewData(int peopleType, UserBindReq data)
        {
            this.PeopleType = peopleType;
            this.Data = data;
        }
    }
}
