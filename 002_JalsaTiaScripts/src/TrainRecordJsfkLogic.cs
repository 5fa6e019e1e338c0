/*
 * Controller that opens and closes the training-record panel and routes network replies to it.
 * Init registers the panel open and close events. InitEvent registers the personal-center close
 * event plus two reply events. OnOpen stores the person parameters, and Active shows the panel
 * with them. The list and people-info replies are forwarded to RefreshList and RefreshInfo on the
 * stored view. Remove and RemoveEvent unregister the same handlers.
 */
using IxriTro.Account;
using IxriTro.Record;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    public class TrainRecordJsfkLogic : BasePanelLogic
    {
        private TrainJsfkRecordView mTrainJsfkRecordView;

        /// <summary>
        /// OnOpen sets this before calling Active, so ShowPanel hands it to the view as its
        /// parameters.
        /// </summary>
        private UserItemSuc mParam;

        public TrainRecordJsfkLogic():
            base(E_LogicName.TrainRecordJsfkLogic)
        {

        }

        public static E_LogicSceneType LogicType { get { return E_LogicSceneType.Children1; } }

        public override void Active()
        {
            base.Active();
            // mView is kept for the close check, and the typed reference is kept for forwarding
            // replies.
            mView = UIPanelManager.ShowPanel(this, TrainJsfkRecordView.PanelName, mParam);
            mTrainJsfkRecordView = mView as TrainJsfkRecordView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TRAIN_RECORD_JSFK_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TRAIN_RECORD_JSFK_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TRAIN_RECORD_JSFK_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TRAIN_RECORD_JSFK_VIEW_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);

            VREvent.sPipe.Regist("TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE", OnPeopleTrainRecordListComplete);

            VREvent.sPipe.Regist("TCP_PEOPLE_INFO_COMPLETE", OnPeopleInfo);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);

            VREvent.sPipe.Remove("TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE", OnPeopleTrainRecordListComplete);

            VREvent.sPipe.Remove("TCP_PEOPLE_INFO_COMPLETE", OnPeopleInfo);
        }

        private void OnPeopleTrainRecordListComplete(ref EventArguments ea)
        {
            // The as-cast gives null for another payload type, and RefreshList reads its fields.
            var resData = ea.param as JsfkHomeTrainInfoSuc;
            mTrainJsfkRecordView.RefreshList(resData);

        }
        private void OnPeopleInfo(ref EventArguments ea)
        {
            var resData = ea.param as NewCheckPeople;
            mTrainJsfkRecordView.RefreshInfo(resData);

        }

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as UserItemSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // The panel is destroyed only when this view is the first shown panel, so a close
            // event that arrives while another panel is in that position is ignored.
            if (UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }
            UIPanelManager.DestroyPanel(mView);
        }

    }
}
