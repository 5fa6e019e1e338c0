using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IxriTro;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 版权声明页面逻辑
    /// </summary>
    public class CopyRightLogic : BasePanelLogic
    {
        private CopyRightView mCopyRightView;

        public CopyRightLogic():base(E_LogicName.CopyRightLogic)
        {

        }

        // 本场景逻辑类型
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Inside; }
        }

        public override void Active()
        {
            base.Active();
            // The shown panel is kept as mView so that OnClose can destroy it.
            mView = UIPanelManager.ShowPanel(this, CopyRightView.PanelName);
            mCopyRightView = mView as CopyRightView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_COPY_RIGHT_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_COPY_RIGHT_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_COPY_RIGHT_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_COPY_RIGHT_VIEW_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // Closing the personal center page also tears down this panel through the same
            // OnClose.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
        }

        private void OnOpen(ref EventArguments e)
        {
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }

    }
}
