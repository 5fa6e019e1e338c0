/*
 * Gives empty defaults for every lifecycle callback of BasePanel, so concrete panels override only
 * the ones they need. Show and Hide only toggle activation: unlike ShowPanel and HidePanel they
 * set no sort order, raise no close notification and do not call OnHide.
 */
using DG.Tweening;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public abstract class BasePanelAdapter : BasePanel
    {
        #region 成员变量
        #endregion

        public override void Init() 
        {
            return; 
        }
        public override void InitEvent() { return; }
        public override void OnBack() { }
        public override void OnDestroy()
        {
            Logger.Log("OnDestroy");
        }

        public override void OnHide()
        {
        }
        public override void OnShow() { }
        public override void OnResume()
        { }
        /// <summary>
        /// Runs OnShow after activation; this does not go through ShowObject.
        /// </summary>
        public virtual void Show()
        {
            SetActive(true);
            OnShow();
        }
        public virtual void Hide()
        {
            SetActive(false);
        }
    }
}
