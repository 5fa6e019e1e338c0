/*
 * Static helpers that open the shared tip dialog. Every method builds a pooled TipPanelParam with
 * TipPanelParam.Get().Init and dispatches it as PANEL_TIP_OPEN on PanelEventsCenter.sNotifier, so
 * whichever listener handles that event shows the panel and later runs the callbacks. One-button
 * overloads pass a confirm label and one action. Two-button overloads also pass a cancel label and
 * a cancel action.
 */
using System;

namespace JalsaTia.Scripts
{
    public static class CommonTools 
    {
        public static void DataErrTip()
        {
            // An empty lambda is passed instead of null, so the confirm callback is still a
            // callable delegate. The error is logged right after the dispatch.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("<b>提示</b>", "数据异常", "确定", () => { return; }));
            UnityEngine.Debug.LogError("数据异常!!!!!!!!!!!!!");
        }

        public static void OneBtnTip(string msg, Action act)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("<b>提示</b>", msg, "确定", act));
        }

        public static void OneBtnTip(string msg)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("<b>提示</b>", msg, "确定", () => { return; }));
        }

        public static void OneBtnTip(string title, string msg, string sureBtnStr, Action act)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init(title, msg, sureBtnStr, act));
        }

        public static void TwoBtnTip(string msg, Action sureAct, Action cancelAct)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("<b>提示</b>", msg, "确定", "取消", sureAct, cancelAct));
        }

        public static void TwoBtnTip(string msg, Action sureAct)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("<b>提示</b>", msg, "确定", "取消", sureAct, () => { return; }));
        }

        /// <summary>
        /// Unlike the shorter two-button overloads, cancelAct defaults to null and is passed on
        /// unchanged, so the receiver gets null when no cancel action is given.
        /// </summary>
        public static void TwoBtnTip(string title, string msg, string sureBtnStr, string cancelBtnStr, Action sureAct, Action cancelAct = null)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init(title, msg, sureBtnStr, cancelBtnStr, sureAct, cancelAct));
        }
    }
}
