/*
 * Runs the show and hide lifecycle of one UI panel. ShowPanel resolves a parent transform and
 * remembers it between calls. On the first show it instantiates the prefab through ResTool,
 * stretches it over the parent and runs Init and InitEvent once. Every show then sets the sort
 * order, activates the root, moves it to the last sibling and calls OnShow. The static
 * MaxCanvasPanelOrder counter and the static LastPanel are shared by all panels: a panel with its
 * own Canvas raises the counter when shown and puts it back when hidden while it is still the most
 * recent panel. Dispose destroys the root so the next show loads the prefab again.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public abstract class BasePanel : IPanel, IDisposable
    {
        #region 成员变量

        /// <summary>
        /// The panel shown most recently across all instances; SetAsLastCanvas clears IsLastPanel
        /// on the old one before replacing it.
        /// </summary>
        private static BasePanel LastPanel;
        /// <summary>
        /// Written only through SetActive. HidePanel returns early while it is false, so a second
        /// hide does nothing.
        /// </summary>
        private bool mIsOpen;
        private bool mIsInited;
        /// <summary>
        /// Defaults to Component; subclasses reassign it in their constructors. IsCnaBack and
        /// BasePanelLogic.Update both test it against Normal.
        /// </summary>
        protected EPanelType panelType = EPanelType.Component;
        public BasePanelLogic mLogic;
        public string PanelClassName;
        private BasePanel mParentPanel;
        /// <summary>
        /// Remembered parent, so a later ShowPanel() without an argument reattaches to the same
        /// transform.
        /// </summary>
        private Transform mParentTransform;
        /// <summary>
        /// Value of MaxCanvasPanelOrder just before this panel raised it. HidePanel writes it back.
        /// </summary>
        private int mMaxCanvasPanelOrderBeforeThis = 1;
        /// <summary>
        /// Shared by every panel, starting at 1. Each panel with a Canvas takes the next order from
        /// it.
        /// </summary>
        public static int MaxCanvasPanelOrder = 1;
        protected int panelLevel;
        /// <summary>
        /// 预加载
        /// </summary>
        private bool mPreloaded;
        /// <summary>
        /// 预制体路径
        /// </summary>
        private string mPrefabPath;
        #endregion

        public abstract void Init();
        public abstract void InitEvent();
        public abstract void OnShow();
        public abstract void OnResume();
        public abstract void OnHide();
        public abstract void OnBack();
        public abstract void OnDestroy();

        public GameObject GetGameObject => Root;
        
        public Transform GetTransform => Transf;
        
        /// <summary>
        /// 是否打开
        /// </summary>
        /// <returns></returns>
        public bool IsOpen()
        {
            return mIsOpen;
        }
        public bool IsInited()
        {
            return mIsInited;
        }
        public int GetPanelLevel()
        {
            return panelLevel;
        }

        public virtual EPanelType PanelType { get=>panelType; set => panelType=value; }
        public static string PanelName => null;
        public string GetPanelName()
        {
            return PanelName;
        }
        public void SetPanelPrefabPath(string path)
        {
            mPrefabPath = path;
        }
        /// <summary>
        /// Stored as plain object whatever T is; Dispose passes it to TryDispose.
        /// </summary>
        public virtual void SetParams<T>(T @params) where T : class
        {
            m_params = @params;
        }
        public virtual bool IsNeedSafeArea() { return false; }
        public void SetAsLastSibling()
        {
            Root.transform.SetAsLastSibling();
        }
        public void ShowPanel(Transform parent = null, bool addMask = false, Action onShow = null)
        {
            // Resolution order: an explicit parent wins and is remembered; otherwise the
            // remembered one is used; otherwise an error is logged and the show goes on with a
            // null parent, which SetUILocation treats as "keep the current parent".
            if (parent != null)
            {
                mParentTransform = parent;
            }
            else if(mParentTransform!=null)
            {
                parent = mParentTransform;
            }
            else
            {
                Logger.LogError("这个面板没有父级Transform");
            }
            // After InitObj has run once the root exists and Init/InitEvent are already done, so
            // only the show steps repeat.
            if (mPreloaded)
            {
                ShowObject(parent, onShow);
            }
            else
            {
                if (Root == null)
                {
                    Logger.Log("Load mPrefabPath:" + mPrefabPath);
                    // ResTool.Load returns an instantiated copy, so the prefab asset itself is
                    // never changed.
                    GameObject go = ResTool.Load<GameObject>(mPrefabPath);
                    if (go != null)
                    {
                        Root = go;
                        Transf = Root.GetComponent<RectTransform>();
                        InitObj(parent, onShow);
                    }
                    else
                    {
                        Logger.LogError("BasePanel.ShowPanel----Path Not Found：" + mPrefabPath);
                    }
                }
                else
                {
                    // Root is already set but initialization has not run yet, so the full InitObj
                    // path is needed.
                    InitObj(parent, onShow);
                }
            }
            // The parent's layer is copied onto the root and all of its descendants, so the panel
            // renders on the same layer as the container it sits in.
            if (parent != null) //全部去掉UI摄像机...统一方式--在UISCAN LAYER
            {
                int layer = parent.gameObject.layer;
                Root.ApplyLayer(layer);
                Root.ApplyChildrenLayer(layer);
            }
        }
        public virtual bool IsCnaBack()
        {
            // Only Normal panels report that they can go back.
            return PanelType == JalsaTia.Scripts.EPanelType.Normal;
        }

        public void HidePanel() //不可重载，除非IsCanBack=false
        {
            if (!mIsOpen || Root == null) return;
            SetActive(false);
            Logger.Log($"HidePanel {GetPanelName()},{PanelClassName}");
            // The counter is restored only by the top panel. Example: before = 1 and
            // SetAsLastOrder raised the counter to 6; hiding restores 1. If another panel was
            // shown later, this one is no longer last and the counter is left alone.
            if ((null != SelfCanvas) && IsLastPanel) MaxCanvasPanelOrder = mMaxCanvasPanelOrderBeforeThis;
            OnHide();
            // Raised after OnHide, with this panel as the payload, so listeners see the panel
            // already inactive.
            FoundationEventsCenter.sNotifier.DispatchCmd("PANEL_CLOSE_NOTIFY", this);
        }
        /// <summary>
        /// 自主关闭面板的方法。
        /// </summary>
        public virtual void CloseManually()
        {
            HidePanel();
        }
        /// <summary>
        /// Needs SelfCanvas to be set; SetUISenderOrder calls this only when the root has a Canvas.
        /// Example with the counter at 1: before = 1, counter = 6, root canvas = 6. A child canvas
        /// directly under the root gets 7, and a canvas under that one gets 8. The counter ends at
        /// the order of the last child canvas visited.
        /// </summary>
        public void SetAsLastOrder()
        {
            mMaxCanvasPanelOrderBeforeThis = MaxCanvasPanelOrder;
            MaxCanvasPanelOrder += 5;
            SelfCanvas.overrideSorting = true;
            SelfCanvas.sortingOrder = MaxCanvasPanelOrder;
            Canvas[] childs = Root.GetComponentsInChildren<Canvas>(true);
            for (int i = 0, max = childs.Length; i < max; ++i)
            {
                Canvas c = childs[i];
                // The root canvas is skipped because its order was set just above.
                if (c.gameObject != Root)
                {
                    c.overrideSorting = true;
                    Canvas pc = GetParentCanvas(c.transform);
                    // Each nested canvas sits one above its nearest ancestor canvas, so the
                    // nesting order is kept. This relies on ancestors being visited before their
                    // descendants in the returned array.
                    c.sortingOrder = pc.sortingOrder + 1;
                    MaxCanvasPanelOrder = c.sortingOrder;
                }
            }
        }
        public void SetActive(bool isActive)
        {
            // Keeps mIsOpen in step with the root's active state; both the show and hide paths go
            // through here.
            mIsOpen = isActive;
            Root.SetActiveSelf(isActive);
        }
        public bool GetIsLastPanel()
        {
            return IsLastPanel;
        }

        public virtual void Dispose()
        {
            if (Root != null)
            {
                Logger.Log("Dispose PanelClassName:" + PanelClassName + ",PanelName:" + PanelName + ",name:" + Root.name);
            }
            // Clearing mPreloaded makes the next ShowPanel load and initialize the prefab again.
            mPreloaded = false;
            if (Root != null)
            {
                UnityEngine.Object.Destroy(Root);
            }
            Root = Root.TryDispose();
            Transf = Transf.TryDispose();
            m_params = m_params.TryDispose();
            SelfCanvas = SelfCanvas.TryDispose();
            mParentPanel = mParentPanel.TryDispose();
            mLogic = null;
        }
        /// <summary>
        /// 面板做的更新
        /// </summary>
        public virtual bool Update()
        {
            // Default result; BasePanelLogic.Update returns whatever the panel's Update gives
            // back.
            return false;
        }
        #region Protected

        protected GameObject Root;
        protected RectTransform Transf;
        protected Canvas SelfCanvas;
        protected object m_params;
        protected BasePanel() { }
        #endregion

        #region Private

        /// <summary>
        /// Only a root that carries its own Canvas gets a sorting order. Every shown panel still
        /// becomes LastPanel, even without a Canvas.
        /// </summary>
        private void SetUISenderOrder()
        {
            if (null == Root) return;
            SelfCanvas = Root.GetComponent<Canvas>();

            if (null != SelfCanvas)
            {
                Logger.Log(Root.name + " has Canvas set as last order");
                SetAsLastOrder();
            }
            SetAsLastCanvas(this);
        }
        /// <summary>
        /// Walks up the parents recursively and returns the first Canvas found, or null once the
        /// top of the hierarchy is reached.
        /// </summary>
        private Canvas GetParentCanvas(Transform tr)
        {
            if (tr.parent == null)
            {
                return null;
            }
            Canvas result = tr.parent.GetComponent<Canvas>();
            if (result == null)
            {
                result = GetParentCanvas(tr.parent);
            }
            return result;
        }
        private void InitObj(Transform parent, Action onShow = null)
        {
            // The flags are set before Init runs, so a later ShowPanel goes straight to
            // ShowObject.
            mPreloaded = true;
            mIsInited = true;
            RectTransform trans = Root.GetComponent<RectTransform>();
            // Parents the root with a zero anchored position, then stretches it over the whole
            // parent with zero offsets at scale 1.
            trans.SetUILocation(parent, 0, 0);
            trans.localScale = new Vector3(1f, 1f, 1f);
            trans.offsetMin = new Vector2(0, 0);
            trans.offsetMax = new Vector2(0, 0);
            trans.anchorMin = new Vector2(0, 0);
            trans.anchorMax = new Vector2(1, 1);
            Init();
            InitEvent();
            ShowObject(parent, onShow);
        }
        private void ShowObject(Transform parent, Action onShowCallback = null)
        {
            // Steps run in this order: sorting, activation, reparenting to the last sibling,
            // OnShow, and finally the caller's callback. OnShow therefore sees the panel active
            // and on top.
            SetUISenderOrder();
            SetActive(true);
            RectTransform trans = Root.GetComponent<RectTransform>();
            trans.SetUILocation(parent, 0, 0);
            trans.SetAsLastSibling();
            Logger.Log("ShowObject name:" + Root.name);
            OnShow();
            onShowCallback?.Invoke();
        }

        /// <summary>
        /// True only for the panel currently held in LastPanel.
        /// </summary>
        private bool IsLastPanel;
        private static void SetAsLastCanvas(BasePanel panel)
        {
            if (LastPanel != null)
            {
                LastPanel.IsLastPanel = false;
            }

            LastPanel = panel;
            LastPanel.IsLastPanel = true;
        }
        #endregion
    }
}
