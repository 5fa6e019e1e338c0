using System;
using IxriTro.Check;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Base of every check screen that the check panel shows. The panel hands the screen the
    /// check's arguments (SetParams), then loads its prefab under the panel's content (Show), ticks
    /// it every frame (OnUpdate) and disposes it when the check closes. The screen fills
    /// CurCheckUpReq in StructureCheckUpData, and CheckOver sends it to the server (10111).
    /// </summary>
    public abstract class CheckTypeUIBaseView : IDisposable
    {
        private string mPrefabPath;
        private GameObject mBasePanel;
        private Image mFrame;
        private float mSecondTime;
        /// <summary>What the help button shows: the 40 cm or the far variant, and the step (CheckHelpModel.State).</summary>
        private bool mIsDistance40 = true;
        private int mState;

        public GameObject Root { get; protected set; }

        public GameObject GetGameObject => Root;

        /// <summary>The check's arguments, as the server sent them (20101).</summary>
        public NextCheckArgSuc CurrentCheckArg { get; protected set; }

        /// <summary>The result that CheckOver sends; built by StructureCheckUpData.</summary>
        public CheckUpReq CurCheckUpReq { get; protected set; }

        public bool IsPause { get; protected set; }

        /// <summary>Whole seconds the check has run while not paused.</summary>
        public int CurPassTotalTime { get; set; }

        public void SetPanelPrefabPath(string path)
        {
            mPrefabPath = path;
        }

        public virtual void SetParams<T>(T @params) where T : class
        {
            CurrentCheckArg = @params as NextCheckArgSuc;
        }

        /// <summary>
        /// Loads the prefab under parent, then runs Init, InitEvent and OnShow. basePanel holds the
        /// check panel's reset, back and help buttons; frame is the panel's background.
        /// </summary>
        public void Show(Transform parent, GameObject basePanel, Image frame)
        {
            mBasePanel = basePanel;
            mFrame = frame;
            Root = ResTool.Load<GameObject>(mPrefabPath);
            GameObjectTool.SetParentAndReset(Root, parent.gameObject);
            GameObjectTool.SetActiveSelf(Root, true);
            Init();
            InitEvent();
            OnShow();
        }

        public virtual void Init()
        {
        }

        public virtual void InitEvent()
        {
        }

        public virtual void OnShow()
        {
            mSecondTime = 0;
            CurPassTotalTime = 0;
            SetBasePanel();
        }

        public virtual void OnHide()
        {
        }

        public void Hide()
        {
            GameObjectTool.SetActiveSelf(Root, false);
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void Dispose()
        {
            if (Root != null)
            {
                UnityEngine.Object.Destroy(Root);
            }
            Root = null;
        }

        /// <summary>
        /// Returns false while paused. Otherwise counts the seconds (OnUpdateSecond once each) and
        /// turns the arrow keys into ResponseLeft/Right/Up/Down.
        /// </summary>
        public virtual bool OnUpdate()
        {
            if (IsPause)
            {
                return false;
            }
            mSecondTime += Time.deltaTime;
            while (mSecondTime >= 1)
            {
                mSecondTime -= 1;
                CurPassTotalTime++;
                OnUpdateSecond();
                if (IsPause)
                {
                    return false;
                }
            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                ResponseLeft();
            }
            else if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                ResponseRight();
            }
            else if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                ResponseUp();
            }
            else if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                ResponseDown();
            }
            return true;
        }

        public virtual void OnUpdateSecond()
        {
        }

        public virtual void SetIsPause(bool v)
        {
            IsPause = v;
        }

        /// <summary>Starts the result with the patient and the check; the screens add their part.</summary>
        public virtual void StructureCheckUpData(bool isForceStop = false)
        {
            CurCheckUpReq = new CheckUpReq
            {
                Userid = CurrentCheckArg.Userid,
                Peopleid = CurrentCheckArg.Peopleid,
                Peopletype = CurrentCheckArg.Peopletype,
                Checktype = CurrentCheckArg.Checktype,
                State = isForceStop ? 1 : 0,
                Time = CurPassTotalTime,
            };
        }

        /// <summary>Ends the check: pauses it and sends the result; the server's reply brings the next check.</summary>
        public virtual void CheckOver(bool isForceStop = false)
        {
            SetIsPause(true);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_OPEN, LoadingPanelParam.Get().Init("正在上传检查结果，请稍候"));
            StructureCheckUpData(isForceStop);
            SQSingleton<SubCheck>.Instance.EndCheck(CurCheckUpReq);
        }

        public virtual void OnResetButton()
        {
            SourceManager.Instance.PlayButtonAudio();
            mSecondTime = 0;
            CurPassTotalTime = 0;
        }

        /// <summary>Leaves the check run after a confirmation and returns to the patient list.</summary>
        public virtual void OnBackButton()
        {
            SourceManager.Instance.PlayButtonAudio();
            SetIsPause(true);
            CommonTools.TwoBtnTip("确定要退出检查吗？", () =>
            {
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_CLOSE);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_USERMAIN_OPEN);
            }, () =>
            {
                SetIsPause(false);
            });
        }

        /// <summary>Pauses the check and shows its help; closing the help resumes it.</summary>
        public virtual void OnHelpButton()
        {
            SourceManager.Instance.PlayButtonAudio();
            SetIsPause(true);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_HELP_OPEN, new CheckHelpModel(CurrentCheckArg, () =>
            {
                SetIsPause(false);
            }, false, mIsDistance40, mState));
        }

        public virtual void ResponseLeft()
        {
        }

        public virtual void ResponseRight()
        {
        }

        public virtual void ResponseUp()
        {
        }

        public virtual void ResponseDown()
        {
        }

        /// <summary>The step of the check that the help button explains (CheckHelpModel.State).</summary>
        public void SetState(int state)
        {
            mState = state;
        }

        /// <summary>Whether the help button explains the 40 cm part of the check or the far one.</summary>
        public void SetDistanceCheck(bool isDistance40)
        {
            mIsDistance40 = isDistance40;
        }

        public void ChangeBaseUIStyle(SubCheckEnum.CHECK_UI_STYLE style)
        {
            if (mFrame != null)
            {
                mFrame.color = style == SubCheckEnum.CHECK_UI_STYLE.BLACK ? Color.black : Color.white;
            }
        }

        /// <summary>Shows the check panel's buttons over the screen.</summary>
        public void SetBasePanel()
        {
            if (mBasePanel != null)
            {
                GameObjectTool.SetActiveSelf(mBasePanel, true);
                mBasePanel.transform.SetAsLastSibling();
            }
        }

        /// <summary>Whether the pointer is over an active button of the screen or of the check panel.</summary>
        public bool IsOnMouseOnBtn()
        {
            return IsPointerOnButton(Root) || IsPointerOnButton(mBasePanel);
        }

        private static bool IsPointerOnButton(GameObject parent)
        {
            if (parent == null || !parent.activeInHierarchy)
            {
                return false;
            }
            foreach (var button in parent.GetComponentsInChildren<Button>(false))
            {
                var rect = button.GetComponent<RectTransform>();
                if (rect == null || rect.parent == null)
                {
                    continue;
                }
                Vector2 point = rect.parent.InverseTransformPoint(Input.mousePosition);
                if (point.x >= rect.offsetMin.x && point.x <= rect.offsetMax.x && point.y >= rect.offsetMin.y && point.y <= rect.offsetMax.y)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
