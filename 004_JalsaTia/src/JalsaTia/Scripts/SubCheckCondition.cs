using System;
using IxriTro.Check;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// What a check needs before it can open: the checks that turn the glasses' lenses need the
    /// glasses connected. Without them the connect panel opens; giving up there reports the check
    /// as stopped, so that the run goes on with the next one.
    /// </summary>
    public class SubCheckCondition : SQSingleton<SubCheckCondition>
    {
        /// <summary>Calls onReady when the check can open (at once, or once the glasses connect), else onStop with the result to send.</summary>
        public void CheckCondition(NextCheckArgSuc arg, Action onReady, Action<CheckUpReq> onStop)
        {
            if (!NeedsGlasses(arg) || !string.IsNullOrEmpty(TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID))
            {
                onReady();
                return;
            }
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, new BluetoothConnectModel
            {
                CheckArg = arg,
                SuccCallback = onReady,
                CancelCallback = result => onStop(result as CheckUpReq),
            });
        }

        /// <summary>The result of a check that was stopped before it ran (state 1).</summary>
        public CheckUpReq StructureCheckUpData(object checkArg)
        {
            var arg = checkArg as NextCheckArgSuc;
            return new CheckUpReq
            {
                Userid = arg.Userid,
                Peopleid = arg.Peopleid,
                Peopletype = arg.Peopletype,
                Checktype = arg.Checktype,
                State = 1,
            };
        }

        /// <summary>The accommodation checks, and the vergence check on the glasses (distance "2"), turn the lenses.</summary>
        private static bool NeedsGlasses(NextCheckArgSuc arg)
        {
            switch (arg.Checktype)
            {
                case SubCheckEnum.CHECK_ADJUST_LEFT:
                case SubCheckEnum.CHECK_ADJUST_RIGHT:
                case SubCheckEnum.CHECK_ADJUST_BOTH:
                    return true;
                case SubCheckEnum.CHECK_SENSITIVITY:
                    return arg.MStereopsis != null && arg.MStereopsis.Steredistance == "2";
                default:
                    return false;
            }
        }
    }
}
