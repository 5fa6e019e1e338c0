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
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_INSTRUCTION_OPEN.ToString(), OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_INSTRUCTION_CLOSE.ToString(), OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_INSTRUCTION_OPEN.ToString(), OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_INSTRUCTION_CLOSE.ToString(), OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE.ToString(), OnClose);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE.ToString(), OnClose);
        }

        void OnOpen(ref EventArguments e)
        {
            Active();
        }

        void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
