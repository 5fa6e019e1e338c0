/*
 * Opens and closes the audit log list panel in response to panel events. It passes the payload of
 * the list-complete network event to the shown CheckLoggerView's RefreshList. The open and close
 * handlers are registered in Init and removed in Remove, while the network handler is paired
 * between InitEvent and RemoveEvent, each removal using the same handler it registered.
 */
using IxriTro;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    class CheckLoggerLogic : BasePanelLogic
    {
        private CheckLoggerView mCheckLoggerView;

        public CheckLoggerLogic() : base(E_LogicName.CheckLoggerLogic)
        {

        }

        // 本场景逻辑类型
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Inside; }
        }

        public override void Active()
        {
            base.Active();
            // The shown panel is kept both as the base mView, which OnClose destroys, and as the
            // typed view.
            mView = UIPanelManager.ShowPanel(this, CheckLoggerView.PanelName);
            mCheckLoggerView = mView as CheckLoggerView;
        }

		public override void Init()
		{
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECKLOGGER_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECKLOGGER_CLOSE, OnClose);
		}

		public override void Remove()
		{
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECKLOGGER_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECKLOGGER_CLOSE, OnClose);
		}

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_CHECKLOGGER_LIST_COMPLETE, OnUserListComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_CHECKLOGGER_LIST_COMPLETE, OnUserListComplete);
        }

		private void OnUserListComplete(ref EventArguments ea)
		{
            // Results that arrive while no panel is shown are dropped. The payload is cast to
            // LogListSuc, which gives null if it is of another type.
            if (mView != null)
            {
                (mView as CheckLoggerView).RefreshList(ea.param as IxriTro.Record.LogListSuc);
            }
		}

		private void OnOpen(ref EventArguments ea)
        {
            Active();
        }

        private void OnClose(ref EventArguments ea)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
