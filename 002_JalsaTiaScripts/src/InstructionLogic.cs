/*
 * Shows the product-instruction panel when its open event arrives. It destroys the panel either on
 * its own close event or when the personal-center page closes, and both routes go through the same
 * OnClose handler.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class InstructionLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.PERSIONAL; }
        }

        public InstructionLogic()
            : base(E_LogicName.InstructionLogic)
        {

        }

        private InstructionView mInstructionView;
        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, InstructionView.PanelName);

            mInstructionView = mView as InstructionView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_INSTRUCTION_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_INSTRUCTION_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_INSTRUCTION_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_INSTRUCTION_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // This makes closing the personal center also tear down this panel, using the same
            // handler as the panel's own close event.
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

        /// <summary>
        /// Used by both close events, so it runs for either route.
        /// </summary>
        void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
