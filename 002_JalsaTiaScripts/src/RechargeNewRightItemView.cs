/*
 * Shows the recharge history list in the right column of the new recharge panel. InitView binds
 * the scroll rect, the vertical scrollbar and the content node, hides the root and starts the
 * request throttle clock. RefreshHisList stores the latest record reply, reuses or creates one
 * RechargeHistoryItemView per record, hides the spare ones and then shows the column. Scrolling
 * near either end moves the shared RechargeNewView.CurPageIndex and dispatches a refresh event
 * carrying the people id and type, which RechargeNewLogic turns into a new history request. No
 * paging happens until a first reply has been stored.
 */
using IxriTro.Account;
using IxriTro.Record;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RechargeNewRightItemView
    {
        private ScrollRect mRightItemScrollRect;
        private Scrollbar mRightItemScrollbar;
        private GameObject mRightItemContent;

        private UserItemSuc mUserItemSuc;
        private int mTotalnum;//充值记录总条数
        /// <summary>
        /// This holds the records from the latest reply. Item views are matched to it by index.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<RghRecordList> mMRghRecordList;
        private DateTime mLastReqDateTime;
        private List<RechargeHistoryItemView> rechargeHistoryItemViews = new List<RechargeHistoryItemView>();
        private RghRecordSuc mRghRecordSuc;

        public GameObject Root { get; private set; }
        public void SetParams(UserItemSuc itemSuc)
        {
            mUserItemSuc = itemSuc;
        }
        public void InitView(GameObject parent)
        {
            Root = parent;
            mRightItemScrollRect = GameObjectTool.GetChildUIScript<ScrollRect>(Root, "Scroll View");
            mRightItemScrollbar=GameObjectTool.GetChildUIScript<Scrollbar>(Root, "Scroll View/Scrollbar Vertical");
            mRightItemContent = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content");


            GameObjectTool.SetActiveSelf(Root, false);
            // This is the throttle's starting point, so scroll ends reached within two seconds of
            // InitView are ignored.
            mLastReqDateTime = DateTime.Now;
        }

        public void InitEvent()
        {
            mRightItemScrollbar.onValueChanged.AddListener((float value) =>
            {
                OnRightItemScrollChange(value);
            });
        }

        private void OnRightItemScrollChange(float value)
        {
            // Only scrollbar values within 0.02 of either end trigger paging.
            if (value >= 0.98f || value <= 0.02f)
            {
                if (mRghRecordSuc != null)
                {
                    // At most one page request is sent every two seconds.
                    if (DateTime.Now - mLastReqDateTime < TimeSpan.FromSeconds(2))
                    {
                        return;
                    }
                
                    if (value >= 0.98f)
                    {//向下滚动
                        RechargeNewView.CurPageIndex++;
                    }

                    if (value <= 0.02f)
                    {//向上滚动到顶部
                        RechargeNewView.CurPageIndex--;
                    }

                    // The page is clamped to mTotalnum / 10 + 1 using integer division, then
                    // raised to at least 1. For example, 25 records cap the page at 3, and
                    // stepping back from page 1 stays on 1.
                    RechargeNewView.CurPageIndex = Mathf.Min(RechargeNewView.CurPageIndex, mTotalnum / 10 + 1);
                    if (RechargeNewView.CurPageIndex < 1)
                    {
                        RechargeNewView.CurPageIndex = 1;
                    }
                    mLastReqDateTime = DateTime.Now;
                    // The payload "peopleid:peopletype" is split on the colon by
                    // RechargeNewLogic.OnRefreshRechargeRecordHistory.
                    PanelEventsCenter.sNotifier.DispatchCmd("EVENT_REFRESH_RECHARGE_RECORD_HISTORY", string.Format("{0}:{1}", mRghRecordSuc.Peopleid, mRghRecordSuc.Peopletype));
                }
            }
        }

        public void OnShow()
        {
            Refresh();
        }

        public void OnBack()
        {

        }

        public void OnHide()
        {

        }

        public void OnDestroy()
        {

        }

        public void Dispose()
        {

        }

        public void Refresh()
        {

        }
        public void RefreshHisList(RghRecordSuc data)
        {
            mRghRecordSuc = data;
            // Totalnum is kept for the page clamp in the scroll handler.
            mTotalnum = data.Totalnum;
            mMRghRecordList = data.MRghRecordList;
            int length = mMRghRecordList.Count;

            Logger.Log(string.Format("RefreshHisList mTotalnum:{0} listCount:{1}", mTotalnum, length));

            RechargeHistoryItemView itemView = null;
            for (int i = 0; i < length; i++)
            {
                // The pool grows only when a reply has more records than existing views. Existing
                // views are reused in order.
                if (i >= rechargeHistoryItemViews.Count)
                {
                    itemView = new RechargeHistoryItemView(mRightItemContent);
                    rechargeHistoryItemViews.Add(itemView); 
                }
                else
                {
                    itemView = rechargeHistoryItemViews[i];
                }

                itemView.Refresh(mMRghRecordList[i]);
            }

            // Surplus views from a longer earlier list are hidden rather than destroyed, so they
            // can be reused later.
            for (int i = length; i < rechargeHistoryItemViews.Count; i++)
            {
                rechargeHistoryItemViews[i].OnHide();
            }

            GameObjectTool.SetActiveSelf(Root, true);
        }
    }

}
