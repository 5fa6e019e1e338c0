/*
 * Opens and closes the personal information editing panel through panel events. When the user-info
 * update event arrives, it closes the panel and asks the personal center view to refresh. The open
 * and close handlers are registered from Init to Remove, and the update handler is paired between
 * InitEvent and RemoveEvent.
 */
using IxriTro;
using System.Collections.Generic;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class EditInformationLogic : BasePanelLogic
    {
        private EditInformationView mEditInformationView;

        public EditInformationLogic() : base(E_LogicName.EditInformationLogic)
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
            // The panel is looked up by a literal name instead of a view's PanelName property, so
            // this string must match the name UIPanelManager knows the panel by.
            mView = UIPanelManager.ShowPanel(this, "PANEL_CHANGEDATA_VIEW");
            mEditInformationView = mView as EditInformationView;
        }

		public override void Init()
		{
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_INFORMATION_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_INFORMATION_CLOSE, OnClose);
		}

		public override void Remove()
		{
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_INFORMATION_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_INFORMATION_CLOSE, OnClose);
		}

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_USER_INFO_UPDATE_COMPLETE, OnUserInfoUpComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_USER_INFO_UPDATE_COMPLETE, OnUserInfoUpComplete);
        }

		private void OnUserInfoUpComplete(ref EventArguments ea)
		{
            // The destroy runs before the refresh dispatch, so the personal center redraws after
            // the edit panel is gone. The refresh carries no parameter.
            UIPanelManager.DestroyPanel(mView);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_PERSONAL_CENTER_VIEW_REFRESH,null);
		}

		private void OnOpen(ref EventArguments e)
        {
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
