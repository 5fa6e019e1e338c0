/*
 * Runs a two-pass motion signal-to-noise check on 100 moving dots, first for the right eye and
 * then for the left. Each trial marks some dots as noise that move in random directions, while the
 * rest move together in one of four directions. The user answers with on-screen arrow buttons or
 * keyboard responses, and each answer goes through OnSelectDir. That method raises the level after
 * two correct answers, which increases the noise, or ends the pass after two wrong ones. OnFinish
 * stores each eye's level as text, and StructureCheckUpData copies both levels into the checkup
 * request.
 */
using DG.Tweening;
using System;
using System.Collections.Generic; 
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Relies on the base view for Root, IsPause, Hide, CheckOver and CurCheckUpReq, and for
    /// calling Init, InitEvent and OnUpdate.
    /// </summary>
    public class BVFTrainSystem_SNRCheck : CheckTypeUIBaseView
    {
        /// <summary>
        /// Holds the most recent instance; it is assigned in Init, not in the constructor.
        /// </summary>
        public static BVFTrainSystem_SNRCheck Instance;
        public BVFTrainSystem_SNRCheck()
        {
            SetPanelPrefabPath("UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck");
        }
        // 说明信息
        public GameObject InstructionPanel { get; private set; }
        // 结果页面
        public GameObject ResultPanel { get; private set; }
        // 结果
        public TextMeshProUGUI ResultText { get; private set; }
        // 返回按钮
        public Button BackBtn { get; private set; }
        // 信息按钮
        public Button InfoBtn { get; private set; }
        // 暂停按钮
        public Button PauseBtn { get; private set; }
        // 关闭信息按钮
        public Button CloseInfoBtn { get; private set; }
        // 下一按钮
        public Button NextBtn { get; private set; }
        // 确定按钮
        public Button SureBtn { get; private set; }
        // 方向按钮
        public Button UpBtn { get; private set; }
        public Button DownBtn { get; private set; }
        public Button LeftBtn { get; private set; }
        public Button RightBtn { get; private set; }
        // 点大小
        public Toggle MinPointTog { get; private set; }
        public Toggle MaxPointTog { get; private set; }

        public GameObject PointRoot { get; private set; }
        public GameObject MaxPoint { get; private set; }
        public GameObject MinPoint { get; private set; }

        private bool mIsPause;
        // 当前等级
        private int mCurLv;
        // 正确次数
        private int mCorrectCount;
        // 错误次数
        private int mErroCount;
        // 当前方向
        private int mCurDir;
        // 评估点大小
        private int mPointSize = 1;

        // 对应自由点数量
        private readonly int[] FreePointToLV = new int[] { 10, 20, 30, 40, 50, 60, 70, 80, 90 };

        // 最小点列表
        private List<SNRCheckPointItem> mMinItemList;
        // 最大点列表
        private List<SNRCheckPointItem> mMaxItemList;
        //结果
        private string Result;
        //左眼结果
        private string mLeftResult;
        public bool is3D;
        public TextMeshProUGUI InstructionTx; 
        private Button mSureBtn;


        /// <summary>
        /// Looks up every UI child by path under Root before InitData runs, because InitData and
        /// RefreshPoints use these references straight away.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Instance = this;
            InstructionPanel = GameObjectTool.FindChildObj(Root, "InstructionPanel").gameObject;
            CloseInfoBtn = InstructionPanel.transform.Find("kuang/Close").GetComponent<Button>();
           InstructionTx = InstructionPanel.transform.Find("kuang/Text").GetComponent<TextMeshProUGUI>();
            ResultPanel = GameObjectTool.FindChildObj(Root, "result").gameObject;
            NextBtn = ResultPanel.transform.Find("btn_next").GetComponent<Button>();
            ResultText = ResultPanel.transform.Find("Text").GetComponent<TextMeshProUGUI>();
            mSureBtn = InstructionPanel.GetChildUIScript<Button>("sureBtn");
            BackBtn = GameObjectTool.FindChildObj(Root, "FixedButton/back").GetComponent<Button>();
            InfoBtn = GameObjectTool.FindChildObj(Root, "FixedButton/light").GetComponent<Button>();
            PauseBtn = GameObjectTool.FindChildObj(Root, "FixedButton/PauseButton").GetComponent<Button>();
            SureBtn = GameObjectTool.FindChildObj(Root, "btn_sure").GetComponent<Button>();
            UpBtn = GameObjectTool.FindChildObj(Root, "btn_up").GetComponent<Button>();
            DownBtn = GameObjectTool.FindChildObj(Root, "btn_down").GetComponent<Button>();
            LeftBtn = GameObjectTool.FindChildObj(Root, "btn_left").GetComponent<Button>();
            RightBtn = GameObjectTool.FindChildObj(Root, "btn_right").GetComponent<Button>();
            MinPointTog = InstructionPanel.transform.Find("kuang/PointSize/Min").GetComponent<Toggle>();
            MaxPointTog = InstructionPanel.transform.Find("kuang/PointSize/Max").GetComponent<Toggle>();

            PointRoot = GameObjectTool.FindChildObj(Root, "box").gameObject;
            MaxPoint = GameObjectTool.FindChildObj(Root, "ball_1").gameObject;
            MinPoint = GameObjectTool.FindChildObj(Root, "ball_0").gameObject;

            animPanel = GameObjectTool.FindChildObj(Root, "fontPanel").GetComponent<Image>();
            animTx = GameObjectTool.FindChildObj(Root, "fontPanel/Text").gameObject;
            // When the user permission IsShow equals 1, the check counts as 3D and the instruction
            // text is replaced with the 3D wording.
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            if (is3D)
            {
                InstructionTx.text = "请戴上偏振眼镜，观察多数光点的移动方向，根据其移动方向点击相应的方向键。如果不确定，请点击看不清按钮结束检查。";
            }
            InitData();
        }

        /// <summary>
        /// The close button and the instruction panel's confirm button share one handler, so either
        /// one dismisses the panel the same way.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            InfoBtn.onClick.AddListener(OnInfoBtnClick);
            CloseInfoBtn.onClick.AddListener(OnCloseInfoBtnClick);
            mSureBtn.onClick.AddListener(OnCloseInfoBtnClick);
            PauseBtn.onClick.AddListener(OnPauseBtnClick);
            NextBtn.onClick.AddListener(OnNext);
            SureBtn.onClick.AddListener(OnSureClick);
            UpBtn.onClick.AddListener(OnUpBtnClick);
            DownBtn.onClick.AddListener(OnDownBtnClick);
            LeftBtn.onClick.AddListener(OnLeftBtnClick);
            RightBtn.onClick.AddListener(OnRightBtnClick);
            // Both toggles share one handler, which reads MaxPointTog to decide the size.
            MinPointTog.onValueChanged.AddListener(OnPointSizeTogChange);
            MaxPointTog.onValueChanged.AddListener(OnPointSizeTogChange);
            BackBtn.onClick.AddListener(OnBackButton);
        }

        /// <summary>
        /// Resets the run to the right eye at level 0, shows the right-eye banner and lays out the
        /// first trial.
        /// </summary>
        public void InitData()
        {
            mIsLeft = false;
            Result = "";
            mLeftResult = "";

            openAnima = true;
            cd = 0;
            fontStrs = new string[2] { "当前为右眼检查。", "当前为左眼检查。" };
            animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[0];
            // The pools are created only once, so calling this again reuses the dots that already
            // exist instead of cloning new ones.
            if (mMinItemList == null)
            {
                mMinItemList = new List<SNRCheckPointItem>();
            }

            if (mMaxItemList == null)
            {
                mMaxItemList = new List<SNRCheckPointItem>();
            }

            ResetUI();

            mCurLv = 0;
            RefreshPoints();
        }

        /// <summary>
        /// The left-eye level goes into Motionresult and the right-eye level goes into
        /// Motionresultright. Each is an empty string until that eye's pass has finished.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            IxriTro.WinCheckup.SignalToNoiseRatioCheck capture = new IxriTro.WinCheckup.SignalToNoiseRatioCheck();
            capture.Motionresult = mLeftResult;
            capture.Motionresultright = Result;
            CurCheckUpReq.MSignalToNoiseRatio = capture;
        }
        #region 底层方法
        string[] fontStrs;
        GameObject animTx;
        Image animPanel;
        bool openAnima = true;
        float cd = 0;

        /// <summary>
        /// Shows the eye banner for about two seconds after InitData and then disables its Image
        /// component. openAnima is set true only in InitData.
        /// </summary>
        public override bool OnUpdate()
        {
            if (!base.OnUpdate())
            {
                return false;
            }

            if (openAnima)
            {
                cd += Time.deltaTime;
                if (cd > 2f)
                {
                    cd = 0;
                    animPanel.enabled = false;
                    openAnima = false;
                }
            }

            return true;
        }


        /// <summary>
        /// The direction codes here match the arrow buttons and RefreshPoints: 0 up, 1 down, 2
        /// left, 3 right.
        /// </summary>
        public override void ResponseLeft()
        {
            if (IsPause)
            {
                return;
            }
            base.ResponseLeft();
            OnSelectDir(2);
        }

        public override void ResponseRight()
        {
            if (IsPause)
            {
                return;
            }
            base.ResponseRight();
            OnSelectDir(3);
        }

        public override void ResponseUp()
        {
            if (IsPause)
            {
                return;
            }
            base.ResponseUp();
            OnSelectDir(0);
        }

        public override void ResponseDown()
        {
            if (IsPause)
            {
                return;
            }
            base.ResponseDown();
            OnSelectDir(1);
        }
        #endregion 底层方法
        /// <summary>
        /// Passes the new pause state on to every dot so that their motion stops or resumes
        /// together with the view.
        /// </summary>
        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);
            SetPointsIsPause();
        }

        private void SetPointsIsPause()
        {
            if (mMaxItemList != null && mMaxItemList.Count > 0)
            {
                foreach (var item in mMaxItemList)
                {
                    item.IsPause = IsPause;
                }
            }

            if (mMinItemList != null && mMinItemList.Count > 0)
            {
                foreach (var item in mMinItemList)
                {
                    item.IsPause = IsPause;
                }
            }
        }

        /// <summary>
        /// Builds one trial. It clones the pool for the current size on first use and hides the
        /// other pool. It then scatters all 100 dots on a 10 by 10 grid, picks the noise dots for
        /// the current level and assigns each dot its motion before showing it.
        /// </summary>
        private void RefreshPoints()
        {
            // 初始化对象
            if (mPointSize == 0)
            {
                // The pool is filled once with 100 clones. The grid and GetRandomList both assume
                // exactly 100 dots.
                if (mMaxItemList.Count == 0)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        var item = GameObjectTool.ComAddChild(PointRoot, MaxPoint);
                        var script = item.GetComponent<SNRCheckPointItem>();
                        item.SetActive(false);
                        script.SetIsMax(true);
                        mMaxItemList.Add(script);
                    }
                }
                if (mMinItemList.Count > 0)
                {
                    for (int i = 0; i < mMinItemList.Count; i++)
                    {
                        mMinItemList[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                if (mMinItemList.Count == 0)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        var item = GameObjectTool.ComAddChild(PointRoot, MinPoint);
                        var script = item.GetComponent<SNRCheckPointItem>();
                        item.SetActive(false);
                        script.SetIsMax(false);
                        mMinItemList.Add(script);
                    }
                }
                if (mMaxItemList.Count > 0)
                {
                    for (int i = 0; i < mMaxItemList.Count; i++)
                    {
                        mMaxItemList[i].gameObject.SetActive(false);
                    }
                }
            }

            // dataList always holds the 100 dots of the active size.
            var dataList = mPointSize == 0 ? mMaxItemList : mMinItemList;

            // 点的初始化位置（目前都随机）,600/60=10
            Dictionary<int, bool> isCoherent = new Dictionary<int, bool>();
            for (int i = 0; i < dataList.Count; i++)
            {
                var item = dataList[i];
                // i / 10 selects the grid column and i % 10 the row, each cell being 60 units
                // wide. For example, i = 23 gives column 2, so x lies between 120 and 179 before
                // the shift. After subtracting 300 it lies between -180 and -121. y is drawn from
                // row 3's 60-unit band and then shifted up by 300.
                var movex = UnityEngine.Random.Range(i / 10 * 60, (i / 10 + 1) * 60) - 300;

                var movey = UnityEngine.Random.Range(i % 10 * -60, (i % 10 + 1) * -60) + 300;

                item.transform.localPosition = new Vector3(movex, movey, 0);
                isCoherent[i] = true;
            }
            // 找出需要判断方向的对象
            int cntPoints = FreePointToLV[mCurLv];

            // Picks cntPoints distinct indices out of 100. They are marked false in isCoherent and
            // become the random-direction noise points, so the number of coherent points is 100
            // minus FreePointToLV[mCurLv]. Level 0 gives 90 coherent points and level 8 gives 10.
            // GetRandomList returns null when asked for more than 100, so every table value must
            // stay at or below 100.
            var indexList = GetRandomList(100, cntPoints);

            // The indices are distinct and lie between 0 and 99, so each one marks a different dot
            // as noise.
            for (int i = 0; i < indexList.Count; i++)
            {
                if (isCoherent.ContainsKey(indexList[i]))
                {
                    isCoherent[indexList[i]] = false;
                }
            }

            // This runs before the loop below, which reads mCurDir for every coherent dot.
            GetRandomDir();
            // Coherent points (isCoherent true) all move in mCurDir, and the remaining points move
            // in a random unit direction. The SetIsHideRed flag is inverted between the two groups
            // and flips again with mIsLeft, so each eye's pass swaps which group gets the
            // hidden-red setting.
            for (int i = 0; i < dataList.Count; i++)
            {
                if (isCoherent[i])
                {
                    if (mCurDir == 0)
                    {
                        dataList[i].SetMoveDirection(Vector3.up);
                    }
                    else if (mCurDir == 1)
                    {
                        dataList[i].SetMoveDirection(Vector3.down);
                    }
                    else if (mCurDir == 2)
                    {
                        dataList[i].SetMoveDirection(Vector3.left);
                    }
                    else if (mCurDir == 3)
                    {
                        dataList[i].SetMoveDirection(Vector3.right);
                    }

                    dataList[i].SetIsHideRed(mIsLeft);
                }
                else
                {
                    // Each noise dot gets its own random unit vector. A coherent dot with a
                    // direction code outside 0 to 3 would keep its previous direction, but
                    // GetRandomDir only produces 0 to 3.
                    dataList[i].SetMoveDirection(UnityEngine.Random.insideUnitCircle.normalized);

                    dataList[i].SetIsHideRed(!mIsLeft);
                }

                dataList[i].gameObject.SetActive(true);
            }
            // The newly activated dots take on the current pause state, so a trial laid out while
            // paused stays frozen.
            SetPointsIsPause();
        }

        /// <summary>
        /// Starts at 0, so the first call to GetRandomDir never picks up (code 0).
        /// </summary>
        private int mLastDir;
        /// <summary>
        /// Draws a direction from 0 to 3 and retries recursively until it differs from the last
        /// one, so two trials in a row never share a direction. Each draw succeeds with probability
        /// 3/4, so the recursion stays shallow.
        /// </summary>
        private void GetRandomDir()
        {
            mCurDir = UnityEngine.Random.Range(0, 4);
            if (mCurDir == mLastDir)
            {
                GetRandomDir();
                return;
            }
            mLastDir = mCurDir;
        }



        /// <summary>
        /// 随机N个不重复的点
        /// </summary>
        /// <param name="sumCount">定义点的总数</param>
        /// <param name="getCount">要取出的随机数的个数</param>
        /// <returns>返回点的下标list</returns>
        public static List<int> GetRandomList(int sumCount, int getCount)
        {
            // Returns null when more items are asked for than exist. A getCount of zero or below
            // returns an empty list.
            if (sumCount < getCount)
            {
                return null;
            }
            List<int> SumlistInt = new List<int>();
            for (int i = 0; i < sumCount; i++)
            {
                SumlistInt.Add(i);
            }

            List<int> ResultlistAdd = new List<int>();
            int indexA = 0;
            // Each pick removes the chosen value from the candidate list, so results never repeat.
            // For example, with 100 candidates and 10 picks, the last pick is drawn from the 91
            // values that remain.
            for (int i = 0; i < getCount; i++)
            {
                indexA = UnityEngine.Random.Range(0, SumlistInt.Count);
                ResultlistAdd.Add(SumlistInt[indexA]);
                SumlistInt.RemoveAt(indexA);
            }
            return ResultlistAdd;
        }
        //帮助按钮信息
        private void OnInfoBtnClick()
        {
            SourceManager.Instance.PlayButtonAudio();

            InstructionPanel.SetActive(true);
        }

        /// <summary>
        /// Does anything only while the instruction panel is open. It then hides the panel and
        /// restarts the eye banner.
        /// </summary>
        public void OnCloseInfoBtnClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (InstructionPanel.activeInHierarchy)
            {
                InstructionPanel.SetActive(false);
                // Deactivating and then reactivating leaves the banner object active whatever
                // state it was in before.
                if (animPanel.gameObject.activeInHierarchy)
                {
                    animPanel.gameObject.SetActive(false);
                }

                if (!animPanel.gameObject.activeInHierarchy)
                {
                    animPanel.gameObject.SetActive(true);
                }
            }
        }

        private void OnPauseBtnClick()
        {

        }

        // 下一步执行那部分,如果是最后一步则返回列表
        public void OnNext()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Closes the whole view from the result panel.
            Hide();
        }

        // 方向按钮
        private void OnDirectionBtnClick(int v)
        {
            // The arrow buttons are ignored while paused, just as the keyboard responses are.
            // Otherwise they play the click sound and then score the answer.
            if (IsPause)
            {
                return;
            }

            SourceManager.Instance.PlayButtonAudio();

            OnSelectDir(v);
        }

        /// <summary>
        /// The two counters are not consecutive streaks, and a level-up clears both. For example,
        /// correct, wrong, correct gives counts of (2, 1), which raises the level. Correct, wrong,
        /// wrong gives (1, 2), which ends the pass at the current level.
        /// </summary>
        private void OnSelectDir(int v)
        {
            if (mCurDir == v)
            {
                mCorrectCount++;
            }
            else
            {
                mErroCount++;
            }

            // Reaching level 8 ends the pass before another trial is laid out, so FreePointToLV is
            // read only at indices 0 to 7.
            if (mCorrectCount >= 2)
            {
                mCurLv++;
                mCorrectCount = 0;
                mErroCount = 0;
                if (mCurLv >= 8)
                {
                    OnFinish();
                    return;
                }
            }

            // Two errors end the pass without changing mCurLv, so the reported level is the last
            // one the user passed.
            if (mErroCount >= 2)
            {
                mCorrectCount = 0;
                mErroCount = 0;
                OnFinish();
                return;
            }

            RefreshPoints();
        }

        private void OnPointSizeTogChange(bool isOn)
        {
            // The "on" notification is ignored. The size is recomputed when a toggle turns off, so
            // a switch that turns one toggle off and the other on lays out a new trial only once.
            if (isOn)
            {
                return;
            }
            mPointSize = MaxPointTog.isOn ? 0 : 1;
            RefreshPoints();
        }

        private void OnSureClick()
        {
            // While paused, the confirm button does nothing. Otherwise it ends the current eye's
            // pass at its present level.
            if (IsPause)
            {
                return;
            }

            SourceManager.Instance.PlayButtonAudio();
            OnFinish();
        }

        private void OnFinish()
        {
            // mCurLv lies between 0 and 8 here, so index 8 maps to the ninth and last label.
            string[] SNRS = new string[] { "1级", "2级", "3级", "4级", "5级", "6级", "7级", "8级", "9级" };
            string mSNR = SNRS[mCurLv];
            // The first finish records the right eye and switches to the left-eye pass. The second
            // finish records the left eye and shows the result.
            if (!mIsLeft)
            {
                mIsLeft = true;

                Result = mSNR; 
                if (mMinItemList == null)
                {
                    mMinItemList = new List<SNRCheckPointItem>();
                }

                if (mMaxItemList == null)
                {
                    mMaxItemList = new List<SNRCheckPointItem>();
                }

                // The left eye starts again at level 0 with fresh counters, independent of the
                // right eye's outcome.
                mCurLv = 0;
                mCorrectCount = 0;
                mErroCount = 0;

                if (animPanel.gameObject.activeInHierarchy)
                {
                    animPanel.gameObject.SetActive(false);
                }

                if (!animPanel.gameObject.activeInHierarchy)
                {
                    animPanel.gameObject.SetActive(true);
                }

                // Shows the left-eye banner text and the first left-eye trial. Because mIsLeft is
                // now true, the hidden-red setting for the two dot groups is swapped.
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[1];
                RefreshPoints();
            }
            else
            {
                // Only the left-eye level is shown on the result panel. Both levels are kept for
                // StructureCheckUpData.
                mLeftResult = mSNR;
                ResultPanel.SetActive(true);
                ResultText.text = "信噪比值:" + mSNR;
                CheckOver();
            }
            
        }

        /// <summary>
        /// Brings the view back to its starting screen with the instructions shown, the result
        /// hidden and small dots selected.
        /// </summary>
        public void ResetUI()
        {
            InstructionPanel.SetActive(true);
            ResultPanel.SetActive(false);
            MinPointTog.isOn = true;
            mPointSize = 1;
        }
        bool mIsLeft;
        /// <summary>
        /// Restarts from the right eye at level 0 with both results cleared, unless the view is
        /// paused.
        /// </summary>
        public override void OnResetButton()
        {
            if (IsPause)
            {
                return;
            }
            base.OnResetButton();
            mIsLeft = false;
            // mLeftResult is cleared here and set again when the left eye finishes.
            mLeftResult = "";
            Result = ""; 
            mCurLv = 0;
            mCorrectCount = 0;
            mErroCount = 0;

            if (animPanel.gameObject.activeInHierarchy)
            {
                animPanel.gameObject.SetActive(false);
            }

            if (!animPanel.gameObject.activeInHierarchy)
            {
                animPanel.gameObject.SetActive(true);
            }
            // Switches the banner back to the right-eye text and lays out a fresh trial.
            animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[0];
            RefreshPoints();
        }

        /// <summary>
        /// The four button handlers pass the same direction codes as the keyboard responses, but
        /// they go through OnDirectionBtnClick so that the click sound plays.
        /// </summary>
        private void OnUpBtnClick()
        {
            OnDirectionBtnClick(0);
        }

        private void OnDownBtnClick()
        {
            OnDirectionBtnClick(1);
        }

        private void OnLeftBtnClick()
        {
            OnDirectionBtnClick(2);
        }

        private void OnRightBtnClick()
        {
            OnDirectionBtnClick(3);
        }
    }
}
