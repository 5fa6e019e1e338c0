/*
 * Base for the check views; it handles timing, answer input, E-direction choice and glass state.
 * Button input from BInput or keys reaches AfterRecognizeResult only while the static speech flag
 * is open. AfterRecognizeResult closes the flag and ChangeESign reopens it, so each sign takes one
 * answer. OnShow resets the timers, unpauses and resets the peripheral; on success it calls
 * OnBeginTrainingConfirmed, and on failure it shows a tip whose button closes the check. Glass
 * state arrives through the B_UPDATE_GLASSSTATE event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class TypeBaseView : CheckTypeUIBaseView
    {
        public int LeftTotalTime { get; private set; }

        public ushort RecognitionIndex;    //记录缓存的值

        public ushort CurESignDir;     //当前的视标方向
        public uint CurLeftGlassParameter;   //当前左眼眼镜状态
        public uint CurRightGlassParameter;  //当前右眼眼镜状态

        public List<uint> DefaultGlasses { get; private set; }
        public int GlassState { get; private set; } //全局唯一

        /// <summary>
        /// Static, so one flag is shared by every view instance.
        /// </summary>
        public static bool IsOpenSpeech { get; private set; }
      
        float mTempTime = 0;//测试加的反应时间
        public bool mIsOver = false;

        public void SetGlassState(int v)
        {
            Logger.Log(string.Format("GlassState old:{0},new:{1}", GlassState, v));
            GlassState = v;
        }

        public int SetLeftTotalTime(int l)
        {
            LeftTotalTime = l;
            return LeftTotalTime;
        }

        /// <summary>
        /// Pausing also closes speech, so input is dropped until unpause reopens it.
        /// </summary>
        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);

            if (v)
            {
                CloseSpeech();
            } else
            {
                OpenSpeech();
            }
        }

        /// <summary>
        /// Order is left, down, right, up. Each call replaces the list rather than editing it.
        /// </summary>
        public void SetDefaultGlasses(uint left, uint down, uint right, uint up)
        {
            List<uint> tempGlasses = new List<uint>(4);
            tempGlasses.Add(left);      //左侧挡
            tempGlasses.Add(down);      //底部档
            tempGlasses.Add(right);     //右侧档
            tempGlasses.Add(up);        //顶部档
            DefaultGlasses = tempGlasses;
        }

        public override void Init()
        {
            base.Init();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // RemoveEvent must unregister this same set of eight codes and the glass-state
            // handler. OnDestroy calls it.
            BInput.Instance.Regist(OnReceiveBInput, BInputConfig.ORIGIN_BTN_DOWN, BInputConfig.ORIGIN_BTN_LEFT, BInputConfig.ORIGIN_BTN_RIGHT, BInputConfig.ORIGIN_BTN_UP, BInputConfig.BACK_BTN_DOWN, BInputConfig.BACK_BTN_LEFT, BInputConfig.BACK_BTN_RIGHT, BInputConfig.BACK_BTN_UP);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.B_UPDATE_GLASSSTATE, OnUpdateGlassState);
        }

        public virtual void RemoveEvent()
        {
            BInput.Instance.UnRegist(BInputConfig.ORIGIN_BTN_DOWN, BInputConfig.ORIGIN_BTN_LEFT, BInputConfig.ORIGIN_BTN_RIGHT, BInputConfig.ORIGIN_BTN_UP, BInputConfig.BACK_BTN_DOWN, BInputConfig.BACK_BTN_LEFT, BInputConfig.BACK_BTN_RIGHT, BInputConfig.BACK_BTN_UP);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.B_UPDATE_GLASSSTATE, OnUpdateGlassState);
        }

        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
            // Views start paused once their parameters are set.
            SetIsPause(true);
        }

        public override void OnShow()
        {
            base.OnShow();
            mTempTime = 0;
            LeftTotalTime = GetLeftTotalTime();
            Logger.Log(string.Format("LeftTotalTime:{0}", LeftTotalTime));
            CurPassTotalTime = 0;
            SetIsPause(false);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_OPEN, (LoadingPanelParam.Get().Init("数据同步中，请耐心等候", 1, float.MaxValue)));
            // The loading panel stays open until the peripheral answers. On success it closes and
            // training starts.
            Peripheral.Instance.CallRestB((back, cmd) =>
            {
                if (back == PeripheralConfig.CODE_SUCC)
                {
                    PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE);
                    OnBeginTrainingConfirmed();
                } else
                {
                    PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("提示", PeripheralConfig.GetPeripheralError(back), "退出", () =>
                    {
                        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE);
                        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_CLOSE);
                    }));
                }
            });
        }

        public override void OnHide()
        {
            base.OnHide();
            SourceManager.Instance.StopAudio();
            AudioManager.Instance.StopAudio();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            RemoveEvent();
        }

        /// <summary>
        /// 类对象去使用
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        public virtual int GetLeftTotalTime()
        {
            return CurrentCheckArg.Time;
        }

        public virtual void OnReceiveBInput(ushort code)
        {
            OnAutoBackResult(BInputConfig.GetOrientation(code));
        }

        public virtual void OnUpdateGlassState(ref EventArguments ea)
        {
            // The event parameter is cast to IntValue and then converted to int.
            int glassState = (int)(ea.param as IntValue);
            UpdateGlassState(glassState);
        }

        /// <summary>
        /// Drops the answer while paused or while speech is closed. Otherwise it stores the index
        /// and passes it on.
        /// </summary>
        public virtual void OnAutoBackResult(ushort index)
        {
            if (IsPause)
            {
                Logger.Log("当前暂停状态，不算");
                return;
            }
            if (!IsOpenSpeech)
            {
                Logger.Log("OnChangeResultByKeyCode 没打开语音，按什么按？");
                return;
            }
            RecognitionIndex = index;
            Logger.Log(string.Format("RecognitionIndex:{0}", RecognitionIndex));
            AfterRecognizeResult(RecognitionIndex);
        }

        /// <summary>
        /// Unlike OnAutoBackResult, this checks only the speech flag, not IsPause.
        /// </summary>
        public virtual void OnChangeResultByKeyCode(ushort orientation)
        {
            if(!IsOpenSpeech)
            {
                Logger.Log("OnChangeResultByKeyCode 没打开语音，按什么按？");
                return;
            }
            Logger.Log(string.Format("OnChangeResultByKeyCode orientation:{0}", orientation));
            RecognitionIndex = orientation;
            AfterRecognizeResult(RecognitionIndex);
        }

        public virtual void OpenSpeech()
        {
            IsOpenSpeech = true;
            Logger.Log(string.Format("OpenSpeech IsOpenSpeech:{0}", IsOpenSpeech));
        }

        public virtual void CloseSpeech()
        {
            IsOpenSpeech = false;
            Logger.Log(string.Format("CloseSpeech IsOpenSpeech:{0}", IsOpenSpeech));
        }

        public virtual void AfterRecognizeResult(ushort index)
        {
            CloseSpeech();
        }

        public virtual void OnBeginTrainingConfirmed()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE);
            ChangeESign();
            ChangeGlass();
            OnChangeRunningState((int)E_CHECK_RUNNING_STATE.E_RUNNING);
            mIsOver = false;
        }

        public virtual void UpdateYSY(float v)
        {
            Logger.Log(string.Format("UpdateYSY dominanteye:{0}", v));
        }

        /// <summary>
        /// E_STOP pauses, E_RUNNING unpauses, and E_OVER marks the check over and forces CheckOver.
        /// Other values are ignored.
        /// </summary>
        public virtual void OnChangeRunningState(ushort state)
        {
            if (state == (ushort)E_CHECK_RUNNING_STATE.E_STOP)
            {
                SetIsPause(true);
            }
            else if(state == (ushort)E_CHECK_RUNNING_STATE.E_RUNNING)
            {
                SetIsPause(false);
            } else if(state == (ushort)E_CHECK_RUNNING_STATE.E_OVER)
            {
                mIsOver = true;
                //立马结束检查
                CheckOver(true);
            }
        }

        /// <summary>
        /// Redraws until the direction differs from the previous one. With four equally likely
        /// directions this takes 4/3 draws on average, and a previous value outside 1–4 accepts the
        /// first draw.
        /// </summary>
        public virtual ushort GetRandomDir(ushort lastDir)
        {
            var tempDir = GetDir();
            while (tempDir == lastDir)
            {
                tempDir = GetDir();
            }
            return tempDir;
        }

        public virtual void ChangeESign()
        {
            CurESignDir = GetRandomDir(CurESignDir);
            OpenSpeech();
        }

        public virtual void ChangeGlass(Action<bool> callback = null)
        {
            Logger.Log(string.Format("virtual ChangeGlass CurLeftGlassParameter:{0},CurRightGlassParameter:{1},callback!=null:{2}", CurLeftGlassParameter, CurRightGlassParameter,callback!=null));
        }

        //获得随机方向
        public virtual ushort GetDir()
        {
            // The int overload excludes its maximum, so tempRandom is 1–100 and each quarter maps
            // to one direction.
            int tempRandom = UnityEngine.Random.Range(0 + 1, 100 + 1);

            if (tempRandom <= 25) return 1;                 // ↓:25
            else if (25 < tempRandom && tempRandom <= 50) return 2;   // ←:25
            else if (50 < tempRandom && tempRandom <= 75) return 3;   // ↑:25
            else return 4;                                          // →:25
        }

        public override bool OnUpdate()
        {
            // Returns false while paused without calling the base. AdjustCheckView uses that
            // result to stop its response timer.
            if (IsPause) return false;
            return base.OnUpdate();
        }

        public virtual void BackSecond(ushort second)
        {
            Logger.Log(string.Format("BackSecond:{0}", second));
        }

        public override void OnUpdateSecond()
        {
            // OnUpdateMinute fires when CurPassTotalTime is a nonzero multiple of 60, such as 60
            // or 120.
            LeftTotalTime--;
            if(CurPassTotalTime != 0 && CurPassTotalTime % 60 == 0)
            {
                OnUpdateMinute();
            }
        }

        public virtual void OnUpdateMinute()
        {

        }

        public virtual void UpdateGlassState(int glassState)
        {
            SetGlassState(glassState);
            Logger.Log(string.Format("UpdateGlassState glassState:{0}", glassState));
        }
    }
}
