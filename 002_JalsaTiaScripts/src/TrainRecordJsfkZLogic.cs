/*
 * Connects the training record panel to the app's events. An open command stores the UserItemSuc
 * it carries and shows the panel with it. The list and people-info network replies are passed to
 * the view's RefreshList and RefreshInfo. Close commands destroy the panel only when it is the top
 * shown panel. Init and Remove register and unregister the open and close commands, while
 * InitEvent and RemoveEvent handle the close-from-personal-center command and the network replies.
 */
using IxriTro.Account;
using IxriTro.Record;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    public class TrainRecordJsfkZLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType { get { return  E_LogicSceneType.Common; } }

        TrainJsfkZRecordView mTrainJsfkZRecordView;
        UserItemSuc mParam;
        public TrainRecordJsfkZLogic()
                     : base(E_LogicName.TrainRecordJsfkZLogic) { }

        public override void Active()
        {
            base.Active();
            // mParam must be set before this call; it reaches the view as m_params, which OnShow
            // reads.
            mView = UIPanelManager.ShowPanel(this, TrainJsfkZRecordView.PanelName, mParam);
            mTrainJsfkZRecordView = mView as TrainJsfkZRecordView;
        }

        public override void Init()
        {
            base.Init();

            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_JSFKZ_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_JSFKZ_VIEW_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_JSFKZ_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_JSFKZ_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE", this.OnPeopleTrainRecordListComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_INFO_COMPLETE", this.OnPeopleInfo);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE", this.OnPeopleTrainRecordListComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_INFO_COMPLETE", this.OnPeopleInfo);
        }

        /// <summary>
        /// Passes the page reply to the view; if no panel has been shown yet, the view field is
        /// null and this throws.
        /// </summary>
        void OnPeopleTrainRecordListComplete(ref EventArguments ea)
        {
            var js = ea.param as JsfkProTrainInfoSuc;
            mTrainJsfkZRecordView.RefreshList(js);
        }

        /// <summary>
        /// The profile reply is handled the same way, filling the block at the top of the panel.
        /// </summary>
        private void OnPeopleInfo(ref EventArguments ea)
        {
            NewCheckPeople items = ea.param as NewCheckPeople;

            mTrainJsfkZRecordView.RefreshInfo(items);
        }

        private void OnOpen(ref EventArguments e)
        {
            // The parameter is stored before Active because Active passes it on to ShowPanel.
            mParam = e.param as UserItemSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Skips closing when another panel is on top, so a close event meant for that panel
            // does not destroy this one.
            if (UIPanelManager.GetFirstShowPanel() != mView) return;
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
