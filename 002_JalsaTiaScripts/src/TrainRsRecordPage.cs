using System.Collections.Generic;
using IxriTro.Account;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Record page of types 1 and 2: one folding row per training day (TrainRecordItemView). The
    /// type and game replies of an opened row come back here and go to the row of their day.
    /// </summary>
    public class TrainRsRecordPage : IPanel, System.IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        private UserItemSuc mParam;
        private GameObject mScrollContent;
        private List<TrainRecordItemView> mTrainRecordItemViewList = new List<TrainRecordItemView>();

        public TrainRsRecordPage(GameObject parent, UserItemSuc param)
        {
            Parent = parent;
            Root = GameObject.Instantiate(Resources.Load<GameObject>("UI/UserManager/TrainRecord/TrainRsRecordPage"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            mParam = param;
            OnShow();
        }

        public void Init()
        {
            mScrollContent = GameObjectTool.FindChildObj(Root, "CureRecordContent/Viewport/Content");
        }

        public void InitEvent()
        {
        }

        /// <summary>
        /// Refills the day rows by position, makes the missing ones and drops the rest.
        /// </summary>
        public void RefreshTrainList(TrainRecordDaySuc data)
        {
            for (int i = 0; i < data.MList.Count; i++)
            {
                if (i < mTrainRecordItemViewList.Count)
                {
                    mTrainRecordItemViewList[i].ReSetData(data.MList[i]);
                }
                else
                {
                    mTrainRecordItemViewList.Add(new TrainRecordItemView(mScrollContent, data.MList[i], mParam));
                }
            }
            for (int i = mTrainRecordItemViewList.Count - 1; i >= data.MList.Count; i--)
            {
                mTrainRecordItemViewList[i].Dispose();
                mTrainRecordItemViewList.RemoveAt(i);
            }
        }

        public void RefreshTrainTypeList(TrainRecordTypeSuc data)
        {
            if (data.MList.Count == 0)
            {
                return;
            }
            GetItemView(data.MList[0].UgarId)?.RefreshTypeList(data);
        }

        public void RefreshTrainGameList(TrainRecordGameSuc data)
        {
            if (data.MList.Count == 0)
            {
                return;
            }
            GetItemView(data.MList[0].UgarId)?.RefreshGameList(data);
        }

        private TrainRecordItemView GetItemView(int ugarId)
        {
            return mTrainRecordItemViewList.Find(v => v.mTrainRecordDayList.UgarId == ugarId);
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void OnBack()
        {
        }

        /// <summary>
        /// The rows change height as they fold open and shut; their sizes follow each frame.
        /// </summary>
        public bool Update()
        {
            foreach (TrainRecordItemView view in mTrainRecordItemViewList)
            {
                view.RefreshHight();
            }
            return false;
        }

        public void OnDestroy()
        {
        }

        public void Dispose()
        {
            Object.Destroy(Root);
        }
    }
}
