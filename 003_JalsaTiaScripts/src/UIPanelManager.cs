/*
 * Tracks UI panels for the whole program through static state: a registry from panel name to
 * class, cached instances per name for the main canvas and the top canvas, a navigation stack, and
 * the current panel. Init must run first, since panels are created only from the registry that
 * InitPanels fills by reflection over BasePanel subclasses. ShowPanel creates or reuses a panel,
 * pushes it and shows it under the main Canvas; PopTopPanel shows under TopCanvas without touching
 * the stack; BackPanel pops and falls back to the main user panel. Opening dispatches
 * PANEL_OPEN_NOTIFY, and hiding or destroying resets the current panel to the stack top.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace JalsaTia.Scripts
{
    public static class UIPanelManager
    {
        /// <summary>
        /// Instances shown on the main Canvas, one per name, kept after hiding or destroying so a
        /// later ShowPanel with the same name reuses the same object.
        /// </summary>
        private static XDictionary<string, BasePanel> mPanelDict = new XDictionary<string, BasePanel>();
        private static XDictionary<string, BasePanel> mTopPanelDict = new XDictionary<string, BasePanel>();
        /// <summary>
        /// Navigation stack of main-canvas panels; its top is taken as the current page by
        /// HidePanel, DestroyPanel and BackPanel.
        /// </summary>
        private static Stack<BasePanel> mStackPanel = new Stack<BasePanel>();
        private static BasePanel mCurShowPanel = null;
        /// <summary>
        /// Name-to-type registry; InitData does not reset it, so Dispose keeps the registrations
        /// and only drops instances and the stack.
        /// </summary>
        private static Dictionary<string, System.Type> mAllPanelDict = new Dictionary<string, System.Type>();

        public static void Init()
        {
            InitData();
            InitPanels();
        }

        public static BasePanel ShowPanel(BasePanelLogic logic, string panelName, object param = null, Action showCallback = null)
        {
            BasePanel panel = null;
            if (!mPanelDict.TryGetValue(panelName, out panel))
            {
                // The name must have been registered by InitPanels for CreatePanelByName to build
                // an instance.
                panel = CreatePanelByName(panelName);
                mPanelDict.Add(panelName, panel);
                panel.PanelClassName = panelName;
            }

            panel.mLogic = logic;
            GameObject root = UICanvasManager.Instance.CanvasGO;
            // An already open panel is not pushed again; a closed one goes through PushStack,
            // which may unwind the stack or clear panels above the Root level.
            if (!panel.IsOpen())
            {
                PushStack(panel);
            }

            panel.SetParams(param);
            // Without a main Canvas the panel is not shown, yet it has already been pushed and
            // still becomes the current panel.
            if (null != root)
            {
                panel.ShowPanel(root.transform, false, showCallback);
            }

            panel.SetAsLastSibling();

            mCurShowPanel = panel;
            FoundationEventsCenter.sNotifier.DispatchCmd("PANEL_OPEN_NOTIFY", panel);
            GameSystem.Instance.ResetBackCount();
            return panel;
        }

        public static void HidePanel(BasePanel panel, bool deleteFromStack = true)
        {
            if (panel != null)
            {
                // With a logic attached, hiding is delegated to its ShutDown; only a panel with no
                // logic hides itself here.
                if (panel.mLogic != null)
                {
                    panel.mLogic.ShutDown();
                }
                else
                {
                    Logger.Log("HidePanel panel.mLogic==null,panel:" + panel.GetPanelName());
                    panel.HidePanel();
                }

                // PushStack and BackPanel pass false because they pop the stack themselves;
                // otherwise the panel is removed wherever it sits and the current panel becomes
                // the new stack top.
                if (deleteFromStack)
                {
                    RemovePanelFromStack(panel);
                    mCurShowPanel = GetFirstShowPanel();
                }
            }
            else
            {
                Logger.Log("HidePanel ==null");
            }
        }

        public static void DestroyPanel(BasePanel panel)
        {
            if (panel != null)
            {
                if (panel.mLogic != null)
                {
                    panel.mLogic.OnDestroy();
                }
                else
                {
                    Logger.LogError("HidePanel panel.mLogic==null,panel:" + panel.GetPanelName());
                    panel.Dispose();
                }

                // The instance stays in its name cache, so a later ShowPanel with the same name
                // reuses it; the new stack top, if any, is then resumed.
                RemovePanelFromStack(panel);
                mCurShowPanel = GetFirstShowPanel();
                if (mCurShowPanel != null)
                {
                    mCurShowPanel.OnResume();
                }
            }
            else
            {
                Logger.Log("HidePanel ==null");
            }
        }

        public static bool IsCanBack()
        {
            // With no current panel, going back is always allowed; otherwise the current panel
            // decides.
            return mCurShowPanel == null || mCurShowPanel.IsCnaBack();
        }

        public static int GetStackPanelCount()
        {
            return mStackPanel.Count;
        }

        public static void BackPanel(object newParams = null)
        {
            if (mStackPanel.Count > 0)
            {
                BasePanel aTempPanel  = mStackPanel.Pop();  //取出当前面板,不包含界面层
                BasePanel aUpperPanel = GetFirstShowPanel();//获取下个界面

                // A popped panel that is already closed is only dropped; an open one is hidden
                // without stack changes, since it was popped already, and then destroyed.
                if (aTempPanel.IsOpen())
                {
                    HidePanel(aTempPanel, false);
                    DestroyPanel(aTempPanel);
                }                

                // Example: with the stack holding home at Root, then A, then B, popping B leaves A
                // on top, so A is resumed; popping A later leaves home at Root, so this branch
                // runs.
                if (aUpperPanel == null || aUpperPanel.GetPanelLevel() == PanelLevel.Root)//如果没有界面，或者下个界面是固定层级则打开主页
                {
                    // Found only if the main user panel was shown before, since GetPanel reads the
                    // instance caches and never creates a panel.
                    var homePanel = GetPanel(UI_PANEL_NAME.PANEL_USERMAIN_VIEW);
                    if (homePanel != null)
                    {
                        mStackPanel.Push(homePanel);
                        mCurShowPanel = homePanel;
                        // Three cases: never initialised, so ShowPanel with no parent; initialised
                        // but closed, so reactivate it, re-register its logic's events and resume;
                        // already open, so only resume.
                        if (!mCurShowPanel.IsInited())
                        {
                            mCurShowPanel.ShowPanel(null, false, null);
                        }
                        else if (!mCurShowPanel.IsOpen())
                        {
                            mCurShowPanel.SetActive(true);
                            if (mCurShowPanel.mLogic != null)
                            {
                                mCurShowPanel.mLogic.InitEvent();
                            }

                            mCurShowPanel.OnResume();
                        }
                        else
                        {
                            mCurShowPanel.OnResume();
                        }

                        FoundationEventsCenter.sNotifier.DispatchCmd("PANEL_OPEN_NOTIFY", homePanel);
                    }
                    else
                    {
                        Logger.LogError("BackPanel: 无法找到主面板 PANEL_USERMAIN_VIEW");
                    }
                    return;
                }

                mCurShowPanel = aUpperPanel;
                // New parameters reach only a non-root upper panel; the main user panel branches
                // ignore them.
                if (newParams != null)
                {
                    mCurShowPanel.SetParams(newParams);
                }

                if (!mCurShowPanel.IsInited())
                {
                    mCurShowPanel.ShowPanel(null, false, null);
                }
                else if (!mCurShowPanel.IsOpen())
                {
                    mCurShowPanel.SetActive(true);

                    if (mCurShowPanel.mLogic != null)
                    {
                        mCurShowPanel.mLogic.InitEvent();
                    }

                    mCurShowPanel.OnResume();
                }
                else
                {
                    mCurShowPanel.OnResume();
                }

                FoundationEventsCenter.sNotifier.DispatchCmd("PANEL_OPEN_NOTIFY", aUpperPanel);
            }
            else
            {
                // An empty stack goes straight to the main user panel, with the same three-way
                // resume as above.
                var homePanel = GetPanel(UI_PANEL_NAME.PANEL_USERMAIN_VIEW);
                if (homePanel != null)
                {
                    mStackPanel.Push(homePanel);
                    mCurShowPanel = homePanel;
                    if (!mCurShowPanel.IsInited())
                    {
                        mCurShowPanel.ShowPanel(null, false, null);
                    }
                    else if (!mCurShowPanel.IsOpen())
                    {
                        mCurShowPanel.SetActive(true);
                        if (mCurShowPanel.mLogic != null)
                        {
                            mCurShowPanel.mLogic.InitEvent();
                        }

                        mCurShowPanel.OnResume();
                    }
                    else
                    {
                        mCurShowPanel.OnResume();
                    }

                    FoundationEventsCenter.sNotifier.DispatchCmd("PANEL_OPEN_NOTIFY", homePanel);
                }
                else
                {
                    Logger.LogError("BackPanel: 无法找到主面板 PANEL_USERMAIN_VIEW");
                }
            }
        }

        public static BasePanel PopTopPanel(BasePanelLogic logic, string panelName, object param = null)
        {
            // Top panels live in their own cache and are never pushed, so BackPanel does not pop
            // them, but they still become current and so decide IsCanBack.
            if (!mTopPanelDict.ContainsKey(panelName))
            {
                mTopPanelDict.Add(panelName, CreatePanelByName(panelName));
            }

            BasePanel panel = mTopPanelDict[panelName];
            panel.mLogic = logic;
            panel.SetParams(param);
            mCurShowPanel = panel;
            GameObject root = UICanvasManager.Instance.TopCanvas;
            if (null != root)
            {
                panel.ShowPanel(root.transform, false, null);
            }
            FoundationEventsCenter.sNotifier.DispatchCmd("PANEL_OPEN_NOTIFY", panel);
            GameSystem.Instance.ResetBackCount();
            return panel;
        }

        public static bool IsOpen(string panelName)
        {
            BasePanel panel = null;
            if (mPanelDict.TryGetValue(panelName, out panel))
            {
                return panel.IsOpen();
            }
            else
            {
                // A name cached for the main canvas is answered from that cache only; the top
                // cache is checked just when the main one lacks the name.
                return mTopPanelDict.TryGetValue(panelName, out panel) && panel.IsOpen();
            }
        }

        public static BasePanel GetPanel(string panelName)
        {
            BasePanel panel = null;
            if (mPanelDict.TryGetValue(panelName, out panel))
            {
                return panel;
            }

            if (mTopPanelDict.TryGetValue(panelName, out panel))
            {
                return panel;
            }

            return null;
        }

        public static void HidePanelByName(string panelName, bool deleteFromStack = true)
        {
            if (!HidePanelFromDicHandle(panelName, mPanelDict, deleteFromStack))
            {
                HidePanelFromDicHandle(panelName, mTopPanelDict, deleteFromStack);
            }
        }

        public static void HideAllPanel(bool deleteFromStack = true, XList<string> exclude = null)
        {
            HideAllPanelFromDicHandle(mPanelDict, deleteFromStack, exclude);
            HideAllPanelFromDicHandle(mTopPanelDict, deleteFromStack, exclude);
            // Resets the shared order counter on BasePanel once every panel in both caches, except
            // excluded names, has been hidden.
            BasePanel.MaxCanvasPanelOrder = 1;
        }

        public static void Dispose()
        {
            mPanelDict.Clear();
            mTopPanelDict.Clear();
            // Recreates the caches and the stack as empty; the type registry is kept.
            InitData();
        }

        private static void InitData()
        {
            mPanelDict = new XDictionary<string, BasePanel>();
            mTopPanelDict = new XDictionary<string, BasePanel>();
            mStackPanel = new Stack<BasePanel>();
            mCurShowPanel = null;
        }

        private static void InitPanels()
        {
            Type baseType = typeof(BasePanel);
            var types = baseType.SubTypes();
            for (int i = 0; i < types.Count; i++)
            {
                Type panelClass = types[i];
                if (panelClass.IsAbstract)
                {
                    continue;
                }

                // Only a public static PanelName property registers a class; a class without it,
                // or whose value is null or empty, is skipped.
                var flag = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
                var p = panelClass.GetProperty("PanelName", flag);
                if (p == null)
                {
                    continue;
                }

                string panelName = p.GetValue(null, null) as string;
                Logger.Log("InitPanels panelName:" + panelName);
                if (panelName.IsNullOrEmpty())
                {
                    continue;
                }

                if (!panelClass.IsSubclassOf(typeof(BasePanel)))
                {
                    Logger.LogError("Register Fault : " + panelClass.Name);
                }
                else if (mAllPanelDict.ContainsKey(panelName))
                {
                    Logger.LogError("mAllPanelDict ContainsKey panelName:" + panelName);
                }
                else
                {
                    mAllPanelDict.Add(panelName, panelClass);
                }
            }
        }

        public static BasePanel GetFirstShowPanel()
        {
            while (mStackPanel.Count > 0)
            {
                // Returns the stack top without popping it, or null when the stack is empty; the
                // loop body returns on its first pass.
                return mStackPanel.Peek();
            }

            return null;
        }

        /// <summary>
        /// 加入一个面板到栈中
        /// </summary>
        /// <param name="panel">面板.</param>
        private static void PushStack(BasePanel panel)
        {
            // Reopening a panel already in the stack hides and pops every panel above it until it
            // is on top, and it is not pushed a second time; the Contains check guarantees the
            // loop reaches it before the stack empties.
            if (mStackPanel.Contains(panel))
            {
                BasePanel peek = mStackPanel.Peek();
                while (peek != panel)
                {
                    if (peek.IsOpen())
                    {
                        HidePanel(peek, false);
                    }

                    mStackPanel.Pop();
                    peek = mStackPanel.Peek();
                }
            }
            else
            {
                if (panel.PanelType == EPanelType.Content || panel.PanelType == EPanelType.ContentTips)
                {
                    // A Content or ContentTips panel at level Frist clears down to Root: with home
                    // at Root and X, Y above it, Y and X are hidden and popped, leaving home and
                    // then the new panel.
                    if (mStackPanel.Count > 0 && panel.GetPanelLevel() == PanelLevel.Frist)
                    {
                        while (mStackPanel.Count > 0 && mStackPanel.Peek().GetPanelLevel() > PanelLevel.Root)
                        {
                            HidePanel(mStackPanel.Pop(), false);
                        }
                    }
                }

                mStackPanel.Push(panel);
            }
        }


        private static BasePanel CreatePanelByName(string aPanelName)
        {
            if (!mAllPanelDict.ContainsKey(aPanelName))
            {
                Logger.LogError("UI does not exist : " + aPanelName);
                return null;
            }

            // Activator needs a public parameterless constructor on the registered type.
            return Activator.CreateInstance(mAllPanelDict[aPanelName]) as BasePanel;
        }

        private static void RemovePanelFromStack(BasePanel panel)
        {
            if (mStackPanel.Contains(panel))
            {
                // Removes the panel from any depth: with A, B, C, D from bottom to top, removing B
                // pops D and C into the list, drops B, then pushes C and D back so the rest keep
                // their order.
                var tmpList = new List<BasePanel>();
                BasePanel tmpPanel;
                while ((tmpPanel = mStackPanel.Pop()) != panel)
                {
                    tmpList.Add(tmpPanel);
                }

                for (int i = tmpList.Count - 1; i >= 0; i--)
                {
                    mStackPanel.Push(tmpList[i]);
                }
            }
        }

        private static bool HidePanelFromDicHandle(string panelName, XDictionary<string, BasePanel> dic, bool deleteFromStack = true)
        {
            // Returns whether the name was found, so HidePanelByName tries the top cache only
            // after a miss in the main one.
            if (dic.ContainsKey(panelName))
            {
                HidePanel(dic[panelName], deleteFromStack);
                return true;
            }

            return false;
        }

        private static void HideAllPanelFromDicHandle(XDictionary<string, BasePanel> dic, bool deletFromStack = true,
            XList<string> exclude = null)
        {
            var list = dic.GetList();
            for (int i = 0, length = list.Count; i < length; i++)
            {
                var kv = list[i];
                // Null entries and names in exclude are skipped; each remaining panel goes through
                // HidePanel with the given stack flag.
                if (kv.Value == null)
                {
                    continue;
                }

                if (exclude != null && exclude.Contains(kv.Key))
                {
                    continue;
                }

                HidePanel(kv.Value, deletFromStack);
            }
        }

    }
}
