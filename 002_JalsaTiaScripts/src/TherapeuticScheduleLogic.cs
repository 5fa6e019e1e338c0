/*
 * Controls the training-schedule panel. It opens the view when the project-list open event arrives
 * and destroys it on the close events. Init and Remove handle the open and close subscriptions for
 * the logic's lifetime. InitEvent and RemoveEvent pair the network completion handlers and the
 * personal-center close. The user parameters from the open event are stored before Active so they
 * reach ShowPanel. List results from the server go to the view's two refresh paths, one for family
 * records and one for all others.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using TMPro;
using IxriTro.Account;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class TherapeuticScheduleLogic : BasePanelLogic
    {
        private TherapeuticScheduleView mTherapeuticScheduleView;
        private UserItemSuc mParam;

        public TherapeuticScheduleLogic():base(E_LogicName.TherapeuticScheduleLogic)
        {

        }

        public static E_LogicSceneType LogicType
        {
            get
            {
                return E_LogicSceneType.Menu;
            }
        }

        public override void Active()
        {
            base.Active();
            // ShowPanel receives mParam, which OnOpen must set before calling Active; the view
            // reads it back as m_params in OnShow.
            mView = UIPanelManager.ShowPanel(this, TherapeuticScheduleView.PanelName, mParam);
            mTherapeuticScheduleView = this.mView as TherapeuticScheduleView;
        }

        public override void Init()
        {
            base.Init();
            //注册面板事件
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PROJECT_LIST_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PROJECT_LIST_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            //移除面板事件
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PROJECT_LIST_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PROJECT_LIST_VIEW_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Regist(VREvent.TCP_RS_PEOPLE_TRAININFO_COMPLETE, OnRsTrainInfoListComplete);
            VREvent.sPipe.Regist(VREvent.TCP_FAMLIY_PEOPLE_TRAININFO_COMPLETE, OnFamliyTrainInfoListComplete);
            VREvent.sPipe.Regist(VREvent.TCP_RS_PEOPLE_TRAIN_LOCK_COMPLETE, OnRsTrainLockComplete);
            VREvent.sPipe.Regist(VREvent.TCP_RS_PEOPLE_TRAIN_DEL_COMPLETE, OnRsTrainDelComplete);

        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Remove(VREvent.TCP_RS_PEOPLE_TRAININFO_COMPLETE, OnRsTrainInfoListComplete);
            VREvent.sPipe.Remove(VREvent.TCP_FAMLIY_PEOPLE_TRAININFO_COMPLETE, OnFamliyTrainInfoListComplete);
            VREvent.sPipe.Remove(VREvent.TCP_RS_PEOPLE_TRAIN_LOCK_COMPLETE, OnRsTrainLockComplete);
            VREvent.sPipe.Remove(VREvent.TCP_RS_PEOPLE_TRAIN_DEL_COMPLETE, OnRsTrainDelComplete);
        }

        private void OnRsTrainInfoListComplete(ref EventArguments ea)
        {
            // Non-family list results come on this event and go to RefreshView; family results
            // arrive on a separate event and go to RefreshView_famliy.
            RsTrainInfoSuc rs = ea.param as RsTrainInfoSuc;
            mTherapeuticScheduleView.RefreshView(rs);
        }

        private void OnFamliyTrainInfoListComplete(ref EventArguments ea)
        {
            HomeTrainInfoSuc rs = ea.param as HomeTrainInfoSuc;
            mTherapeuticScheduleView.RefreshView_famliy(rs);
        }

        private void OnRsTrainLockComplete(ref EventArguments ea)
        {

        }
        private void OnRsTrainDelComplete(ref EventArguments ea)
        {
            // A finished deletion re-requests the list, and that response rebuilds the rows; the
            // null check covers a deletion completing before Active has assigned the view.
            if (mTherapeuticScheduleView != null)
            {
                mTherapeuticScheduleView.SendTrainListReq();
            }
        }
        

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as UserItemSuc;
            this.Active();
        }
        private void OnClose(ref EventArguments e)
        {
            // Both close events share this handler, so it destroys the panel only when
            // GetFirstShowPanel returns this view; otherwise the event is ignored.
            if (UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
