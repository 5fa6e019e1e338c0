/*
 * Drives a sequence of checks over the TCP connection. BeginCheck asks for the next check's
 * arguments, DealWithTCPCheckArg handles the reply, and EndCheck reports a finished check. Init
 * must be called once so the three pipe events reach their handlers. An argument reply first
 * passes through SubCheckCondition; on its success path the check panel opens, preceded by the
 * help panel when IsExplain is 1. A completion reply with Next above 0 starts another request, so
 * the cycle repeats until Next is 0, when the check UI closes and a record prompt appears.
 */
using Newtonsoft.Json.Linq;
using IxriTro;
using IxriTro.Account;
using IxriTro.Check;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class SubCheck : SQSingleton<SubCheck>
    {
        public void Init()
        {
            //注册TCP响应事件         
            InitEvent();
        }

        /// <summary>
        /// 注册检查响应事件
        /// </summary>
        void InitEvent()
        {
            VREvent.sPipe.Regist("TCP_CHECK_UP_COMPLETE", OnCheckUpComplete);
            VREvent.sPipe.Regist("TCP_NEXT_CHECK_ARG", OnNextCheckArg);
            VREvent.sPipe.Regist("TCP_BEGIN_CHECK_ARG", OnBeginCheckArg);
        }

        /// <summary>
        /// A begin reply carries only who is being checked: its person ID and type go straight into
        /// BeginCheck.
        /// </summary>
        private void OnBeginCheckArg(ref EventArguments ea)
        {
            var emptyReturnLogin = ea.param as EmptyReturn;
            BeginCheck(emptyReturnLogin.Peopleid, emptyReturnLogin.Peopletype);
        }

        private void OnNextCheckArg(ref EventArguments ea)
        {
            var nextCheckArg = ea.param as NextCheckArgSuc;
            DealWithTCPCheckArg(nextCheckArg);
        }

        private void OnCheckUpComplete(ref EventArguments ea)
        {
            var checkComlete = ea.param as CheckUpSuc;
            DealWithTCPCheckUp(checkComlete);
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        /// <param name="pid">对象ID</param>
        /// <param name="peopleType">对象类型</param>
        public void BeginCheck(string pid, int peopleType)
        {
            NextCheckArgReq nextCheckArgReq = new NextCheckArgReq();
            nextCheckArgReq.Userid = UserManager.Instance.UserID;
            nextCheckArgReq.Peopleid = pid;
            nextCheckArgReq.Peopletype = peopleType;
            Logger.Log($"req.Userid==={nextCheckArgReq.Userid},req.Peopleid==={nextCheckArgReq.Peopleid},req.Peopletype==={nextCheckArgReq.Peopletype}");
            // Uses a different command pair from EndCheck. The user ID comes from UserManager and
            // the person from the caller.
            NetWorkManager.Instance.SendCmd(10101, 20101, nextCheckArgReq);
        }

        /// <summary>
        /// 检查项结束上报
        /// </summary>
        /// <param name="req">检查结果</param>
        public void EndCheck(CheckUpReq req)
        {
            NetWorkManager.Instance.SendCmd(10111, 20111, req);
        }

        /// <summary>
        /// 处理  当前检查参数TCP回包后的数据
        /// </summary>
        /// <param name="rsp">Rsp.</param>
        public void DealWithTCPCheckArg(NextCheckArgSuc rsp)
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE");//检查正式开始前 关闭loading界面
            // The second callback receives a CheckUpReq and sends it with the same command pair as
            // EndCheck, so it is reported like a finished check.
            SQSingleton<SubCheckCondition>.Instance.CheckCondition(rsp, () =>
            {
                int currentCheckType = rsp.Checktype;
                Logger.Log($"UserManager.Instance.UserPermission.IsExplain=={UserManager.Instance.UserPermission.IsExplain}");
                if (UserManager.Instance.UserPermission.IsExplain == 1)
                {
                    // CheckHelpView's OnSure invokes this callback. The argument is therefore
                    // stored, and the check panel opened, only after the user confirms or closes
                    // the help panel.
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(rsp, () =>
                    {
                        // Stores the current argument before dispatching the open command; the
                        // direct branch below keeps the same order.
                        SQSingleton<SubCheckDataManager>.Instance.SetCurCheckArg(rsp);
                        PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_OPEN", rsp);
                    }, true, true, 0));
                }
                else
                {
                    SQSingleton<SubCheckDataManager>.Instance.SetCurCheckArg(rsp);
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_OPEN", rsp);
                }
                }, (checkUpReq) => {
                    NetWorkManager.Instance.SendCmd(10111, 20111, checkUpReq);
            });
        }

        /// <summary>
        /// 处理 检查结束TCP回包后的数据
        /// </summary>
        /// <param name="rsp">Rsp.</param>
        public void DealWithTCPCheckUp(CheckUpSuc rsp)
        {
            // Next above 0 loops back to BeginCheck for the same person; 0 or less ends the
            // sequence.
            if (rsp.Next > 0)
            {
                BeginCheck(rsp.Peopleid, rsp.Peopletype);
            }
            else
            {
                // Resets the Bluetooth manager's ChangeMenchine to 0 before the check UI is torn
                // down.
                TSingleton<BluetoothDataManager>.Instance.ChangeMenchine = 0;
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_CLOSE");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_OPEN");/*这里节点检查完成 销毁检查界面打开用户详情界面*/
                // Confirm opens the record view for the same user, person and person type; cancel
                // does nothing beyond closing the tip.
                var p = TipPanelParam.Get().Init("提示", "所有检查已经完成，是否查看检查记录?", "确定", "取消", () => {
                    UserItemSuc req = new UserItemSuc();
                    req.Userid = rsp.Userid;
                    req.Peopleid = rsp.Peopleid;
                    req.Peopletype = rsp.Peopletype;
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_VIEW_OPEN", req);
                }, () =>
                {
                });
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TIP_OPEN", p);
            }
        }
    }
}
