/*
 * Controls the recharge record panel. An open notification stores the UserItemSuc it carries and
 * shows "PANEL_RECHARGE_RECORD_VIEW" with it. Both the panel's own close event and the personal
 * center close event destroy the panel, but only while it is on top. Record replies raised as
 * TCP_PEOPLE_RECHARGE_RECORD_COMPLETE are forwarded to the view's RefreshList. RechargeNewLogic
 * subscribes to the same event, so while both are wired, one reply reaches both panels.
 */
using System.Collections.Generic;
using IxriTro.Account;
using UnityEngine;
using Google.Protobuf;
using IxriTro.Record;
using UnityEngine.EventSystems;

namespace JalsaTia.Scripts
{
    public class RechargeRecordLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType { get { return E_LogicSceneType.Main; } }
        private RechargeRecordView mRechargeRecordView;
        private UserItemSuc mParam;

        public RechargeRecordLogic() : base(E_LogicName.RechargeRecordLogic) { }

        public override void Active()
        {
            base.Active();
            // mParam must already be set. OnOpen assigns it before calling Active.
            mView = UIPanelManager.ShowPanel(this, "PANEL_RECHARGE_RECORD_VIEW", mParam);
            mRechargeRecordView = mView as RechargeRecordView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_RECHARGE_RECORD_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_RECHARGE_RECORD_VIEW_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_RECHARGE_RECORD_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_RECHARGE_RECORD_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // Closing the personal center also closes this panel, subject to the top-panel check
            // in OnClose.
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_RECHARGE_RECORD_COMPLETE", OnPeopleRechargeRecordComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_RECHARGE_RECORD_COMPLETE", OnPeopleRechargeRecordComplete);
        }

        private void OnPeopleRechargeRecordComplete(ref EventArguments ea)
        {
            RghRecordSuc rghRecordSuc = ea.param as RghRecordSuc;
            // The view reference is used without a null check. It is only set once Active has run.
            mRechargeRecordView.RefreshList(rghRecordSuc);
        }

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as UserItemSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // The panel is destroyed only when it is the first shown panel. Otherwise the close
            // event is ignored.
            if (UIPanelManager.GetFirstShowPanel() != this.mView)
                return;

            UIPanelManager.DestroyPanel(this.mView);
        }

    }
}
