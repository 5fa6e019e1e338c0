/*
 * Three generic singleton holders, each keeping one static instance per closed type T. SQSingleton
 * and TSingleton build T with new() under a double-checked lock, while VSingleton creates a new
 * GameObject named after T and gets its component. Only TSingleton disposes the instance when
 * cleaned. SQSingleton just drops the reference, and VSingleton has no clean method.
 */
using System;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 泛型单例基类
    /// </summary>
    public class SQSingleton<T> : IDisposable where T : class, new()
    {
        private static T mInstance = null;
        private static readonly object locker = new object();

        protected SQSingleton()
        {
        }

        public static T Instance
        {
            get
            {
                // The outer null check skips the lock once the instance exists. The inner check
                // stops a thread that was waiting on the lock from building a second T.
                if (mInstance == null)
                {
                    lock (locker)
                    {
                        if (mInstance == null)
                        {
                            mInstance = new T();
                        }
                    }
                }

                return mInstance;
            }
        }

        public static bool HasInstance()
        {
            return mInstance != null;
        }

        public static void CleanInstance()
        {
            // Drops the reference without calling Dispose; the next Instance read builds a new T.
            if (mInstance != null) mInstance = null;
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>
    /// 泛型单例继承基类
    /// </summary>
    public class TSingleton<T> : IDisposable where T : class, IDisposable, new()
    {
        protected static T mInstance = null;
        private static readonly object locker = new object();

        protected TSingleton()
        {
        }

        public static T CreateInstance()
        {
            if (mInstance != null)
            {
                return mInstance;
            }

            lock (locker)
            {
                if (mInstance == null)
                {
                    mInstance = new T();
                }
            }
            return mInstance;
        }

        /// <summary>
        /// An empty hook; nothing in this class calls it.
        /// </summary>
        public virtual void Init()
        {
        }

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    CreateInstance();
                }

                return mInstance;
            }
        }

        public static bool HasInstance()
        {
            return mInstance != null;
        }

        public static void CleanInstance()
        {
            if (mInstance != null)
            {
                // Dispose runs before the reference is cleared, so a later Instance read creates a
                // fresh T.
                mInstance.Dispose();
                mInstance = null;
            }
        }

        public virtual void Dispose()
        {
        }
    }

    public class VSingleton<T> : MonoBehaviour, IDisposable where T : MonoBehaviour
    {
        protected static T mInstance = null;
        private static readonly object locker = new object();

        protected VSingleton()
        {
        }

        public static T CreateInstance()
        {
            if (mInstance != null)
            {
                return mInstance;
            }

            lock (locker)
            {
                if (mInstance == null)
                {
                    // The new GameObject is named after T, so the singleton shows up in the scene
                    // hierarchy under its type name.
                    mInstance = new GameObject(typeof(T).Name).GetOrAddComponent<T>();
                }
            }

            return mInstance;
        }

        public virtual void Dispose()
        {
        }

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    CreateInstance();
                }

                return mInstance;
            }
        }
    }
}
