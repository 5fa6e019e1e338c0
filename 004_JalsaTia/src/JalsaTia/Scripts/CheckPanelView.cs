using System;
using System.Collections.Generic;
using IxriTro.Check;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The frame every check runs in: shows the screen of the check's type under Content, with
    /// the reset, back and help buttons of BasePanel over it, and ticks the screen each frame.
    /// </summary>
    public class CheckPanelView : BasePanelAdapter
    {
        public static string PanelName => UI_PANEL_NAME.PANEL_CHECK_VIEW;

        /// <summary>The screen of each check type; the other types have no screen.</summary>
        private static readonly Dictionary<int, Type> ScreenTypes = new Dictionary<int, Type>
        {
            { SubCheckEnum.CHECK_WORTH, typeof(Amblyopia_SimultaneousVision) },
            { SubCheckEnum.CHECK_BASE, typeof(BVFTrainSystem_NormalCheckTopLayer) },
            { SubCheckEnum.CHECK_BLEND, typeof(BVFTrainSystem_BlendDetection) },
            { SubCheckEnum.CHECK_MULTI, typeof(BVFTrainSystem_StereopsisDetection) },
            { SubCheckEnum.CHECK_SNR, typeof(BVFTrainSystem_SNRCheck) },
            { SubCheckEnum.CHECK_ANISOMORPHISM, typeof(BVFTrainSystem_Anisomorphism) },
            { SubCheckEnum.CHECK_SCAN, typeof(EyeScan) },
            { SubCheckEnum.CHECK_READING, typeof(ReadingAbility) },
            { SubCheckEnum.CHECK_ADJUST_LEFT, typeof(AdjustCheckView) },
            { SubCheckEnum.CHECK_ADJUST_RIGHT, typeof(AdjustCheckView) },
            { SubCheckEnum.CHECK_ADJUST_BOTH, typeof(AdjustCheckView) },
            { SubCheckEnum.CHECK_SENSITIVITY, typeof(VergenceSensitivityCheckView) },
            { SubCheckEnum.CHECK_VISUAL, typeof(VisualProfileInspection) },
            { SubCheckEnum.CHECK_BIGSCOPE_STERE, typeof(BigStereoView) },
            { SubCheckEnum.CHECK_DYNAMIC_STEREO, typeof(DynamicStereoView) },
            { SubCheckEnum.CHECK_TITMUS, typeof(TitmusCheckView) },
            { SubCheckEnum.CHECK_MULTI2, typeof(StaticPositionCheckView) },
        };

        private NextCheckArgSuc mCheckArg;
        private CheckTypeUIBaseView mScreen;
        private Transform mContent;
        private GameObject mBasePanel;
        private Image mFrame;
        private Button mResetButton;
        private Button mBackButton;
        private Button mHelpButton;

        public CheckPanelView()
        {
            panelType = EPanelType.Normal;
            panelLevel = PanelLevel.Frist;
            SetPanelPrefabPath(UIPanelPrefabPathConfig.UI_PANEL_CHECK);
        }

        /// <summary>The screen of the running check, or null.</summary>
        public CheckTypeUIBaseView CurrentScreen => mScreen;

        public override void Init()
        {
            base.Init();
            mFrame = Root.GetComponent<Image>();
            mContent = GameObjectTool.FindChildTran(Root, "Content");
            mBasePanel = GameObjectTool.FindChildObj(Root, "BasePanel");
            mResetButton = GameObjectTool.GetChildUIScript<Button>(mBasePanel, "ResetButton");
            mBackButton = GameObjectTool.GetChildUIScript<Button>(mBasePanel, "BackButton");
            mHelpButton = GameObjectTool.GetChildUIScript<Button>(mBasePanel, "HelpButton");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // Reset and help do nothing while there is no screen.
            mResetButton.onClick.AddListener(() => mScreen?.OnResetButton());
            mBackButton.onClick.AddListener(() =>
            {
                // A screen handles back itself. Without one, the frame closes and the user main
                // panel opens, so an empty frame still has a way out.
                if (mScreen != null)
                {
                    mScreen.OnBackButton();
                }
                else
                {
                    PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_CLOSE);
                    PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_USERMAIN_OPEN);
                }
            });
            mHelpButton.onClick.AddListener(() => mScreen?.OnHelpButton());
        }

        public override void SetParams<T>(T @params)
        {
            // A param of another type leaves mCheckArg null, which OnShow logs.
            base.SetParams(@params);
            mCheckArg = @params as NextCheckArgSuc;
        }

        public override void OnShow()
        {
            base.OnShow();
            // Each show builds a new screen. The old one is destroyed first so two screens never
            // share Content, and the frame goes back to white before the new screen gets it.
            CloseScreen();
            mFrame.color = Color.white;
            if (mCheckArg == null || !ScreenTypes.TryGetValue(mCheckArg.Checktype, out var type))
            {
                Logger.LogError("CheckPanelView: no screen for check type " + mCheckArg?.Checktype);
                return;
            }
            // The screen type needs a public parameterless constructor, or
            // Activator.CreateInstance throws.
            mScreen = (CheckTypeUIBaseView)Activator.CreateInstance(type);
            mScreen.SetParams(mCheckArg);
            mScreen.Show(mContent, mBasePanel, mFrame);
        }

        public override bool Update()
        {
            mScreen?.OnUpdate();
            return true;
        }

        public override void OnHide()
        {
            base.OnHide();
            // Hiding only tells the screen. It is destroyed at the next OnShow or at OnDestroy.
            mScreen?.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            CloseScreen();
        }

        private void CloseScreen()
        {
            // OnDestroy runs before Dispose. The field is then cleared, so a second call does
            // nothing.
            if (mScreen != null)
            {
                mScreen.OnDestroy();
                mScreen.Dispose();
                mScreen = null;
            }
        }
    }
}
