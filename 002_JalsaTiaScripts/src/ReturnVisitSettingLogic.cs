/*
 * Shows the return-visit setting panel when its open notification arrives and reacts to the
 * server's upload-complete event. OnOpen keeps the payload as an EmptyReturn and calls Active,
 * which shows the view with that payload and keeps a typed reference to the view. When the upload
 * completes, a one-button tip appears. Once it is confirmed, the panel is destroyed and a
 * return-visit refresh notification is sent with no payload.
 */
using IxriTro.Account;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class ReturnVisitSettingLogic : BasePanelLogic
    {
        private ReturnVisitSettingView mReturnVisitSettingView = null;
        private EmptyReturn mParam = null;

        public ReturnVisitSettingLogic() : base(E_LogicName.ReturnVisitSettingLogic)
        {
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.REMOTE; }
        }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, ReturnVisitSettingView.PanelName, mParam);
            // The as cast leaves this null if ShowPanel returns a panel that is not a
            // ReturnVisitSettingView.
            mReturnVisitSettingView = mView as ReturnVisitSettingView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_SETTING_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_SETTING_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_SETTING_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_SETTING_VIEW_CLOSE, OnClose);
        }
        
        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_RETURN_VISITSYS_UP_COMPLETE, OnReturnVisitsysUpSucc);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_RETURN_VISITSYS_UP_COMPLETE, OnReturnVisitsysUpSucc);
        }

        void OnReturnVisitsysUpSucc(ref EventArguments ea)
        {
            // Destroying the panel and sending the refresh both run inside the tip callback, so
            // they wait until the user confirms the success message.
            CommonTools.OneBtnTip("上传回访记录成功！！", ()=> {
                UIPanelManager.DestroyPanel(mView);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_RETURNVISIT_REFRESH, null);
            });
        }

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as IxriTro.Account.EmptyReturn;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Closing destroys the panel instead of hiding it, unlike the add-project logic.
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
