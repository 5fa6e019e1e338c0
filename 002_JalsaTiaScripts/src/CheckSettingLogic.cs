/*
 * Opens CheckSettingView when PANEL_CHECK_SETTING_VIEW_OPEN fires, passing the event's CheckItem
 * as the panel parameter, and destroys that panel on PANEL_CHECK_SETTING_VIEW_CLOSE. Init
 * registers both handlers and Remove unregisters them.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class CheckSettingLogic : BasePanelLogic
    {
        private CheckSettingView mCheckSettingView;

        private CheckItem mParam;

        public CheckSettingLogic()
            : base(E_LogicName.CheckSettingLogic)
        {

        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.JalsaTia; }
        }

        public override void Active()
        {
            base.Active();

            // Shows the panel with whatever mParam currently holds, so OnOpen stores the parameter
            // before calling Active.
            mView = UIPanelManager.ShowPanel(this, CheckSettingView.PanelName, mParam);
            mCheckSettingView = mView as CheckSettingView;
        }

        public override void Init()
        {
            base.Init();

            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_SETTING_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_SETTING_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();

            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_SETTING_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_SETTING_VIEW_CLOSE, OnClose);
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
            // The 'as' cast gives null when the event parameter is not a CheckItem, and that null
            // is then passed on to the panel.
            mParam = e.param as CheckItem;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Destroys the view created by the most recent Active call.
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
