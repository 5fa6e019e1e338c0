/*
 * Opens the add-project panel when its open notification arrives and passes network completion
 * events on to that panel. OnOpen checks the event payload: a StructProject selects the project
 * mode, and anything else is read as a HomeTrainInfoList and selects the family mode. Active then
 * shows the panel with the chosen object. Init registers the open and close handlers and Remove
 * unregisters them. InitEvent registers the three network handlers and RemoveEvent unregisters
 * them, so each pair must use the same delegates.
 */
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class AddProjectLogic : BasePanelLogic
    {
        private StructProject mParam = null;
        private HomeTrainInfoList mParam_Famliy = null;
        /// <summary>
        /// Decides which payload field Active passes to the view; only OnOpen sets it.
        /// </summary>
        private bool mIsFamliy = false;
        
        public AddProjectLogic() : base(E_LogicName.AddProjectLogic)
        {
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.REMOTE; }
        }

        public override void Active()
        {
            base.Active();
            if (mIsFamliy)
            {
                mView = UIPanelManager.ShowPanel(this, "PANEL_ADDPROJECT_VIEW", mParam_Famliy);
            }
            else
            {
                mView = UIPanelManager.ShowPanel(this, "PANEL_ADDPROJECT_VIEW", mParam);
            }
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_ADD_PROJECT_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_ADD_PROJECT_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_ADD_PROJECT_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_ADD_PROJECT_VIEW_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_RS_PEOPLE_TRAIN_CHANGE_COMPLETE, OnRsTrainChangeComplete);
            // The regular and the family change-complete events share one handler, so the view
            // reacts the same way to either.
            VREvent.sPipe.Regist(VREvent.TCP_FAMLIY_PEOPLE_TRAIN_CHANGE_COMPLETE, OnRsTrainChangeComplete);
            VREvent.sPipe.Regist(VREvent.TCP_RS_PEOPLE_TRAININFO_SZJ_COMPLETE, OnRsTrainSzjComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_RS_PEOPLE_TRAIN_CHANGE_COMPLETE, OnRsTrainChangeComplete);
            VREvent.sPipe.Remove(VREvent.TCP_FAMLIY_PEOPLE_TRAIN_CHANGE_COMPLETE, OnRsTrainChangeComplete);
            VREvent.sPipe.Remove(VREvent.TCP_RS_PEOPLE_TRAININFO_SZJ_COMPLETE, OnRsTrainSzjComplete);
        }

        void OnRsTrainChangeComplete(ref EventArguments ea)
        {
            // The view can only be reached once Active has assigned mView, so an event that
            // arrives before the panel is shown is ignored.
            if (mView != null)
            {
                (mView as AddProjectView).ChangeComplete();
            }
        }

        private void OnRsTrainSzjComplete(ref EventArguments ea)
        {
            // The payload is cast to RsSZJTrainInfoReq and passed to the view as it is; a payload
            // of another type arrives as null.
            RsSZJTrainInfoReq mField = ea.param as RsSZJTrainInfoReq;
            if (mView != null)
            {
                (mView as AddProjectView).OnRsTrainSzjComplete(mField);
            }
        }

        void OnOpen(ref EventArguments e)
        {
            mParam = e.param as StructProject;
            // The flag is reset before the type test, so an earlier family open does not carry
            // over into a project open.
            mIsFamliy = false;
            if (null == mParam)
            {
                mParam_Famliy = e.param as HomeTrainInfoList;
                mIsFamliy = true;
            }
            Active();
        }

        void OnClose(ref EventArguments e)
        {
            // Hides the panel through the manager, passing true as the second argument, rather
            // than destroying it as the return-visit logic does.
            UIPanelManager.HidePanel(mView, true);
        }
    }
}
