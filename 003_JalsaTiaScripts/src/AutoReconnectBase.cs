/*
 * Holds the shared state for reconnect logic: a retry counter with a maximum, an interval timer,
 * an update flag and a pause flag whose changes are logged. Init and Update are empty hooks for
 * subclasses. Reset clears the counter, the timer and the update flag, but leaves the pause flag
 * as it is.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class AutoReconnectBase
    {
        protected int mReTryTimes;
        protected int mMaxReTryTimes = 5;

        protected float mReconnectInterval = 3f;
        protected float mReconnectElapsed;

        protected bool mIsUpdateReconnect;

        private bool mTempIsPauseReconnect;
        protected bool mIsPauseReconnect
        {
            get { return mTempIsPauseReconnect;}
            // Every assignment logs the old and new value, even when the value does not change.
            set
            {
                Logger.Log($"mIsPauseReconnect set {mTempIsPauseReconnect},value:{value}");
                mTempIsPauseReconnect = value;
            }
        }

        public virtual void Init()
        {
        }

        public virtual void Update(float t)
        {

        }

        protected virtual bool NeedReconnect()
        {
            // Defers to FoundationConfig.IsConnectedIn unless a subclass overrides this.
            return FoundationConfig.IsConnectedIn;
        }

        protected virtual void Reset()
        {
            mReTryTimes = 0;
            mReconnectElapsed = 0;
            mIsUpdateReconnect = false;
        }
    } //end class
} //end namespace
