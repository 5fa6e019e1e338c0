/*
 * Event-driven controller for the loading panel. Init subscribes three notifier events and Remove
 * unsubscribes the same three. An open event stores its LoadingPanelParam and calls Active, which
 * pops LoadingPanelView with that param. Change events forward progress to the view, and the close
 * event fills the slider and hides the panel. LoadingPanelView's back button dispatches the same
 * close event, so it also ends up in OnClose here.
 */
using System.Collections.Generic;
using UnityEngine;
namespace JalsaTia.Scripts
{
    public class LoadingPanelLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType => E_LogicSceneType.System;
        private LoadingPanelParam mLoadingPanelParam;
        private LoadingPanelView mLoadingPanelView;

        public LoadingPanelLogic() : base(E_LogicName.LoadingPanelLogic) { }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.PopTopPanel(this, LoadingPanelView.PanelName, mLoadingPanelParam);
            mLoadingPanelView = mView as LoadingPanelView;
            SetIsNeedUpdate(true);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOADING_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOADING_CLOSE, OnClose);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOADING_CHANGE, OnLoadingChange);
        }

        public override void InitEvent()
        {
            base.InitEvent();
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            SetIsNeedUpdate(false);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOADING_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOADING_CLOSE, OnClose);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOADING_CHANGE, OnLoadingChange);
        }

        private void OnLoadingChange(ref EventArguments ea)
        {
            // The event param must be a FloatValue; any other type makes progress null, and
            // reading progress.value below then throws.
            var progress = ea.param as FloatValue;
            // Before the first open the view field is still null, so a change event that arrives
            // then does nothing.
            mLoadingPanelView?.UpdateProgress(progress.value);
        }
        private void OnOpen(ref EventArguments e)
        {
            // The param must be stored before Active runs, because Active hands mLoadingPanelParam
            // to PopTopPanel.
            mLoadingPanelParam = e.param as LoadingPanelParam;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // The slider is set to full before the panel is hidden, so a reopened view does not
            // start from an old partial value until OnShow runs.
            mLoadingPanelView?.UpdateProgress(1);
            UIPanelManager.HidePanel(mView);
        }

       
    }
}
