/*
 * Opens ReturnVisitView when a panel open event comes in and forwards network completion events to
 * that view. Init and Remove add and remove the open, close and refresh panel events, and
 * InitEvent and RemoveEvent do the same for the network events. OnOpen stores the person from the
 * event before calling Active, which passes it to ShowPanel. Each forwarding handler does nothing
 * while no view has been shown yet.
 */
using System.Collections.Generic;
using UnityEngine;
using IxriTro.Account;
namespace JalsaTia.Scripts
{
    public class ReturnVisitLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Update; }
        }

        UserItemSuc mParam;

        public ReturnVisitLogic() : base(E_LogicName.ReturnVisitLogic)
        {
        }

        public override void Active()
        {
            base.Active();
            // Keeps the shown view in mView so the handlers below can reach it.
            mView = UIPanelManager.ShowPanel(this, ReturnVisitView.PanelName, mParam);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_CLOSE, OnClose);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_REFRESH, OnRefresh);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_CLOSE, OnClose);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_REFRESH, OnRefresh);
        }


        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_RETURN_DOCTOR_COMPLETE, OnReturnDoctorComplete);
            VREvent.sPipe.Regist(VREvent.TCP_RETURN_VISITSYS_COMPLETE, OnReturnVisitsysComplete);
            VREvent.sPipe.Regist(VREvent.TCP_RETURN_VISITSYS_LIST_COMPLETE, OnReturnVisitsysListSucc);
            VREvent.sPipe.Regist(VREvent.TCP_RETURN_VISITSYS_UP_COMPLETE, OnReturnVisitsysUpSucc);
            // A finished case image upload is handled like a refresh request. The event argument
            // is not used.
            VREvent.sPipe.Regist(VREvent.TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE, OnRefresh);

        }




        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_RETURN_DOCTOR_COMPLETE, OnReturnDoctorComplete);
            VREvent.sPipe.Remove(VREvent.TCP_RETURN_VISITSYS_COMPLETE, OnReturnVisitsysComplete);
            VREvent.sPipe.Remove(VREvent.TCP_RETURN_VISITSYS_LIST_COMPLETE, OnReturnVisitsysListSucc);
            VREvent.sPipe.Remove(VREvent.TCP_RETURN_VISITSYS_UP_COMPLETE, OnReturnVisitsysUpSucc);
            VREvent.sPipe.Remove(VREvent.TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE, OnRefresh);

        }


        /// <summary>
        /// Passes the return visit list reply to the view's list refresh.
        /// </summary>
        private void OnReturnVisitsysListSucc(ref EventArguments ea)
        {
            IxriTro.Record.ReturnVisitListSuc p = ea.param as IxriTro.Record.ReturnVisitListSuc;
            if (mView != null)
            {
                (mView as ReturnVisitView).RefreshList_new(p);
            }
        }
        /// <summary>
        /// A successful return visit update closes the view's panel.
        /// </summary>
        private void OnReturnVisitsysUpSucc(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as ReturnVisitView).ClosePanel();
            }
        }
        /// <summary>
        /// Passes the doctor list reply to the view.
        /// </summary>
        void OnReturnDoctorComplete(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as ReturnVisitView).ReciveDoctorList(ea.param as IxriTro.Record.DoctorListSuc);
            }
        }
        void OnReturnVisitsysComplete(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as ReturnVisitView).RefreshList(ea.param as IxriTro.Record.ReturnVisitSysSuc);
            }
        }

        /// <summary>
        /// mParam must be set before Active, because Active passes it to the view.
        /// </summary>
        void OnOpen(ref EventArguments e)
        {
            mParam = e.param as UserItemSuc;
            Active();
        }

        void OnClose(ref EventArguments e)
        {
            UIPanelManager.HidePanel(mView, true);
        }

        void OnRefresh(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as ReturnVisitView).RefreshView();
            }
        }
    }
}
