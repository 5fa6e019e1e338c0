/*
 * Parameter object for opening the help panel. CheckArg is read-only after construction, while the
 * other fields stay public and writable.
 */
using JalsaTia.Scripts;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class CheckHelpModel
    {
        public System.Action Callback;
        public IxriTro.Check.NextCheckArgSuc CheckArg { get; private set; }
        public bool IsStart;//是否是开始
        public bool IsDistance_40;//是否是40cm
        public int State;//0无，1进行中,2暂停，3继续
        /// <summary>
        /// When omitted, isDistance_40 defaults to true and state defaults to 0.
        /// </summary>
        public CheckHelpModel(IxriTro.Check.NextCheckArgSuc arg, System.Action callback, bool isStart,bool isDistance_40 = true,int state = 0)
        {
            CheckArg = arg;
            Callback = callback;
            IsStart= isStart;
            IsDistance_40= isDistance_40;
            State=state;
        }
    }
}
