/*
 * Controls the second phone-change step. It shows EditPhoneSecondView when the first step
 * dispatches the open event, destroys it on close, and handles the server's confirmation of the
 * new number. Panel events are paired between Init and Remove, and the network event is paired
 * between InitEvent and RemoveEvent.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class EditPhoneSecondLogic : BasePanelLogic
    {
        
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.PERSIONAL; }
        }

        public EditPhoneSecondLogic()
            : base(E_LogicName.PChangeNewPhoneLogic)
        {

        }

        private EditPhoneSecondView mEditPhoneSecondView;
        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, EditPhoneSecondView.PanelName);
            mEditPhoneSecondView = mView as EditPhoneSecondView;
        }

        public override void Init()
        {
            base.Init();
            // PANEL_EDIT_PHONE_SECOND_VIEW_OPEN is dispatched by EditPhoneFirstView after the old
            // number and code have been verified.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_PHONE_SECOND_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_EDIT_PHONE_SECOND_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_PHONE_SECOND_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_EDIT_PHONE_SECOND_VIEW_CLOSE, OnClose);
        }
        #region 网络Event
        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_NEW_TELPHONE_COMPLETE, OnNewTelphoneComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_NEW_TELPHONE_COMPLETE, OnNewTelphoneComplete);
        }

        private void OnNewTelphoneComplete(ref EventArguments ea)
        {
            // The reply carries the new number in Telphone_. It is captured by the callback below.
            IxriTro.Account.Telphone tel = ea.param as IxriTro.Account.Telphone;
            // Both the panel teardown and the UserManager update wait until the user dismisses the
            // success tip, so the stored number is unchanged until then.
            CommonTools.OneBtnTip("修改成功！！", () => { 
                      UIPanelManager.DestroyPanel(mView);
                      UserManager.Instance.ChangeTelphone(tel.Telphone_);
            });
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
