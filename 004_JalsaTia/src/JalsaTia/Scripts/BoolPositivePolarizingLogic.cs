/*
 * Opens and closes the polarizing calibration panel in response to notifier commands. Init
 * registers OnOpen and OnClose for the open and close commands, and Remove unregisters them.
 * Active shows BoolPositivePolarizingView and keeps a typed reference to it. InitEvent also
 * listens for the checkarg-complete event on the VR pipe and turns it into a close command.
 */
using IxriTro;
namespace JalsaTia.Scripts
{
    public class BoolPositivePolarizingLogic : BasePanelLogic
    {
        private BoolPositivePolarizingView mBoolPositivePolarizingView;

        public BoolPositivePolarizingLogic() : base(E_LogicName.PolarizingLogic)
        {
        }

        public static E_LogicSceneType LogicType => E_LogicSceneType.LOGIC_POLARIZING_PANELS;

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, BoolPositivePolarizingView.PanelName);
            mBoolPositivePolarizingView = mView as BoolPositivePolarizingView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_POLARIZING_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_POLARIZING_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_POLARIZING_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_POLARIZING_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist("TCP_PEOPLE_CHECKARG_UP_COMPLETE", OnChangepolarizedtype);
        }

        /// <summary>
        /// Closes by dispatching the command rather than destroying the panel directly, so
        /// OnClose's null check still applies.
        /// </summary>
        private void OnChangepolarizedtype(ref EventArguments ea)
        {
            Logger.Log("OnChangepolarizedtype");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_POLARIZING_CLOSE");
        }
        
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove("TCP_PEOPLE_CHECKARG_UP_COMPLETE", OnChangepolarizedtype);
        }

        private void OnOpen(ref EventArguments e)
        {
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // mView is set by Active, so a close without a prior open does not reach DestroyPanel.
            if (mView != null)
            {
                UIPanelManager.DestroyPanel(mView);
            }
        }
    }
}
