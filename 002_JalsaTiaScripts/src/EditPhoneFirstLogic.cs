/*
 * Controls the first step of changing the phone number. It shows EditPhoneFirstView when the open
 * event arrives, destroys it on close, and forwards the verification code from the server reply
 * into the view so that the view can check what the user types. Among the logics shown here, only
 * this one calls SetIsNeedUpdate, and its view is the only one that overrides Update to run the
 * resend countdown.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class EditPhoneFirstLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.PERSIONAL; }
        }

        public EditPhoneFirstLogic()
            : base(E_LogicName.PChangePhoneLogic)
        {
                
        }

        private EditPhoneFirstView mEditPhoneFirstView;
        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, EditPhoneFirstView.PanelName);
            mEditPhoneFirstView = mView as EditPhoneFirstView;
            // Set after the view exists, so the per-frame countdown in EditPhoneFirstView.Update
            // has a panel to act on.
            SetIsNeedUpdate(true);
        }

        public override void Init()
        {
            base.Init();
            // Panel events are added in Init and taken away in Remove, matching the network event
            // pair in InitEvent and RemoveEvent.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_PHONE_FIRST_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_PHONE_FIRST_VIEW_CLOSE, OnClose);
            
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_PHONE_FIRST_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_PHONE_FIRST_VIEW_CLOSE, OnClose);
        }

        #region 网络Event
        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_TELPHONE_CODE_COMPLETE, OnTelphoneCodeComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_TELPHONE_CODE_COMPLETE, OnTelphoneCodeComplete);
        }

        private void OnTelphoneCodeComplete(ref EventArguments ea)
        {
            // Relies on Active having already set mEditPhoneFirstView. The code comes from the
            // server reply and is stored in the view for JudgeCode.
            IxriTro.Account.Telphone tel = ea.param as IxriTro.Account.Telphone;
            mEditPhoneFirstView.SetTelphoneCode(tel.Code);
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
