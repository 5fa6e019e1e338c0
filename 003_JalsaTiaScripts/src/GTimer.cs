using System;
using System.Collections.Generic;
using JalsaTia.Scripts;

namespace GlobalFunction
{
    /// <summary>
    /// Timers and per-frame handlers of the main thread. GameControl calls Update once a frame;
    /// everything here runs inside that call.
    /// </summary>
    public static class GTimer
    {
        private static readonly List<TimeoutInfo> sTimeouts = new List<TimeoutInfo>();
        private static readonly List<Func<float, bool>> sUpdateHandlers = new List<Func<float, bool>>();

        /// <summary>Calls the callback once, after the given seconds.</summary>
        public static TimeoutInfo SetTimeout(Action<TimeoutInfo> callback, float seconds)
        {
            return InvokeRepeating(callback, seconds, 1);
        }

        /// <summary>Calls the callback every interval seconds, count times.</summary>
        public static TimeoutInfo InvokeRepeating(Action<TimeoutInfo> callback, float interval, float count)
        {
            var info = new TimeoutInfo(callback, interval, (int)count);
            sTimeouts.Add(info);
            return info;
        }

        public static void DelTimeout(TimeoutInfo info)
        {
            if (info != null)
            {
                info.StopNoCallBack();
            }
        }

        /// <summary>The handler gets the frame's delta time each frame until it returns true.</summary>
        public static void AddUpdateHandler(Func<float, bool> handler)
        {
            sUpdateHandlers.Add(handler);
        }

        public static void RemoveUpdateHandler(Func<float, bool> handler)
        {
            sUpdateHandlers.Remove(handler);
        }

        public static bool HaveUpdateHandler(Func<float, bool> handler)
        {
            return sUpdateHandlers.Contains(handler);
        }

        public static void Update(float deltaTime)
        {
            foreach (var handler in sUpdateHandlers.ToArray())
            {
                if (!sUpdateHandlers.Contains(handler))
                {
                    continue;
                }
                bool finished;
                try
                {
                    finished = handler(deltaTime);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    continue;
                }
                if (finished)
                {
                    sUpdateHandlers.Remove(handler);
                }
            }

            foreach (var info in sTimeouts.ToArray())
            {
                if (!info.Tick(deltaTime))
                {
                    sTimeouts.Remove(info);
                }
            }
        }
    }
}

namespace JalsaTia.Scripts
{
    /// <summary>A timer of GTimer: its callback runs each time the interval passes, until it has run count times or is stopped.</summary>
    public class TimeoutInfo
    {
        private readonly Action<TimeoutInfo> mCallback;
        private readonly float mInterval;
        private int mLeft;
        private float mElapsed;

        /// <summary>While true the timer does not count.</summary>
        public bool pause { get; set; }

        public TimeoutInfo(Action<TimeoutInfo> callback, float interval, int count)
        {
            mCallback = callback;
            mInterval = interval;
            mLeft = count;
        }

        /// <summary>Stops the timer; its callback does not run again.</summary>
        public void StopNoCallBack()
        {
            mLeft = 0;
        }

        /// <summary>Counts the frame's time; false once the timer is done.</summary>
        internal bool Tick(float deltaTime)
        {
            if (mLeft <= 0)
            {
                return false;
            }
            if (pause)
            {
                return true;
            }
            mElapsed += deltaTime;
            while (mLeft > 0 && mElapsed >= mInterval)
            {
                mElapsed -= mInterval;
                mLeft--;
                try
                {
                    mCallback?.Invoke(this);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
                if (mInterval <= 0)
                {
                    break;
                }
            }
            return mLeft > 0;
        }
    }
}
