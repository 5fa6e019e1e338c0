/*
 * Drives the update info panel. Its open notification shows the panel with no parameter. Its own
 * close notification or a personal-center close destroys it. Unlike the case panels, OnClose does
 * not check which panel is on top before destroying.
 */
using UnityEngine;
using JalsaTia.Scripts;

namespace JalsaTia.Scripts
{
    public class UpdateInfoLogic : BasePanelLogic
    {
        private UpdateInfoView mUpdateInfoView;

        public UpdateInfoLogic() : base(E_LogicName.UpdateInfoLogic)
        {
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Main; }
        }
        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, UpdateInfoView.PanelName, null);
            mUpdateInfoView = mView as UpdateInfoView;
        }

        public override void Init()
        {
            base.Init();
            // Open and close listeners follow Init and Remove. The personal-center close, which
            // uses the same handler, follows InitEvent and RemoveEvent.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_UPDATE_INFO_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_UPDATE_INFO_VIEW_CLOSE, OnClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_UPDATE_INFO_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_UPDATE_INFO_VIEW_CLOSE, OnClose);
        }
        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
        }
        void OnOpen(ref EventArguments e)
        {
            Active();
        }
        void OnClose(ref EventArguments e)
        {
            // Destroys whatever panel was shown last, even when another panel is above it.
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
