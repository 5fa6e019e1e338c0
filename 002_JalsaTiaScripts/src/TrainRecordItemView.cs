/*
 * Builds a day-level row of the train-record list from a TrainRecordDayList, showing the day's
 * creation time, times and rates. Pressing the unfold button sends a training-type request for
 * that day through NetWorkManager. A type-list response passed to RefreshTypeList builds or reuses
 * one TrainRecordTypeItemView per type under the TrainProjectContent child. RefreshGameList
 * forwards game-level responses to the type row with the matching Recordtypeid. RefreshHight
 * resizes the row around those children, and collapsing or any refresh disposes them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IxriTro.Account;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class TrainRecordItemView : IPanel, System.IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        public TrainRecordDayList mTrainRecordDayList { get; private set; }
        /// <summary>
        /// Holds a copy of the last type-list response, which RefreshTypeList compares against the
        /// child rows by index.
        /// </summary>
        public List<TrainRecordTypeList> mTrainRecordTypeLists { get; private set; }//训练类型的列表
        public List<TrainRecordTypeItemView> mTrainRecordTypeItemViewLists { get; private set; }
        /// <summary>
        /// Maps Recordtypeid to its child row so that RefreshGameList can route a game response. It
        /// is rebuilt on every RefreshTypeList and cleared on collapse.
        /// </summary>
        public Dictionary<int, TrainRecordTypeItemView> mTrainRecordTypeItemViewDic { get; private set; }
        /// <summary>
        /// Supplies the user, people type and people id copied into each request, and is handed
        /// down to every child type row.
        /// </summary>
        private UserItemSuc mParam;

        private static GameObject copyGo;
        private TextMeshProUGUI mCreateTimeTx, mTrainTimeTx, mPlayTimeTx, mCorrectRateTextTx, mCompleteRateText;
        private Transform mSelectIcon;
        private Button mSelectBtn;
        private GameObject mDayTrainRecordContent;
        private bool mIsOpen;

        /// <summary>
        /// Opening turns the icon to 0 degrees and only sends the request; no rows appear until
        /// RefreshTypeList receives the answer. Closing turns the icon 90 degrees on z and disposes
        /// every child row from last to first. It then empties both collections, so later game
        /// responses find no row to route to.
        /// </summary>
        private void SetIsOpen(bool isOpen)
        {
            mIsOpen = isOpen;
            mSelectIcon.localEulerAngles = mIsOpen ? Vector3.zero : new Vector3(0, 0, 90);
            if (mIsOpen)
            {
                SendTrainTypeListReq();
            }
            else if (mTrainRecordTypeItemViewLists != null && mTrainRecordTypeItemViewLists.Count > 0)
            {
                for (int i = mTrainRecordTypeItemViewLists.Count - 1; i >= 0; i--)
                {
                    mTrainRecordTypeItemViewLists[i].Dispose();
                }
                mTrainRecordTypeItemViewLists.Clear();
                mTrainRecordTypeItemViewDic?.Clear();
            }
        }
        private void SendTrainTypeListReq()
        {//请求训练类型
            // The request identifies the person through mParam and the day through the day
            // record's UgarId.
            TrainRecordTypeReq req = new TrainRecordTypeReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid,
                },
                Id = mTrainRecordDayList.UgarId
            };

            // SendCmd receives the request code together with the response code it expects. The
            // response itself is not handled in this class.
            NetWorkManager.Instance.SendCmd((ushort)TrainRecordCode.TrainRecordType10261_CREQ, (ushort)TrainRecordCode.TrainRecordType20261_SREP, req);
        }

        /// <summary>
        /// mParam and the day data are both set before OnShow, because OnRefresh reads the day data
        /// and a later click reads mParam to build the request.
        /// </summary>
        public TrainRecordItemView(GameObject parent, TrainRecordDayList cm, UserItemSuc param)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = (GameObject)Resources.Load("UI/UserManager/TrainRecord/Rs_Item/TrainRecordItem");
            }
            Root = GameObject.Instantiate(copyGo);
            Root.SetParentAndReset(Parent);
            Init();
            InitEvent();
            this.mParam = param;
            this.mTrainRecordDayList = cm;
            OnShow();
        }
        public void ReSetData(TrainRecordDayList cm)
        {
            this.mTrainRecordDayList = cm;
            OnRefresh();
        }
        public void Init()
        {
            mCreateTimeTx = Root.GetChildUIScript<TextMeshProUGUI>("itemcontent/DateText");
            mTrainTimeTx = Root.GetChildUIScript<TextMeshProUGUI>("itemcontent/TrainTimeText");
            mPlayTimeTx = Root.GetChildUIScript<TextMeshProUGUI>("itemcontent/PlayTimeText");
            mCorrectRateTextTx = Root.GetChildUIScript<TextMeshProUGUI>("itemcontent/CorrectRateText");
            mCompleteRateText = Root.GetChildUIScript<TextMeshProUGUI>("itemcontent/CompleteRateText");
            mSelectIcon = Root.GetChildUIScript<Transform>("itemcontent/UnfoldButton/Img");
            mSelectBtn = Root.GetChildUIScript<Button>("itemcontent/UnfoldButton");
            // Container that type rows are created under, and whose height RefreshHight sets.
            mDayTrainRecordContent = Root.FindChildObj("TrainProjectContent");

        }

        public void InitEvent()
        {
            mSelectBtn.onClick.AddListener(OnSelectClick);
        }

        /// <summary>
        /// Reconciles child rows with the response by index. Existing rows at index i get
        /// ReSetData, which also collapses them. Missing rows are created and appended, and rows
        /// past the new count are disposed from the end. For example, three rows and one type
        /// refresh row 0 and dispose rows 2 and 1. If two types share a Recordtypeid, the later one
        /// wins the dictionary slot.
        /// </summary>
        public void RefreshTypeList(TrainRecordTypeSuc data)
        {
            mTrainRecordTypeLists = data.MList.ToList();
            if (mTrainRecordTypeItemViewLists == null)
            {
                mTrainRecordTypeItemViewLists = new List<TrainRecordTypeItemView>();
            }
            if (mTrainRecordTypeItemViewDic == null)
            {
                mTrainRecordTypeItemViewDic = new Dictionary<int, TrainRecordTypeItemView>();
            }
            else
            {
                mTrainRecordTypeItemViewDic.Clear();
            }

            // With an empty response this loop is skipped, and the trim below disposes every
            // existing row.
            if (mTrainRecordTypeLists.Count > 0)
            {
                for (int i = 0; i < mTrainRecordTypeLists.Count; i++)
                {
                    if (mTrainRecordTypeItemViewLists.Count > i)
                    {
                        mTrainRecordTypeItemViewLists[i].ReSetData(mTrainRecordTypeLists[i]);
                    }
                    else
                    {
                        TrainRecordTypeItemView tItemView = new TrainRecordTypeItemView(mDayTrainRecordContent, mTrainRecordTypeLists[i], mParam);
                        mTrainRecordTypeItemViewLists.Add(tItemView);
                    }

                    mTrainRecordTypeItemViewDic[mTrainRecordTypeLists[i].Recordtypeid] = mTrainRecordTypeItemViewLists[i];
                }
            }
            if (mTrainRecordTypeItemViewLists.Count > mTrainRecordTypeLists.Count)
            {
                for (int i = mTrainRecordTypeItemViewLists.Count - 1; i >= mTrainRecordTypeLists.Count; i--)
                {
                    mTrainRecordTypeItemViewLists[i].Dispose();
                    mTrainRecordTypeItemViewLists.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// An empty response is ignored. Otherwise the whole response goes to the row keyed by the
        /// first entry's Recordtypeid, so every entry is taken to share it. An id with no matching
        /// row is dropped.
        /// </summary>
        public void RefreshGameList(TrainRecordGameSuc data)
        {
            if (data.MList.Count == 0)
            {
                return;
            }
            int recordtypeid = data.MList[0].Recordtypeid;
            if (mTrainRecordTypeItemViewDic.ContainsKey(recordtypeid))
            {
                mTrainRecordTypeItemViewDic[recordtypeid].RefreshGameList(data);
            }
        }

        public void OnShow()
        {
            OnRefresh();
        }

        /// <summary>
        /// Collapses first, which disposes any child rows, then redraws the labels. Accuracy and
        /// Tascomrates are fractions parsed with the invariant culture and scaled by 100, with
        /// "0.##" dropping trailing zeros: "0.5" shows as "50%" and "0.12345" as "12.35%". An empty
        /// or non-numeric string makes float.Parse throw a FormatException.
        /// </summary>
        private void OnRefresh()
        {
            SetIsOpen(false);
            mCreateTimeTx.SetText(Tool.GetDateStr(mTrainRecordDayList.Creattime, "yyyy-MM-dd HH:mm:ss"), true);
            // TrainTime and Playtime are split by 60 into zero-padded parts, so 61 shows as
            // "01:01".
            mTrainTimeTx.SetText((mTrainRecordDayList.TrainTime / 60).ToString("00") + ":" + (mTrainRecordDayList.TrainTime % 60).ToString("00"), true);
            mPlayTimeTx.SetText((mTrainRecordDayList.Playtime / 60).ToString("00") + ":" + (mTrainRecordDayList.Playtime % 60).ToString("00"), true);
            mCorrectRateTextTx.SetText((float.Parse(mTrainRecordDayList.Accuracy, CultureInfo.InvariantCulture) * 100f).ToString("0.##") + "%", true);
            mCompleteRateText.SetText((float.Parse(mTrainRecordDayList.Tascomrates, CultureInfo.InvariantCulture) * 100f).ToString("0.##") + "%", true);
        }

        /// <summary>
        /// Each type row first recomputes its own height, then those heights are summed into the
        /// content height. No layout spacing or padding is added to the sum. The day row becomes 79
        /// plus that sum, so child rows of 50 and 130 give 259. With no children the row is 79 and
        /// the content is 0.
        /// </summary>
        public void RefreshHight()
        {
            float mChildSizeDelta_Y = 0;
            if (mTrainRecordTypeItemViewLists != null && mTrainRecordTypeItemViewLists.Count > 0)
            {
                for (int i = 0; i < mTrainRecordTypeItemViewLists.Count; i++)
                {
                    mTrainRecordTypeItemViewLists[i].RefreshHight();
                    mChildSizeDelta_Y += mTrainRecordTypeItemViewLists[i].Root.GetComponent<RectTransform>().sizeDelta.y;
                }
            }
            mDayTrainRecordContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
            mDayTrainRecordContent.GetComponent<RectTransform>().sizeDelta = new Vector2(mDayTrainRecordContent.GetComponent<RectTransform>().sizeDelta.x, mChildSizeDelta_Y);

            float itemHight = 79 + mChildSizeDelta_Y;
            // The root is only written when its height actually changes.
            if (Root.GetComponent<RectTransform>().sizeDelta.y != itemHight)
            {
                Root.GetComponent<RectTransform>().sizeDelta = new Vector2(Root.GetComponent<RectTransform>().sizeDelta.x, itemHight);
            }
        }

        private void OnSelectClick()
        {
            SetIsOpen(!mIsOpen);
        }

        public void OnHide()
        {
        }

        public void OnBack()
        {
        }

        public void OnDestroy()
        {
        }

        public bool Update()
        {
            return false;
        }

        /// <summary>
        /// Destroys the root together with the child rows' objects parented under it; the child
        /// view objects remain in the list.
        /// </summary>
        public void Dispose()
        {
            GameObject.Destroy(this.Root);
        }
    }
}
