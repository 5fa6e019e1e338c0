/*
 * Non-MonoBehaviour logic half of a panel. It holds its view in mView and drives it through
 * activation, per-frame update, shutdown and destruction. InitEvent sets a flag so that Active
 * registers events only once. ShutDown removes events and hides the view; Dispose calls Remove,
 * then OnDestroy, which also destroys and releases the view.
 */
using UnityEngine;
using System;

using DG.Tweening;

/// <summary>
/// 逻辑都不需要Mono
/// </summary>
namespace JalsaTia.Scripts
{
    public abstract class BasePanelLogic : IDisposable
    {
        public E_LogicName LogicName { get; private set; }
        public bool IsNeedUpdate { get; private set; }
        /// <summary>
        /// 是否已添加事件
        /// </summary>
        private bool mIsAddEvent = false;

        public BasePanel mView;

        private bool mDisposed;

        public void SetIsNeedUpdate(bool isNeed)
        {
            IsNeedUpdate= isNeed;
        }

        public BasePanelLogic(E_LogicName logicName)
        {
            LogicName = logicName;
            // Init is virtual and runs inside the base constructor, so a derived override executes
            // before the derived constructor body has assigned its fields.
            Init();
        }
        public static E_LogicSceneType LogicType => E_LogicSceneType.All;

        public virtual void Active()
        {
            Logger.Log(string.Format("LogicName:{0},Active", LogicName));
            // The flag is set by the base InitEvent, so an override that skips base.InitEvent gets
            // its events added again on every Active.
            if (!mIsAddEvent) //防止意外情况
            {
                InitEvent();
            }
        }

        public virtual void Init()
        {

        }

        public virtual void InitEvent()
        {
            mIsAddEvent = true;
        }

        public virtual void Remove()
        {

        }
        public virtual void RemoveEvent()
        {
            Logger.Log(string.Format("LogicName:{0},RemoveEvent", LogicName));
            mIsAddEvent = false;
        }
        public virtual bool Update()
        {
            // Returns true when there is no view, or when a Normal view is not the first shown
            // panel (compared by PanelClassName); otherwise it returns the view's own Update
            // result.
            if (mView != null)
            {
                if (mView.PanelType == EPanelType.Normal)
                {
                    if (UIPanelManager.GetFirstShowPanel().PanelClassName == mView.PanelClassName)
                    {
                        return mView.Update();
                    }
                }
                else
                {
                    return mView.Update();
                }
            }
            return true;
        }
        //面板关闭
        public virtual void ShutDown()
        {
            RemoveEvent();//进入另一个场景，绑定的事件都失效了
            if (mView != null)
            {
                mView.HidePanel();                    //界面隐藏
            }
        }

        public virtual void OnDestroy()
        {
            // Order: events removed, view hidden, view's OnDestroy called, then the reference
            // released through TryDispose.
            RemoveEvent(); //进入另一个场景逻辑组件销毁，此时因为是场景，所以绑定的事件都失效了。面板也都销毁了。另一个场景有自己事件和自己的Panel
            //关闭事件
            if (mView != null)
            {
                mView.HidePanel();                    //界面禁用
                mView?.OnDestroy();                   //界面销毁
                mView = mView.TryDispose();
            }
        }

        public virtual void Dispose()
        {
            Remove();
            OnDestroy();
        }
    }
}
