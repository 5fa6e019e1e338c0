/*
 * Opens, closes and feeds the return-visit record panel in response to broadcast events. An open
 * event stores its parameter and shows the panel with it. The list-complete network event passes
 * its response to the shown view's RefreshList. Either of two close events destroys the panel, but
 * only when it is the topmost one. Init and Remove, and InitEvent and RemoveEvent, register and
 * unregister matching handler pairs.
 */
using IxriTro.Record;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    //其他业务逻辑
    public class ReturnVisitInfoLogic : BasePanelLogic
    {
        /// <summary>
        /// Typed copy of mView that lets the network handler call RefreshList; it stays null until
        /// Active has run.
        /// </summary>
        private ReturnVisitInfoView mReturnVisitInfoView;

        public ReturnVisitInfoLogic() : base(E_LogicName.ReturnVisitInfoLogic)
        {
        }

        public static E_LogicSceneType LogicType { get { return E_LogicSceneType.Customize3; } }

        /// <summary>
        /// Parameter from the last open event; Active hands it to ShowPanel, and the view reads it
        /// back as its panel parameters.
        /// </summary>
        private IxriTro.Account.EmptyReturn mParam;
        public override void Active()
        {
            base.Active();

            mView = UIPanelManager.ShowPanel(this, ReturnVisitInfoView.PanelName, mParam);
            mReturnVisitInfoView = mView as ReturnVisitInfoView;
        }

        public override void Init()
        {
            base.Init();

            PanelEventsCenter.sNotifier.Regist("PANEL_RETURNVISIT_INFO_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_RETURNVISIT_INFO_CLOSE", OnClose);

        }

        public override void Remove()
        {
            base.Remove();

            PanelEventsCenter.sNotifier.Remove("PANEL_RETURNVISIT_INFO_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_RETURNVISIT_INFO_CLOSE", OnClose);
        }

        //---------------------------------------------------------

        /// <summary>
        /// 网络事件注册
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();

            // The personal-center close event reuses OnClose, so closing that page also closes
            // this panel when this panel is on top.
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_RETURN_VISITSYS_LIST_COMPLETE", OnReturnVisitsysListSucc);
        }

        /// <summary>
        /// 网络事件移除
        /// </summary>
        public override void RemoveEvent()
        {
            base.RemoveEvent();

            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_RETURN_VISITSYS_LIST_COMPLETE", OnReturnVisitsysListSucc);
        }
        /// <summary>
        /// 回访列表返回
        /// </summary>
        /// <param name="ea"></param>
        private void OnReturnVisitsysListSucc(ref EventArguments ea)
        {
            // The response is cast with as and passed straight to the view, which rebuilds its
            // rows from it.
            ReturnVisitListSuc rsp =(ea.param) as ReturnVisitListSuc;
            mReturnVisitInfoView.RefreshList(rsp);
        }

        void OnOpen(ref EventArguments e)
        {
            // The parameter is stored before Active because Active passes mParam into ShowPanel.
            mParam = e.param as IxriTro.Account.EmptyReturn;
            Active();
        }

        /// <summary>
        /// 关闭回访信息界面
        /// </summary>
        /// <param name="e">E.</param>
        void OnClose(ref EventArguments e)
        {
            // Only the topmost panel is destroyed, so a close event broadcast while another panel
            // sits above this one leaves it open.
            if (UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }

            UIPanelManager.DestroyPanel(mView);
        }
    }
}
