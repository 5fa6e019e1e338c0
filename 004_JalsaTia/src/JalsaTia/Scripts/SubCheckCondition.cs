using System;
using IxriTro.Check;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// What a check needs before it can open. A check that cannot run is reported to the server
    /// as stopped, so that the run goes on with the next one.
    /// </summary>
    public class SubCheckCondition : SQSingleton<SubCheckCondition>
    {
        /// <summary>Calls onReady when the check can open, else onStop with the result to send.</summary>
        public void CheckCondition(NextCheckArgSuc arg, Action onReady, Action<CheckUpReq> onStop)
        {
            onReady();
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
    }
}
