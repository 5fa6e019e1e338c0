/*
 * Opens and closes the check help panel in response to two notifier events. The open event's param
 * is stored as the model and passed to the panel shown under "PANEL_CHECK_HELP_VIEW". The close
 * event destroys that view if one exists. Init registers both handlers and Remove unregisters
 * them, so the two calls must be paired.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
	class CheckHelpLogic : BasePanelLogic
	{
        private CheckHelpView mCheckHelpView;
		public static E_LogicSceneType LogicType { get { return E_LogicSceneType.CheckHelpView; } }	

		private CheckHelpModel mCheckHelpModel;

		public CheckHelpLogic() : base(E_LogicName.CheckHelpLogic)
		{
		}

		public override void Active()
		{
			base.Active();
			// This relies on mCheckHelpModel already being set, which OnOpen does just before
			// calling Active.
			mView = UIPanelManager.ShowPanel(this, "PANEL_CHECK_HELP_VIEW",mCheckHelpModel);
            // This is null if the shown view is not a CheckHelpView.
            mCheckHelpView = mView as CheckHelpView;
        }

		public override void Init()
		{
			base.Init();
			PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_HELP_OPEN", OnOpen);
			PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_HELP_CLOSE", OnClose);
		}

		public override void Remove()
		{
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_HELP_OPEN", OnOpen);
			PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_HELP_CLOSE", OnClose);
		}

		public override void InitEvent()
		{
			base.InitEvent();
		}

        public override void RemoveEvent()
        {
			base.RemoveEvent();
        }
        private void OnOpen(ref EventArguments e)
		{
			// A param that is not a CheckHelpModel becomes null, and the panel is then opened with
			// a null model.
			mCheckHelpModel = e.param as CheckHelpModel;
            Active();
		}

		private void OnClose(ref EventArguments e)
		{
			Logger.Log(string.Format("OnClose TrainingPanelLogic {0}",mView != null));
			// A close that arrives before any open only writes the log line.
			if(mView != null)
			{
				UIPanelManager.DestroyPanel(mView);
			}
		}
	}
}
