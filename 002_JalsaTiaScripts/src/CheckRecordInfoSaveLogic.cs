/*
 * Controls the save panel for a check record, opening it with the CheckRecordInfoSaveViewData
 * carried by the open event. Open and close handlers are registered in Init and removed in Remove;
 * InitEvent and RemoveEvent add nothing beyond the base class. Unlike CheckRecordInfoLogic,
 * closing hides the panel and does not check whether it is first.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.Protobuf;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CheckRecordInfoSaveLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get
            {
                return E_LogicSceneType.ONLYONE;
            }
        }

        public CheckRecordInfoSaveLogic() : base(E_LogicName.CheckRecordInfoSaveLogic)
        {
        }

        CheckRecordInfoSaveViewData param;

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, "PANEL_CHECK_RECORD_INFO_SAVE_VIEW", param, null);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_CLOSE", OnClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();

        }

        void OnOpen(ref EventArguments e)
        {
            // Stored before Active so ShowPanel receives this event's data.
            param = e.param as CheckRecordInfoSaveViewData;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Hides rather than destroys the panel; what the true argument does depends on
            // HidePanel.
            UIPanelManager.HidePanel(mView, true);
        }
    }
}
