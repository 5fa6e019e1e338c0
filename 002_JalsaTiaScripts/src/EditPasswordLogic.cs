/*
 * Controls the password-change panel by showing EditPasswordView when the open event arrives, and
 * destroying it on the close event or when the server reports that the new password was accepted.
 * Panel events are registered in Init and removed in Remove, and the network event is registered
 * in InitEvent and removed in RemoveEvent, so each Regist call has a matching Remove call.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class EditPasswordLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.PERSIONAL; }
        }

        public EditPasswordLogic()
            : base(E_LogicName.PChangePasswordLogic)
        {

        }

        private EditPasswordView mEditPasswordView;
        public override void Active()
        {
            base.Active();
            // mView is kept so that both OnClose and the network completion handler can destroy
            // the same panel instance.
            mView = UIPanelManager.ShowPanel(this, EditPasswordView.PanelName);
            mEditPasswordView = mView as EditPasswordView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_PASSWORD_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_PASSWORD_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_PASSWORD_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_PASSWORD_VIEW_CLOSE, OnClose);
        }

        #region 网络事件
        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_NEW_PASSWORD_COMPLETE, OnNewPasswordComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_NEW_PASSWORD_COMPLETE, OnNewPasswordComplete);
        }

        /// <summary>
        /// A completed password change closes the panel straight away, with no confirmation tip
        /// shown here.
        /// </summary>
        private void OnNewPasswordComplete(ref EventArguments ea)
        {
            UIPanelManager.DestroyPanel(mView);
        }

        #endregion

        #region 面板事件
        void OnOpen(ref EventArguments e)
        {
            Active();
        }

        void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }
        #endregion
    }
}
