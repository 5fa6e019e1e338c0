/*
 * Controls the check record info panel through notifier events. An OPEN event stores its
 * CheckRecordInfoViewData and shows the panel with it. A CLOSE event, or the personal center page
 * closing, destroys the panel only while it is the first shown panel. A
 * TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE event passes the received CheckIdSuc to the view for
 * display.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.Protobuf;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CheckRecordInfoLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get
            {
                return E_LogicSceneType.LOGIN_REGISTER_FORGET;
            }
        }

        public CheckRecordInfoLogic() : base(E_LogicName.CheckRecordInfoLogic)
        {
        }

        CheckRecordInfoView mCheckRecordInfoView;

        CheckRecordInfoViewData mParam;

        public override void Active()
        {
            base.Active();
            // mParam must already be set, which OnOpen does just before calling Active.
            mView = UIPanelManager.ShowPanel(this, "PANEL_CHECK_RECORD_INFO_VIEW", mParam, null);
            mCheckRecordInfoView = mView as CheckRecordInfoView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_RECORD_INFO_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_RECORD_INFO_VIEW_CLOSE", OnClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_RECORD_INFO_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_RECORD_INFO_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE", OnPeopleCheckRecordIdComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE", OnPeopleCheckRecordIdComplete);

        }

        /// <summary>
        /// Expects Active to have run, since it calls the view kept from ShowPanel.
        /// </summary>
        void OnPeopleCheckRecordIdComplete(ref EventArguments ea)
        {
            CheckIdSuc suc = ea.param as CheckIdSuc;
            mCheckRecordInfoView.RefreshView(suc);
        }

        void OnOpen(ref EventArguments e)
        {
            mParam = e.param as CheckRecordInfoViewData;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // A close request is ignored when another panel is first, so a close event aimed at a
            // different screen does not destroy this one.
            if (UIPanelManager.GetFirstShowPanel() != mView) { return; }
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
