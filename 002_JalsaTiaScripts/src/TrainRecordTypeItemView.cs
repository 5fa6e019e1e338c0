/*
 * Builds the type-level row that sits inside a day row and shows one training type's name, times
 * and rates. Unfolding sends a game-list request carrying this record's creation time, type,
 * UgarId, eye and record type id. RefreshGameList turns the response into TrainRecordGameItemView
 * rows under the TrainGameContent child, reusing rows by index. RefreshHight sizes that content
 * and the row around the rows' current heights. Collapsing or redrawing disposes the game rows.
 */
using System.Collections.Generic;
using System.Linq;
using IxriTro.Account;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
namespace JalsaTia.Scripts
{
    public class TrainRecordTypeItemView : IPanel, System.IDisposable
    {
        /// <summary>
        /// Carries the user, people type and people id copied into each game-list request. The
        /// constructor sets it after the data.
        /// </summary>
        public UserItemSuc mParam;

        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        private static GameObject copyGo;
        public TrainRecordTypeList mTrainRecordTypeList { get; private set; }
        public List<TrainRecordGameList> mTrainRecordGameLists { get; private set; }
        public List<TrainRecordGameItemView> mTrainRecordGameItemViewLists { get; private set; }

        /// <summary>
        /// Maps Gameid to its game row. It is cleared and refilled on every RefreshGameList, and a
        /// later duplicate Gameid overwrites the earlier one.
        /// </summary>
        public Dictionary<int, TrainRecordGameItemView> mTrainRecordGameItemViewDic { get; private set; }
        [HideInInspector]
        public TextMeshProUGUI TypeText, TrainTimeText, PlayTimeText, CorrectRateText, CompleteRateText;
        /// <summary>
        /// UnfoldButton and mSelectBtn are looked up by the same path; the click listener is
        /// attached through mSelectBtn.
        /// </summary>
        [HideInInspector]
        public Button UnfoldButton;
        [HideInInspector]
        public Transform ChildrenContent;
        private Transform mSelectIcon;
        private Button mSelectBtn;
        private bool mIsOpen;

        /// <summary>
        /// Opening only sends the request, and rows appear once RefreshGameList runs. Closing
        /// disposes the game rows from last to first and empties the list.
        /// </summary>
        private void SetIsOpen(bool isOpen)
        {
            mIsOpen = isOpen;
            mSelectIcon.localEulerAngles = mIsOpen ? Vector3.zero : new Vector3(0, 0, 90);
            if (mIsOpen)
            {
                SendTrainGameListReq();
            }
            else if (mTrainRecordGameItemViewLists != null && mTrainRecordGameItemViewLists.Count > 0)
            {
                for (int i = mTrainRecordGameItemViewLists.Count - 1; i >= 0; i--)
                {
                    mTrainRecordGameItemViewLists[i].Dispose();
                }
                mTrainRecordGameItemViewLists.Clear();
            }
        }
        public TrainRecordTypeItemView(GameObject parent, TrainRecordTypeList cm, UserItemSuc param)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = (GameObject)Resources.Load("UI/UserManager/TrainRecord/Rs_Item/TrainRecordTypeItem");
            }
            Root = GameObject.Instantiate(copyGo);
            Root.SetParentAndReset(Parent);
            // A point anchor at the left middle keeps the row's own sizeDelta, which RefreshHight
            // sets later.
            Root.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
            Root.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
            Init();
            InitEvent();
            // Both fields must be set before OnShow, because OnRefresh reads the type data.
            // SetIsOpen(false) there does not read mParam.
            this.mTrainRecordTypeList = cm;
            this.mParam = param;
            OnShow();
        }
        public void ReSetData(TrainRecordTypeList cm)
        {
            this.mTrainRecordTypeList = cm;
            OnRefresh();
        }
        public void Init()
        {
            TypeText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/TypeText");
            TrainTimeText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/TrainTimeText");
            PlayTimeText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/PlayTimeText");
            CorrectRateText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/CorrectRateText");
            CompleteRateText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/CompleteRateText");
            UnfoldButton = Root.GetChildUIScript<Button>("ItemContent/UnfoldButton");
            // Game rows are created under this transform, and RefreshHight measures its children.
            ChildrenContent = Root.FindChildObj("TrainGameContent").transform;
            mSelectIcon = Root.GetChildUIScript<Transform>("ItemContent/UnfoldButton/Img");
            mSelectBtn = Root.GetChildUIScript<Button>("ItemContent/UnfoldButton");
        }

        public void InitEvent()
        {
            mSelectBtn.onClick.AddListener(OnSelectClick);
        }

        private void SendTrainGameListReq()
        {
            // The request rebuilds the person identity from mParam and copies the identifying
            // fields of this type record, so the server can return the games for exactly this
            // record.
            TrainRecordGameReq req = new TrainRecordGameReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid,
                },
                Creattime = mTrainRecordTypeList.Creattime,
                Typeid = mTrainRecordTypeList.Typeid,
                UgarId = mTrainRecordTypeList.UgarId,
                Directeye = mTrainRecordTypeList.Directeye,
                Recordtypeid = mTrainRecordTypeList.Recordtypeid,
            };

            NetWorkManager.Instance.SendCmd((ushort)TrainRecordCode.TrainRecordGame10271_CREQ, (ushort)TrainRecordCode.TrainRecordGame20271_SREP, req);
        }

        public void OnShow()
        {
            OnRefresh();
        }

        /// <summary>
        /// Collapses first, then redraws. Times are split by 60 into zero-padded parts, so 90 shows
        /// as "01:30". Accuracy and Tascomrates are parsed with the current culture's number
        /// format, scaled by 100 and shown with up to two decimals plus "%". An empty or
        /// non-numeric string makes float.Parse throw.
        /// </summary>
        private void OnRefresh()
        {
            SetIsOpen(false);
            TypeText.text = mTrainRecordTypeList.Name;
            TrainTimeText.text = (mTrainRecordTypeList.TrainTime / 60).ToString("00") + ":" + (mTrainRecordTypeList.TrainTime % 60).ToString("00");
            PlayTimeText.text = (mTrainRecordTypeList.Playtime / 60).ToString("00") + ":" + (mTrainRecordTypeList.Playtime % 60).ToString("00");
            CorrectRateText.text = (float.Parse(mTrainRecordTypeList.Accuracy) * 100f).ToString("0.##") + "%";
            CompleteRateText.text = (float.Parse(mTrainRecordTypeList.Tascomrates) * 100f).ToString("0.##") + "%";
        }

        /// <summary>
        /// Same index-based reconciliation as the day row: rows at existing indexes get ReSetData,
        /// missing rows are appended under ChildrenContent, and extra rows are disposed from the
        /// end. Two games and four rows therefore refresh rows 0 and 1 and dispose rows 3 and 2.
        /// </summary>
        public void RefreshGameList(TrainRecordGameSuc data)
        {
            mTrainRecordGameLists = data.MList.ToList();
            if (mTrainRecordGameItemViewLists == null)
            {
                mTrainRecordGameItemViewLists = new List<TrainRecordGameItemView>();
            }
            if (mTrainRecordGameItemViewDic == null)
            {
                mTrainRecordGameItemViewDic = new Dictionary<int, TrainRecordGameItemView>();
            }
            else
            {
                mTrainRecordGameItemViewDic.Clear();
            }

            // An empty response skips this loop, and the trim below then disposes all rows.
            if (mTrainRecordGameLists.Count > 0)
            {
                for (int i = 0; i < mTrainRecordGameLists.Count; i++)
                {
                    if (mTrainRecordGameItemViewLists.Count > i)
                    {
                        mTrainRecordGameItemViewLists[i].ReSetData(mTrainRecordGameLists[i]);
                    }
                    else
                    {
                        TrainRecordGameItemView tItemView = new TrainRecordGameItemView(ChildrenContent.gameObject, mTrainRecordGameLists[i]);
                        mTrainRecordGameItemViewLists.Add(tItemView);
                    }

                    mTrainRecordGameItemViewDic[mTrainRecordGameLists[i].Gameid] = mTrainRecordGameItemViewLists[i];
                }
            }
            if (mTrainRecordGameItemViewLists.Count > mTrainRecordGameLists.Count)
            {
                for (int i = mTrainRecordGameItemViewLists.Count - 1; i >= mTrainRecordGameLists.Count; i--)
                {
                    mTrainRecordGameItemViewLists[i].Dispose();
                    mTrainRecordGameItemViewLists.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Runs the vertical layout first, then sums the sizeDelta height of every direct child of
        /// ChildrenContent, not only the tracked rows. The content takes that sum and the row
        /// becomes 50 plus it, so three children of 60 give 230. Spacing and padding are not
        /// included.
        /// </summary>
        public void RefreshHight()
        {
            ChildrenContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
            float mChildSizeDelta_Y = 0;
            for (int i = 0; i < ChildrenContent.childCount; i++)
            {
                mChildSizeDelta_Y += ChildrenContent.GetChild(i).GetComponent<RectTransform>().sizeDelta.y;
            }
            ChildrenContent.GetComponent<RectTransform>().sizeDelta = new Vector2(ChildrenContent.GetComponent<RectTransform>().sizeDelta.x, mChildSizeDelta_Y);

            float itemHight = 50 + mChildSizeDelta_Y;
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
        /// Destroys the root; the game rows' objects go with it because they are parented under
        /// ChildrenContent.
        /// </summary>
        public void Dispose()
        {
            GameObject.Destroy(this.Root);
        }
    }
}
