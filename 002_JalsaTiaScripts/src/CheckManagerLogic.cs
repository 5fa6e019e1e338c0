using IxriTro.Check;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Opens and closes the check setup panel from panel commands, and hands it the server's
    /// replies: the template list, a template's items and the person's check arguments.
    /// </summary>
    public class CheckManagerLogic : BasePanelLogic
    {
        private MenuCheckControlModel mParam;

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.UserManager; }
        }

        public CheckManagerLogic() : base(E_LogicName.CheckManagerLogic)
        {
        }

        public override void Active()
        {
            base.Active();
            // mParam must be set before Active runs; the view reads it in OnShow.
            mView = UIPanelManager.ShowPanel(this, CheckManagerView.PanelName, mParam);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_MANAGER_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_MANAGER_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_MANAGER_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_MANAGER_VIEW_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // The replies are handled only while the panel is shown.
            VREvent.sPipe.Regist(VREvent.TCP_CHECK_TEMP_LIST_COMPLETE, OnCheckTempListComplete);
            VREvent.sPipe.Regist(VREvent.TCP_CHECK_TEMP_INFO_COMPLETE, OnCheckTempInfoComplete);
            VREvent.sPipe.Regist(VREvent.TCP_NEW_CHECK_TEMP_COMPLETE, OnCheckTempChange);
            VREvent.sPipe.Regist(VREvent.TCP_PEOPLE_CHECKARG_COMPLETE, OnCheckArgComplete);
            VREvent.sPipe.Regist(VREvent.TCP_PEOPLE_CHECKARG_UP_COMPLETE, OnCheckArgUpComplete);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_MANAGER_NOT_SELECT_VIEW, OnNotSelect);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_CHECK_TEMP_LIST_COMPLETE, OnCheckTempListComplete);
            VREvent.sPipe.Remove(VREvent.TCP_CHECK_TEMP_INFO_COMPLETE, OnCheckTempInfoComplete);
            VREvent.sPipe.Remove(VREvent.TCP_NEW_CHECK_TEMP_COMPLETE, OnCheckTempChange);
            VREvent.sPipe.Remove(VREvent.TCP_PEOPLE_CHECKARG_COMPLETE, OnCheckArgComplete);
            VREvent.sPipe.Remove(VREvent.TCP_PEOPLE_CHECKARG_UP_COMPLETE, OnCheckArgUpComplete);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_MANAGER_NOT_SELECT_VIEW, OnNotSelect);
        }

        private void OnCheckTempListComplete(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as CheckManagerView).RefreshCheckMode(ea.param as CheckTemplateSuc);
            }
        }

        private void OnCheckTempInfoComplete(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as CheckManagerView).ChangeMode(ea.param as CheckTemplateId);
            }
        }

        /// <summary>
        /// A template was added, changed or deleted: the list is asked for again.
        /// </summary>
        private void OnCheckTempChange(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as CheckManagerView).CheckModeListReq();
            }
        }

        private void OnCheckArgComplete(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as CheckManagerView).OnCheckArgSuc(ea.param as PeopleCheckArg);
            }
        }

        /// <summary>
        /// A check's settings were saved: the settings panel closes and the person's arguments are
        /// asked for again, so the items carry the saved values.
        /// </summary>
        private void OnCheckArgUpComplete(ref EventArguments ea)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_SETTING_VIEW_CLOSE);
            if (mView != null && mParam.IsStartCheck)
            {
                (mView as CheckManagerView).CheckArgReq();
            }
        }

        private void OnNotSelect(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as CheckManagerView).OnNotSelectMode();
            }
        }

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as MenuCheckControlModel;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
