/*
 * Loading panel view: it shows a message over a tinted background, an optional progress slider and
 * back button, and animates three ball images by cycling their sizes. OnShow reads the
 * LoadingPanelParam passed in, resets the animation state and registers OnUpdate with
 * GlobalFunction.GTimer. OnHide and OnDestroy unregister it. Each time the elapsed time passes the
 * next step threshold, the sizes rotate one place among the three balls.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class LoadingPanelView : BasePanelAdapter
    {
        public static string PanelName => UI_PANEL_NAME.PANEL_LOADING_VIEW;
        private const float MAX_CHANGE_TIME = 0.18f;
        private Image mBg;
        private TMPro.TextMeshProUGUI mText;
        private RectTransform mLeftBall;
        private RectTransform mCenterBall;
        private RectTransform mRightBall;

        private Slider mSlider;
        private Button mBackButton;

        private readonly Vector2 mBigSize;
        private readonly Vector2 mNormalSize;
        private readonly Vector2 mSmallSize;
        /// <summary>
        /// Seconds after which OnUpdate reports finished. It is copied from LoadingPanelParam.Time,
        /// and a value of zero or less turns the check off.
        /// </summary>
        private float mDelayAutoTime;

        private float mTempTime;
        /// <summary>
        /// Elapsed time at which the next size step happens. OnShow resets it to MAX_CHANGE_TIME,
        /// and each step adds 0.18 s.
        /// </summary>
        private float mMaxChangeTime;

        private int mIndex;

        private readonly List<Vector2> SIZE_LIST;

        private bool mIsFinishUpdate;
        private LoadingPanelParam mLoadingPanelParam;

        public LoadingPanelView()
        {
            mBigSize = new Vector2(30, 30);
            mNormalSize = new Vector2(21, 21);
            mSmallSize = new Vector2(15, 15);
            mMaxChangeTime = 1f;
            SIZE_LIST = new List<Vector2>()
            {
                new Vector2(30f, 30f),
                new Vector2(21f, 21f),
                new Vector2(15f, 15f),
            };

            panelType = EPanelType.Normal;
            panelLevel = PanelLevel.Root;

            SetPanelPrefabPath(UIPanelPrefabPathConfig.UI_PANEL_LOADING);
            mIsFinishUpdate = false;
        }

        public override void Init()
        {
            base.Init();
            mBg = Root.GetChildUIScript<Image>("Bg");
            mText = Root.GetChildUIScript<TMPro.TextMeshProUGUI>("Parent/Text");
            mSlider = Root.GetChildUIScript<Slider>("Parent/Slider");
            mLeftBall = Root.GetChildUIScript<RectTransform>("Parent/AnimationGo/YellowImg");
            mCenterBall = Root.GetChildUIScript<RectTransform>("Parent/AnimationGo/RedImg");
            mRightBall = Root.GetChildUIScript<RectTransform>("Parent/AnimationGo/BlueImg");
            mBackButton = Root.GetChildUIScript<Button>("BackButton");
            mBackButton.onClick.AddListener(OnBackButtonClick);
        }

        private void OnBackButtonClick()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE, null);
        }

        public void UpdateProgress(float floatValue)
        {
            mSlider.value = floatValue;
        }
        private bool OnUpdate(float delTime)
        {
            mTempTime += Time.deltaTime;
            // At most one step happens per call: if a long frame crosses several thresholds, the
            // threshold still moves only once and catches up on later frames. RefreshSize runs
            // before mIndex++, so the first step at 0.18 s reapplies index 0, and the first
            // visible change comes at 0.36 s.
            if (mTempTime >= mMaxChangeTime)
            {
                mMaxChangeTime += MAX_CHANGE_TIME;
                RefreshSize();
                mIndex++;
                mIsFinishUpdate = false;
            }

            // With the default Time of float.MaxValue this never fires. Once the elapsed time
            // reaches it, every later call returns true, because a step's reset to false is
            // overridden here in the same call.
            if (mDelayAutoTime > 0 && mTempTime >= mDelayAutoTime)
            {
                mIsFinishUpdate = true;
            }

            return mIsFinishUpdate;
        }

        public override void OnShow()
        {
            base.OnShow();
            mIsFinishUpdate = false;
            mLoadingPanelParam = m_params as LoadingPanelParam;

            mDelayAutoTime = mLoadingPanelParam.Time;
            // NeedBg becomes the alpha of a white tint, 0.6 by default.
            mBg.color = new Color(1f, 1f, 1f, mLoadingPanelParam.NeedBg);
            mText.text = mLoadingPanelParam.Content;
            // A negative Progress, such as the default -1, hides the slider.
            mSlider.gameObject.SetActiveSelf(mLoadingPanelParam.Progress >= 0);

            mIndex = 0;
            mTempTime = 0;
            mMaxChangeTime = MAX_CHANGE_TIME;
            RefreshSize();
            mBackButton.gameObject.SetActiveSelf(mLoadingPanelParam.IsShowBackButton);

            // Removing any earlier registration first keeps OnUpdate from being added twice when
            // OnShow runs again without a hide in between.
            if (GlobalFunction.GTimer.HaveUpdateHandler(OnUpdate))
            {
                GlobalFunction.GTimer.RemoveUpdateHandler(OnUpdate);
            }

            GlobalFunction.GTimer.AddUpdateHandler(OnUpdate);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            GlobalFunction.GTimer.RemoveUpdateHandler(OnUpdate);
        }
        public override void Dispose()
        {
            base.Dispose();
        }

        public override void OnHide()
        {
            base.OnHide();
            mIsFinishUpdate = false;
            GlobalFunction.GTimer.RemoveUpdateHandler(OnUpdate);
        }

        private void RefreshSize()
        {
            if (mLeftBall == null)
                return;
            // Using the index mod 3 gives each ball a different entry: index 0 gives 30/21/15 from
            // left to right, and index 1 gives 21/15/30.
            mLeftBall.sizeDelta = SIZE_LIST[mIndex % 3];
            mCenterBall.sizeDelta = SIZE_LIST[(mIndex + 1) % 3];
            mRightBall.sizeDelta = SIZE_LIST[(mIndex + 2) % 3];
        }
    }
}
