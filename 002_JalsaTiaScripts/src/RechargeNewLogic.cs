/*
 * Controls the new recharge panel. Init registers open and close notifications. OnOpen stores the
 * UserItemSuc carried by the event, then Active shows the panel with it and keeps a typed
 * reference to the view. InitEvent subscribes to server replies 20581, 20601 and 20611 and to
 * record and refresh events, and forwards each one to the view. RemoveEvent and Remove undo
 * exactly these registrations, so any handler added here needs a matching removal there.
 */
using System;
using System.Collections.Generic;
using IxriTro.Account;
using UnityEngine;
using Google.Protobuf;

namespace JalsaTia.Scripts
{
    public class RechargeNewLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType { get { return E_LogicSceneType.Main; } }
        private RechargeNewView mRechargeNewView;
        private UserItemSuc mParam;

        public RechargeNewLogic() : base(E_LogicName.RechargeNewLogic) { }

        public override void Active()
        {
            base.Active();
            // mParam must already hold the user when this runs. OnOpen sets it just before calling
            // Active.
            mView = UIPanelManager.ShowPanel(this, RechargeNewView.PanelName, mParam);
            // The reference stays null if ShowPanel returns something other than a
            // RechargeNewView, so most handlers below check it first.
            mRechargeNewView = mView as RechargeNewView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_RECHARGE_NEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_RECHARGE_NEW_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_RECHARGE_NEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_RECHARGE_NEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist("TCP_PEOPLE_RECHARGE_RECORD_COMPLETE", OnPeopleRechargeRecordComplete);
            SQSingleton<Bridge>.Instance.Regist(20581u, OnPeopleRechargeInfoSucc);
            SQSingleton<Bridge>.Instance.Regist(20601u, OnPeopleRechargeNewSucc);
            SQSingleton<Bridge>.Instance.Regist(20611u, OnPeopleRechargeSearchSucc);
            PanelEventsCenter.sNotifier.Regist("EVENT_REFRESH_RECHARGE_RECORD_HISTORY", OnRefreshRechargeRecordHistory);

            PanelEventsCenter.sNotifier.Regist("EVENT_CHANGE_LOOP_REQUEST_RECHARGE", OnChangeLoopRequestRecharge);

            // The QR code helper singleton is initialised each time events are wired. RemoveEvent
            // does not undo this.
            SQSingleton<QuickPayQrCodeHelper>.Instance.Init(true);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove("TCP_PEOPLE_RECHARGE_RECORD_COMPLETE", OnPeopleRechargeRecordComplete);
            SQSingleton<Bridge>.Instance.Remove(20581u, OnPeopleRechargeInfoSucc);
            SQSingleton<Bridge>.Instance.Remove(20601u, OnPeopleRechargeNewSucc);
            SQSingleton<Bridge>.Instance.Remove(20611u, OnPeopleRechargeSearchSucc);
            PanelEventsCenter.sNotifier.Remove("EVENT_REFRESH_RECHARGE_RECORD_HISTORY", OnRefreshRechargeRecordHistory);
            PanelEventsCenter.sNotifier.Remove("EVENT_CHANGE_LOOP_REQUEST_RECHARGE", OnChangeLoopRequestRecharge);
        }

        /// <summary>
        /// 充值状态改变修改循环状态
        /// </summary>
        private void OnChangeLoopRequestRecharge(ref EventArguments ea)
        {
            int state = (int)(ea.param as IntValue);
            // The state is forwarded to the view. It is dropped while no view has been shown.
            mRechargeNewView?.ChangeLoopRequestRecharge(state);
        }

        /// <summary>
        /// 刷新充值记录历史
        /// </summary>
        private void OnRefreshRechargeRecordHistory(ref EventArguments ea)
        {
            // The expected format is "peopleid:peopletype", as built by the right column's scroll
            // handler. For example, "1024:2" gives peopleid "1024" and peopletype "2".
            string param = ea.param as string;
            Logger.Log("OnRefreshRechargeRecordHistory pt:"+ param);
            // A null, empty or blank parameter is ignored, and no request is sent.
            if (!string.IsNullOrWhiteSpace(param))
            {
                string[] arrs = param.Split(':');
                string peopleid = arrs[0];
                string peopletype = arrs[1];

                mRechargeNewView?.RefreshRechargeRecordHistoryReq(peopleid, peopletype);
            }
        }

        /// <summary>
        /// 获取充值订单返回
        /// </summary>
        /// <param name="message"></param>
        private void OnPeopleRechargeSearchSucc(IMessage message)
        {
            ChargeOrder rsp = message as ChargeOrder;

            if (mRechargeNewView != null)
            {
                // Search replies (20611) go to the left column through the view.
                mRechargeNewView.RefreshSearch(rsp);
            }
        }

        /// <summary>
        /// 刷新充值订单
        /// </summary>
        /// <param name="message"></param>
        private void OnPeopleRechargeNewSucc(IMessage message)
        {

            ChargeOrder rsp = message as ChargeOrder;

            if (mRechargeNewView != null)
            {
                // New order replies (20601) go to the left column's RefreshRechargeOrder through
                // the view.
                mRechargeNewView.RefreshRechargeOrder(rsp);
            }
        }
        /// <summary>
        /// 充值界面信息返回
        /// </summary>
        /// <param name="message"></param>
        private void OnPeopleRechargeInfoSucc(IMessage message)
        {
            RechargeSuc rsp = message as RechargeSuc;
            if (mRechargeNewView != null)
            {
                // The view shows a prompt instead of refreshing when the reply's Totalnum is zero
                // or less.
                mRechargeNewView.Refresh(rsp);
            }
        }

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as UserItemSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // The panel is destroyed only when it is the first shown panel, so a close event while
            // another panel is on top does nothing.
            if (UIPanelManager.GetFirstShowPanel() != this.mView)
                return;

            UIPanelManager.DestroyPanel(this.mView);
        }


        private void OnPeopleRechargeRecordComplete(ref EventArguments ea)
        {
            IxriTro.Record.RghRecordSuc rghRecordSuc = ea.param as IxriTro.Record.RghRecordSuc;
            // Record history replies go to the right column. This call uses the view reference
            // without checking it for null first.
            mRechargeNewView.RefreshHisList(rghRecordSuc);
        }
    }
}
