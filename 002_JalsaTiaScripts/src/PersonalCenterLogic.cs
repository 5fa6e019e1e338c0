/*
 * Opens and closes the personal-center panel in response to panel events, and passes network
 * results on to that panel. Init registers the open and close handlers, which stay for the life of
 * the logic. Active shows the panel through UIPanelManager and keeps a typed reference to the
 * view. InitEvent registers the refresh handler and the two recharge-result handlers, which call
 * straight into that view. Remove and RemoveEvent unregister the same events that Init and
 * InitEvent registered.
 */
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class PersonalCenterLogic : BasePanelLogic
    {
        /// <summary>
        /// Assigned only in Active, and every handler below calls into it. The as-cast leaves it
        /// null if the shown panel is not a PersonalCenterView.
        /// </summary>
        private PersonalCenterView mPersonalCenterView;

        public PersonalCenterLogic () : base (E_LogicName.PersonMianLogic) { }

        public static E_LogicSceneType LogicType => E_LogicSceneType.HosRemote;

        public override void Active ()
        {
            base.Active ();
            // mView is the same field that OnClose passes to DestroyPanel, so the instance shown
            // here is the one destroyed later.
            mView = UIPanelManager.ShowPanel (this, PersonalCenterView.PanelName);
            mPersonalCenterView = mView as PersonalCenterView;
        }

        public override void Init ()
        {
            base.Init ();
            PanelEventsCenter.sNotifier.Regist (PanelEvents.PANEL_PERSONAL_CENTER_VIEW_OPEN, new Notifier.Eventhandler (OnOpen));
            PanelEventsCenter.sNotifier.Regist (PanelEvents.PANEL_PERSONAL_CENTER_VIEW_CLOSE, new Notifier.Eventhandler (OnClose));
        }

        public override void Remove ()
        {
            base.Remove ();
            PanelEventsCenter.sNotifier.Remove (PanelEvents.PANEL_PERSONAL_CENTER_VIEW_OPEN, new Notifier.Eventhandler (OnOpen));
            PanelEventsCenter.sNotifier.Remove (PanelEvents.PANEL_PERSONAL_CENTER_VIEW_CLOSE, new Notifier.Eventhandler (OnClose));
        }

        public override void InitEvent ()
        {
            base.InitEvent ();
            PanelEventsCenter.sNotifier.Regist (PanelEvents.PANEL_PERSONAL_CENTER_VIEW_REFRESH, new Notifier.Eventhandler (OnRefresh));
            VREvent.sPipe.Regist ("TCP_PEOPLE_RECHARGE_SUM_COMPLETE", new Notifier.Eventhandler (OnRefreshPeopleRechargeCount));
            VREvent.sPipe.Regist ("TCP_PEOPLE_RECHARGE_LIST_COMPLETE", new Notifier.Eventhandler (OnRefreshPeopleRechargeList));

        }

        public override void RemoveEvent ()
        {
            base.RemoveEvent ();
            PanelEventsCenter.sNotifier.Remove (PanelEvents.PANEL_PERSONAL_CENTER_VIEW_REFRESH, new Notifier.Eventhandler (OnRefresh));
            VREvent.sPipe.Remove ("TCP_PEOPLE_RECHARGE_SUM_COMPLETE", new Notifier.Eventhandler (OnRefreshPeopleRechargeCount));
            VREvent.sPipe.Remove ("TCP_PEOPLE_RECHARGE_LIST_COMPLETE", new Notifier.Eventhandler (OnRefreshPeopleRechargeList));

        }

        /// <summary>
        /// The payload is cast with as, so a payload of another type reaches the view as null.
        /// </summary>
        void OnRefreshPeopleRechargeCount (ref EventArguments ea)
        {
            HosRechargeRecordCountSuc Info = ea.param as HosRechargeRecordCountSuc;
            mPersonalCenterView.RefreshPeopleRechargeCount (Info);
        }

        void OnRefreshPeopleRechargeList (ref EventArguments ea)
        {
            HosRechargeRecordListSuc Info = ea.param as HosRechargeRecordListSuc;
            mPersonalCenterView.RefreshPeopleRechargeList (Info);
        }

        /// <summary>
        /// The view reloads profile text from UserManager; no request is sent.
        /// </summary>
        void OnRefresh (ref EventArguments ea)
        {
            mPersonalCenterView.RefreshView ();
        }
        void OnOpen (ref EventArguments e)
        {
            Active ();
        }

        void OnClose (ref EventArguments e)
        {
            UIPanelManager.DestroyPanel (mView);
        }
    }
}
