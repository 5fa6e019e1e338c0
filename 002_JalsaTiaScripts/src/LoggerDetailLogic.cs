/*
 * Opens the audit log detail panel when the detail-open event carries a log ID, and asks the view
 * to request that entry. It then forwards the detail-complete network result to the view's
 * RefreshContent. The open and close handlers stay registered from Init to Remove, and the network
 * handler from InitEvent to RemoveEvent.
 */
using IxriTro.Record;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    class LoggerDetailLogic : BasePanelLogic
    {
        private LoggerDetailView mLoggerDetailView;

        public LoggerDetailLogic() : base(E_LogicName.LoggerDetailLogic)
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
            mView = UIPanelManager.ShowPanel(this, LoggerDetailView.PanelName);
            mLoggerDetailView = mView as LoggerDetailView;
        }

		public override void Init()
		{
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOGGERDETAIL_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOGGERDETAIL_CLOSE, OnClose);
		}

		public override void Remove()
		{
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOGGERDETAIL_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOGGERDETAIL_CLOSE, OnClose);
		}

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_CHECKLOGGER_COMPLETE, OnUserListComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_CHECKLOGGER_COMPLETE, OnUserListComplete);
        }

		private void OnUserListComplete(ref EventArguments ea)
		{
            // A result that arrives while no panel is shown is dropped.
            if (mView != null)
            {
                (mView as LoggerDetailView).RefreshContent(ea.param as LogListItem);
            }
		}

		private void OnOpen(ref EventArguments ea)
        {
            // Active runs first so that mLoggerDetailView exists before the request is sent.
            Active();

            // The ID arrives as a string. int.Parse throws on null or non-numeric text, and then
            // no request is made.
            int id = int.Parse(ea.param as string);

            Logger.Log($"OnOpen================id:{id}，mLoggerDetailView：{mLoggerDetailView}");

            // The typed view is null when ShowPanel returns nothing or another type, and in that
            // case no request is sent.
            if (mLoggerDetailView != null)
            {
                mLoggerDetailView.RequstDetail(id);
            }
        }

        private void OnClose(ref EventArguments ea)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
