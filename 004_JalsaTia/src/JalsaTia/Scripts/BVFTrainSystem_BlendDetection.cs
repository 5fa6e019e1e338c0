/*
 * Runs a two-phase test in which a red and a blue UI image start at set positions and are moved
 * apart horizontally: automatically every frame in Mode 0, or while left/right input is held in
 * Mode 1. The user marks moments with markBtn. curIdx selects the phase (0 is the separate phase,
 * anything above 0 the converge phase), and curPointIdx selects the point being marked (0, 1 or
 * 2). DetectionFinish and the limit checks in OnUpdate turn the red image's offset from its start
 * into a Δ value shown in the top labels. ShowResult then copies those labels into the result
 * dialog and the result strings, and either finishes or, in state 2, reruns the test in state 1.
 * StructureCheckUpData packs the strings into the BlendDetection request. OnShow must run before
 * OnUpdate because it sets state, speed, clips and start positions.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using System;
using IxriTro.WinCheckup;

namespace JalsaTia.Scripts
{
    public class BVFTrainSystem_BlendDetection : CheckTypeUIBaseView
    {
        /// <summary>
        /// Chosen in OnShow: the Windows player and editor map to Pc, iPhone and Android map to
        /// Mobile, and any other platform keeps the previous value.
        /// </summary>
        public enum PlatformTypes
        {
            Mobile,
            Pc
        }

        /// <summary>
        /// Scale between image position and reading: every measured value is (red x − mRedPos.x) /
        /// UNIT_PIXEL × 1.75. It also sets the speed, UNIT_PIXEL × 60 / 62 × mSensitivity units per
        /// second. With 14.0625 and sensitivity 1 that is 843.75 / 62 ≈ 13.61 units per second.
        /// OnShow resets it to 14.0625, or to 48.75 for state 1, and ShowResult sets 48.75 when
        /// state 2 moves on to state 1.
        /// </summary>
        private float UNIT_PIXEL = 14.0625f;

        /// <summary>
        /// The two test images always move in opposite directions. Every measured value is read
        /// from the red one, but in the converge phase the limit checks use the blue one.
        /// </summary>
        private Image imageRed;
        private Image imageBlue;
        /// <summary>
        /// Filled by GetSprite with twelve textures per colour from the imgPath folder.
        /// </summary>
        private Texture[] blueImgs;
        private Texture[] redImgs;
        /// <summary>
        /// Live offset shown on every unpaused frame, and reset to "0Δ" by ResetImgPos.
        /// </summary>
        private TextMeshProUGUI mSynAngleTx;
        /// <summary>
        /// Separate-phase labels: this one shows fenKangel (the point-1 mark or the limit value),
        /// (1) shows fenKange2 (the point-0 mark) and (2) shows fenKange3 (the point-2 mark). "-",
        /// "--" or an empty text means no value, as isNoneData tests it.
        /// </summary>
        private TextMeshProUGUI mRstAngleFKTx;
        private TextMeshProUGUI mRstAngleFKTx1;
        private TextMeshProUGUI mRstAngleFKTx2;
        /// <summary>
        /// Converge-phase labels, laid out like the FK ones: this one shows fuCangel, (1) shows
        /// fuCange2 and (2) shows fuCange3.
        /// </summary>
        private TextMeshProUGUI mRstAngleFZTx;
        private TextMeshProUGUI mRstAngleFZTx1;
        private TextMeshProUGUI mRstAngleFZTx2;
        private TextMeshProUGUI mTips;
        private Button markBtn;
        private Button backBtn;
        private Transform hintImage;
        private GameObject mLeftBtn;
        private GameObject mRightBtn;
        private GameObject mResultPnl;
        private Button mNextBtn;
        private Button closeBtn;
        private Button hintClose;
        private Button openHint;
        private Button pauseBtn;
        /// <summary>
        /// Pending timer that re-enables the mark button 0.4 s after a click. It is cancelled on a
        /// new click, in Dispose and in OnHide.
        /// </summary>
        private TimeoutInfo mTimeoutInfo;

        private bool isInit;
        /// <summary>
        /// Speed multiplier, Fusionrate / 10, so a Fusionrate of 15 gives 1.5 times the base speed.
        /// </summary>
        private float mSensitivity;
        /// <summary>
        /// Numeric readings that ShowResult formats with two decimals. fenKangel holds the separate
        /// point-1 or limit value, fenKange2 point 0 and fenKange3 point 2. The fuC fields hold the
        /// same points for the converge phase.
        /// </summary>
        private float fenKangel = 0f;
        private float fenKange2 = 0f;
        private float fenKange3 = 0f;
        private float fuCangel = 0f;
        private float fuCange2 = 0f;
        private float fuCange3 = 0f;

        /// <summary>
        /// Backing field of mIsPause. It starts true, so the images stay still until the pause
        /// button is pressed.
        /// </summary>
        private bool misPause = true;

        private PlatformTypes mPlatformType;

        /// <summary>
        /// Start positions written by ResetImgPos. They are the origin of every reading and the
        /// target that ends a restore point when an image moves back to them.
        /// </summary>
        private Vector2 mRedPos;
        private Vector2 mBluePos;

        private GameObject mHintMsg1;

        /// <summary>
        /// Seven slots, of which OnShow loads only indices 0 to 4, in the order of the names listed
        /// there. SetStartVoice plays 0 or 1 at a phase start, StartSpeak plays 2 or 3 two seconds
        /// later, and DetectionFinish plays 3 or 4 after a mark.
        /// </summary>
        private AudioClip[] clips;
        /// <summary>
        /// Phase index: 0 is the separate phase and above 0 the converge phase. Every path that
        /// calls ShowResult from OnUpdate or from a restore mark in DetectionFinish puts it back to
        /// 0.
        /// </summary>
        int curIdx = 0;
        /// <summary>
        /// Point within the phase: 0 is stored as the blur result, 1 as the break result and 2 as
        /// the restore result. SetButtonImg shows the matching sprite, index plus one.
        /// </summary>
        int curPointIdx = 0;
        /// <summary>
        /// Seconds counted while mIsStart is true in Mode 0. At 2 the forward movement stops and
        /// the mark button is shown again.
        /// </summary>
        float mTime = 0;
        bool mIsStart = false;
        bool mIsStartMove = false;

        private Button mResetSigleBtn;

        // 是否是3D 立体
        private bool is3D = false;

        /// <summary>
        /// Loaded only when is3D is set. Init gives each image one of the two materials according
        /// to Polarizedtype.
        /// </summary>
        Material SingleMaterial;
        Material DoubleMaterial;

        /// <summary>
        /// Resource subfolder for the test images: "img" normally, "img1" when is3D. GetSprite
        /// reads it, so Init must run before OnShow.
        /// </summary>
        string imgPath;

        /// <summary>
        /// Result strings for states 0 and 2, copied by ShowResult from the dialog cells. The
        /// suffix 1, 2 or 3 stands for point 0, 1 or 2, and StructureCheckUpData maps them to the
        /// Blur, Break and Restore fields.
        /// </summary>
        private string result_fenkai_1 = "";
        private string result_fenkai_2 = "";
        private string result_fenkai_3 = "";
        private string result_fucou_1 = "";
        private string result_fucou_2 = "";
        private string result_fucou_3 = "";

        /// <summary>
        /// 立体默认结果
        /// </summary>
        private string result3_fenkai_1 = "";
        /// <summary>
        /// Filled only while state is 1, from the same dialog cells as the plain result strings.
        /// </summary>
        private string result3_fenkai_2 = "";
        private string result3_fenkai_3 = "";
        private string result3_fucou_1 = "";
        private string result3_fucou_2 = "";
        private string result3_fucou_3 = "";

        /// <summary>
        /// Pause flag for image movement, separate from the base class IsPause. Setting it also
        /// swaps the pause button sprite when the button exists.
        /// </summary>
        private bool mIsPause
        {
            get
            {
                return misPause;
            }
            set
            {
                misPause = value;

                if (pauseBtn != null)
                {
                    pauseBtn.GetComponent<Image>().sprite = misPause ? Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Blend/begin") : Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Blend/Pause");
                }
            }
        }

        /// <summary>
        /// Only records which prefab the base view loads. Nothing is looked up until Init.
        /// </summary>
        public BVFTrainSystem_BlendDetection()
        {
            SetPanelPrefabPath("UI/Check/BVFTrainSystem/BVFTrainSystem_BlendDetection/BVFTrainSystem_BlendDetection");
        }

        /// <summary>
        /// Looks up every control by its child path under Root, so renaming a node in the prefab
        /// breaks the lookup here. It then reads UserPermission.IsShow: when it equals 1 the 3D
        /// variant uses the "img1" images, a grey root tint and the pixel materials.
        /// </summary>
        public override void Init()
        {
            base.Init();

            imageRed = GameObjectTool.FindChildObj(Root, "showQuestion/red").GetComponent<Image>();
            imageBlue = GameObjectTool.FindChildObj(Root, "showQuestion/blue").GetComponent<Image>();
            hintImage = GameObjectTool.FindChildObj(Root, "hintBG").transform;

            mSynAngleTx = GameObjectTool.FindChildObj(Root, "TopMsg/SynAngle").GetComponent<TextMeshProUGUI>();
            mRstAngleFKTx = GameObjectTool.FindChildObj(Root, "TopMsg/RstAngleFK").GetComponent<TextMeshProUGUI>();
            mRstAngleFKTx1 = GameObjectTool.FindChildObj(Root, "TopMsg/RstAngleFK(1)").GetComponent<TextMeshProUGUI>();
            mRstAngleFKTx2 = GameObjectTool.FindChildObj(Root, "TopMsg/RstAngleFK(2)").GetComponent<TextMeshProUGUI>();
            mRstAngleFZTx = GameObjectTool.FindChildObj(Root, "TopMsg/RstAngleFZ").GetComponent<TextMeshProUGUI>();
            mRstAngleFZTx1 = GameObjectTool.FindChildObj(Root, "TopMsg/RstAngleFZ(1)").GetComponent<TextMeshProUGUI>();
            mRstAngleFZTx2 = GameObjectTool.FindChildObj(Root, "TopMsg/RstAngleFZ(2)").GetComponent<TextMeshProUGUI>();
            mTips = GameObjectTool.FindChildObj(Root, "tips").GetComponent<TextMeshProUGUI>();

            markBtn = GameObjectTool.FindChildObj(Root, "btns/markBtn").GetComponent<Button>();
            closeBtn = hintImage.Find("ScaleLayer/closeBtn").GetComponent<Button>();
            hintClose = hintImage.GetComponent<Button>();
            openHint = GameObjectTool.FindChildObj(Root, "btns/hintBtn").GetComponent<Button>();
            backBtn = GameObjectTool.FindChildObj(Root, "btns/backBtn").GetComponent<Button>();
            pauseBtn = GameObjectTool.FindChildObj(Root, "btns/pauseBtn").GetComponent<Button>();
            mLeftBtn = GameObjectTool.FindChildObj(Root, "btns/left").gameObject;
            mRightBtn = GameObjectTool.FindChildObj(Root, "btns/right").gameObject;
            mResultPnl = GameObjectTool.FindChildObj(Root, "ResultDialog").gameObject;
            mNextBtn = GameObjectTool.FindChildObj(mResultPnl, "DialogContent/ResultContent/FinishButton").GetComponent<Button>();

            mHintMsg1 = GameObjectTool.FindChildObj(Root, "msg1").gameObject;
            mResetSigleBtn = GameObjectTool.FindChildObj(Root, "btns/resetSingleBtn").GetComponent<Button>();

            Debug.Log($"UserManager.Instance.UserPermission.IsShow=={ SQSingleton<UserManager>.Instance.UserPermission.IsShow}");
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;

            imgPath = "img";
            if (is3D)
            {
                imgPath = "img1";
                // Greys the root background to 201/255 on each colour channel, with full alpha.
                Root.GetComponent<Image>().color = new Color(201 / 255f, 201 / 255f, 201 / 255f, 255 / 255f);

                SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel", "mat"));
                DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));

                // Polarizedtype 0 gives red the double material and blue the single one. Any other
                // value swaps them.
                imageRed.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                imageBlue.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
            }
        }

        /// <summary>
        /// The hint button, the close button inside the hint and the hint background itself all
        /// call SetHintPage, so any of them toggles the hint.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            markBtn.onClick.AddListener(() => OnMarkBtnClick(markBtn));
            pauseBtn.onClick.AddListener(PauseBtnClick);
            mNextBtn.onClick.AddListener(OnNextClick);
            mResetSigleBtn.onClick.AddListener(OnChangeRestetSingleBtn);
            openHint.onClick.AddListener(SetHintPage);
            closeBtn.onClick.AddListener(SetHintPage);
            hintClose.onClick.AddListener(SetHintPage);
            backBtn.onClick.AddListener(OnBackButton);
        }

        /// <summary>
        /// Resets only the current phase. In the separate phase (curIdx 0) it does the full
        /// OnResetButton. In the converge phase it keeps the separate results, clears the three
        /// converge labels to "", which isNoneData counts as empty, and starts the phase again at
        /// its first point. Here the first point depends on Isfuzzy alone. Setting mIsFirst to
        /// false makes mark clicks do nothing until the pause button is pressed again.
        /// </summary>
        private void OnChangeRestetSingleBtn()
        {
            if (IsPause) return;

            if (curIdx == 0)
            {
                OnResetButton();
            }
            else
            {
                if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                {
                    curPointIdx = 0;
                    SetButtonImg(1);
                }
                else
                {
                    curPointIdx = 1;
                    SetButtonImg(2);
                }

                mIsForbidClick = false;
                GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
                mIsStart = false;
                mIsPause = true;
                clickTwo_Pause = true;
                mTime = 0.0f;
                fuCangel = 0;
                mRstAngleFZTx.text = "";
                mRstAngleFZTx1.text = "";
                mRstAngleFZTx2.text = "";

                ShowHintMsg();
                ResetImgPos();
            }

            mIsFirst = false;
        }

        /// <summary>
        /// Prepares a new run: it loads the sprites, decodes state from Fusiondistance, sizes the
        /// images, clears flags and labels, loads the clips and sets the first point. It then
        /// places the images through InitSetingPnl, which calls ResetImgPos and so pauses movement,
        /// and shows the hint for the separate phase.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            GetSprite();

            // uint.Parse throws on text that is not an unsigned integer or that exceeds the uint
            // range, so Fusiondistance must hold a plain number.
            uint Fusion = uint.Parse(CurrentCheckArg.MBlendDetection.Fusiondistance);
            UNIT_PIXEL = 14.0625f;
            
            // Bits 1 and 2 as BitUtil.GetBit reports them. Both set gives state 2, only bit 1
            // gives state 0, and anything else gives state 1 with the larger UNIT_PIXEL of 48.75.
            if (BitUtil.GetBit(Fusion, 1) && BitUtil.GetBit(Fusion, 2))
            {
                state = 2;
            }
            else if (BitUtil.GetBit(Fusion, 1))
            {
                state = 0;
            }
            else
            {
                state = 1;
                UNIT_PIXEL=48.75f;
            }

            // State 1 uses 512 × 512 images. States 0 and 2 use 255 × 255 until ShowResult
            // switches state 2 to state 1.
            OnSizeDpChange(state);

            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    mPlatformType = PlatformTypes.Pc;
                    break;
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                    mPlatformType = PlatformTypes.Mobile;
                    break;
            }

            // Writes the backing field directly, so the setter's sprite swap is skipped.
            // ResetImgPos later sets mIsPause through the property and updates the button.
            misPause = true;
            mTime = 0.0f;
            mIsStart = false;
            mIsStartMove = false;
            mIsForbidClick = false;
            mResultPnl.SetActive(false);
            mLeftBtn.SetActive(false);
            mRightBtn.SetActive(false);
            mHintMsg1.SetActive(false);

            isInit = true;

            mSynAngleTx.text = "0Δ";
            mRstAngleFKTx.text = "--";
            mRstAngleFKTx1.text = "--";
            mRstAngleFKTx2.text = "--";

            mRstAngleFZTx.text = "--";
            mRstAngleFZTx1.text = "--";
            mRstAngleFZTx2.text = "--";

            // The array has room for seven clips, but the loop fills only the first five, from the
            // names in str in that order.
            clips = new AudioClip[7];
            string[] str = new string[] { "Check_Start_SK", "Check_Start_JH", "Check_Blur", "Check_Break", "Check_Restart" };
            for (int i = 0; i < 5; i++)
            {
                clips[i] = Resources.Load<AudioClip>("Audio/" + str[i]);
            }

            string c="CurrentCheckArg.MBlendDetection,Isfuzzy:"+ CurrentCheckArg.MBlendDetection.Isfuzzy + "," +
                "Mode:"+CurrentCheckArg.MBlendDetection.Mode+"，"+
                "Pictype:"+CurrentCheckArg.MBlendDetection.Pictype+","+
                "Fusionrate:"+CurrentCheckArg.MBlendDetection.Fusionrate+","+
                "Isrestore:"+CurrentCheckArg.MBlendDetection.Isrestore+
                "Picsize：" + CurrentCheckArg.MBlendDetection.Picsize+","+
                "Initialeyepos:"+CurrentCheckArg.MBlendDetection.Initialeyepos+","+
                "Horizontaleyepos:"+CurrentCheckArg.MBlendDetection.Horizontaleyepos+
                "Verticaleyepos:" + CurrentCheckArg.MBlendDetection.Verticaleyepos +"" +
                "Fusiondistance=="+CurrentCheckArg.MBlendDetection.Fusiondistance+"";
            Logger.Log(c);

            // The blur point comes first only when Isfuzzy is 1 and the state is not 1. State 1
            // always starts at the break point, which matches the state 1 hint text and the
            // follow-up voice in SetStartVoice.
            if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1 && state!=1)
            {
                SetButtonImg(1);
                curPointIdx = 0;
            }
            else
            {
                SetButtonImg(2);
                curPointIdx = 1;
            }

            SetResetButtonImg(1);
            // Fusionrate 10 gives a multiplier of 1. Zero would leave the images still in every
            // mode.
            mSensitivity = CurrentCheckArg.MBlendDetection.Fusionrate / 10f;
            // SetStartVoice runs while curIdx is still 0 from the field default or a previous
            // reset, so the separate-phase start clip plays.
            SetStartVoice();
            InitSetingPnl();

            Resize();
            ShowHintMsg();
        }

        /// <summary>
        /// Fills the BlendDetection request from the stored result strings. It blanks the blur
        /// strings when Isfuzzy is 0 and all restore strings when Isrestore is 0, so stale values
        /// from an earlier run are not sent.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);

            IxriTro.WinCheckup.BlendDetection CurrentCheckData = new IxriTro.WinCheckup.BlendDetection();

            if (CurrentCheckArg.MBlendDetection.Isfuzzy == 0)
            {
                result_fenkai_1 = "";
                result_fucou_1 = "";
            }

            if (CurrentCheckArg.MBlendDetection.Isrestore == 0)
            {
                result_fenkai_3 = "";
                result_fucou_3 = "";

                result3_fenkai_3 = "";
                result3_fucou_3 = "";
            }

            // The separate blur string of the state 1 set is cleared in every case, so
            // SeparateBlur3 is always sent empty.
            result3_fenkai_1 = "";

            CurrentCheckData.Initialeyepos = CurrentCheckArg.MBlendDetection.Initialeyepos;
            CurrentCheckData.Horizontaleyepos = CurrentCheckArg.MBlendDetection.Horizontaleyepos;
            CurrentCheckData.Verticaleyepos = CurrentCheckArg.MBlendDetection.Verticaleyepos;
            CurrentCheckData.Mode = CurrentCheckArg.MBlendDetection.Mode;
            CurrentCheckData.Pictype = CurrentCheckArg.MBlendDetection.Pictype;
            CurrentCheckData.Fusionrate = CurrentCheckArg.MBlendDetection.Fusionrate;

            // State is decoded again from Fusiondistance because ShowResult changes state 2 into 1
            // during the run. A state 2 configuration therefore still sends both result sets here.
            uint Fusion = uint.Parse(CurrentCheckArg.MBlendDetection.Fusiondistance);

            if (BitUtil.GetBit(Fusion, 1) && BitUtil.GetBit(Fusion, 2))
            {
                state = 2;
            }
            else if (BitUtil.GetBit(Fusion, 1))
            {
                state = 0;
            }
            else
            {
                state = 1;
            }

            // State 0 fills only the plain fields, state 1 only the fields ending in 3, and state
            // 2 fills both.
            if (state == 0)
            {
                CurrentCheckData.SeparateBlur = result_fenkai_1;
                CurrentCheckData.SeparateBreak = result_fenkai_2;
                CurrentCheckData.SeparateRestore = result_fenkai_3;
                CurrentCheckData.ConvergeBlur = result_fucou_1;
                CurrentCheckData.ConvergeBreak = result_fucou_2;
                CurrentCheckData.ConvergeRestore = result_fucou_3;
            }
            else if (state == 1)
            {
                CurrentCheckData.SeparateBlur3 = result3_fenkai_1;
                CurrentCheckData.SeparateBreak3 = result3_fenkai_2;
                CurrentCheckData.SeparateRestore3 = result3_fenkai_3;
                CurrentCheckData.ConvergeBlur3 = result3_fucou_1;
                CurrentCheckData.ConvergeBreak3 = result3_fucou_2;
                CurrentCheckData.ConvergeRestore3 = result3_fucou_3;
            }
            else
            {
                CurrentCheckData.SeparateBlur = result_fenkai_1;
                CurrentCheckData.SeparateBreak = result_fenkai_2;
                CurrentCheckData.SeparateRestore = result_fenkai_3;
                CurrentCheckData.ConvergeBlur = result_fucou_1;
                CurrentCheckData.ConvergeBreak = result_fucou_2;
                CurrentCheckData.ConvergeRestore = result_fucou_3;

                CurrentCheckData.SeparateBlur3 = result3_fenkai_1;
                CurrentCheckData.SeparateBreak3 = result3_fenkai_2;
                CurrentCheckData.SeparateRestore3 = result3_fenkai_3;
                CurrentCheckData.ConvergeBlur3 = result3_fucou_1;
                CurrentCheckData.ConvergeBreak3 = result3_fucou_2;
                CurrentCheckData.ConvergeRestore3 = result3_fucou_3;
            }

            CurCheckUpReq.MBlendDetection = CurrentCheckData;
        }

        /// <summary>
        /// Per-frame driver. When the base update returns false nothing runs. Otherwise the delayed
        /// voice advances even while paused, and when unpaused the live reading updates and the
        /// images move by the Mode 0 rules or the Mode 1 input rules. It returns true only when a
        /// frame got past the pause check.
        /// </summary>
        public override bool OnUpdate()
        {
            if (!base.OnUpdate())
            {
                return false;
            }
            StartSpeak();

            if (mIsPause)
            {
                return false;
            }

            // Example: with mRedPos.x at 0 and UNIT_PIXEL at 14.0625, red at −281.25 gives −20 ×
            // 1.75 = "−35.00Δ". In state 1 (48.75), red at −487.5 gives −17.50Δ.
            mSynAngleTx.text = ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f).ToString("f2") + "Δ";

            // DetectionFinish sets mIsStart when a break mark opens the restore point in Mode 0.
            // Two seconds later this stops the forward movement, so the restore code below
            // reverses the images and shows the mark button again.
            if (mIsStart && CurrentCheckArg.MBlendDetection.Mode == 0)
            {
                mTime += Time.deltaTime;
                if (mTime >= 2)
                {
                    mIsStartMove = false;
                    mTime = 0.0f;
                    mIsStart = false;
                    mIsForbidClick = true;
                    GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
                }
            }

            // Automatic mode: the images keep moving on their own while unpaused, and the mark
            // button records points.
            if (CurrentCheckArg.MBlendDetection.Mode == 0)// curIdx==0散开  curIdx>0集合
            {
                if (curIdx == 0)
                {//散开检测

                    // During points 0 and 1 red moves left and blue moves right. The end is −736
                    // in state 1 and UNIT_PIXEL × −60 otherwise, which is −843.75 at 14.0625.
                    if (curPointIdx <= 1)//散开检测完了模糊点或者散开检测模糊点
                    {
                        bool reachedLimit = false;
                        if (state==1)
                        {
                            reachedLimit = imageRed.transform.localPosition.x <= -736;
                        }
                        else
                        {
                            reachedLimit = imageRed.transform.localPosition.x <= UNIT_PIXEL * -60;
                        }

                        // The limit was reached before the break was marked, so the break value is
                        // taken at the limit and the phase ends. Example: start 0 and red at
                        // −843.75 give −60 × 1.75 = −105. The int cast and the +1 give −104, shown
                        // as "<−104.00Δ".
                        if (reachedLimit)//开始散开检测的模糊点结束,并开始散开检测破裂点
                        {
                            mIsForbidClick = false;

                            // The limit came while the blur point was still open, so the blur
                            // label is marked "-" and its value set to 0.
                            if (curPointIdx == 0)
                            {
                                fenKange2 = 0;
                                mRstAngleFKTx1.text = "-";

                                fenKangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) + 1;
                                mRstAngleFKTx.text = "<" + fenKangel.ToString("f2") + "Δ";
                                if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                                {
                                    fenKange3 = 0;
                                    mRstAngleFKTx2.text = "-";
                                }
                            }
                            else
                            {
                                fenKangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) + 1;
                                mRstAngleFKTx.text = "<" + fenKangel.ToString("f2") + "Δ";
                                if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                                {
                                    fenKange3 = 0;
                                    mRstAngleFKTx2.text = "-";
                                }
                            }

                            // Moves on to the converge phase. ResetImgPos pauses the images at
                            // their start, and clickTwo_Pause keeps marks blocked until the pause
                            // button resumes the test.
                            curIdx++;
                            SetResetButtonImg(2);
                        
                            if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                            {
                                curPointIdx = 0;
                                SetButtonImg(1);
                            }
                            else
                            {
                                SetButtonImg(2);
                                curPointIdx = 1;
                            }

                            ResetImgPos();
                            ShowHintMsg();
                            SetStartVoice();
                            clickTwo_Pause = true;
                        }

                        // Forward movement for points 0 and 1. It stops only while mIsForbidClick
                        // is set.
                        if (!mIsForbidClick)
                        {
                            imageRed.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            imageBlue.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                        }
                    }
                    else if (curPointIdx == 2)
                    {//散开检测完了恢复点或者散开检测恢复点
                        // Restore is reached when the images are back at their start without a
                        // mark. It is recorded as 0Δ.
                        if (imageRed.transform.localPosition.x >= mRedPos.x)
                        {
                            mIsForbidClick = false;
                            fenKange3 = 0;
                            mRstAngleFKTx2.text = fenKange3.ToString("f2") + "Δ";
                            curIdx++;
                            SetResetButtonImg(2);
                            ResetImgPos();

                            if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                            {
                                curPointIdx = 0;
                                SetButtonImg(1);
                            }
                            else
                            {
                                SetButtonImg(2);
                                curPointIdx = 1;
                            }
                            SetStartVoice();
                            ShowHintMsg();
                        }

                        // For the restore point the images first keep moving apart, with the mark
                        // button hidden, until the 2-second timer above or the limit check below
                        // sets mIsForbidClick.
                        if (!mIsForbidClick)
                        {
                            imageRed.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            imageBlue.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                        }


                        // Hitting the limit during the restore point ends the outward movement at
                        // once and starts the return.
                        if (state==1)
                        {

                            if (imageRed.transform.localPosition.x <= -736)
                            {
                                mIsForbidClick = true;
                            }
                        }
                        else
                        {
                            if (imageRed.transform.localPosition.x <= UNIT_PIXEL * -60)
                            {
                                mIsForbidClick = true;
                            }
                        }
                        // Return movement: red moves right and blue left each frame until red
                        // reaches mRedPos.x, which the check above records as a 0Δ restore.
                        // Clearing mIsStart stops the 2-second timer.
                        if (mIsForbidClick)
                        {
                            mIsStart = false;
                            imageRed.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            imageBlue.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
                        }
                    }
                }
                else if (curIdx > 0)
                {//集合检测
                    // Converge phase: blue moves left and red right, so red's reading grows
                    // positive. The limit is tested on blue, −736 in state 1 and otherwise
                    // UNIT_PIXEL × −60.
                    if (curPointIdx <= 1)
                    {
                        bool reachedLimit = false;
                        if (state == 1)
                        {
                           reachedLimit = imageBlue.transform.localPosition.x <= -736;
                        }
                        else
                        {
                            reachedLimit = imageBlue.transform.localPosition.x <= UNIT_PIXEL * -60;
                        }

                        // The limit was reached before the break was marked. Example: red at
                        // +843.75 from 0 gives 105, and the int cast with −1 gives "104.00Δ", with
                        // no "<" prefix in this phase. The test then ends through ShowResult.
                        if (reachedLimit)
                        {
                            if (curPointIdx == 0)
                            {
                                fuCange2 = 0f;
                                mRstAngleFZTx1.text = "-";

                                fuCangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) - 1;
                                mRstAngleFZTx.text = fuCangel.ToString("f2") + "Δ";
                                if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                                {
                                    fuCange3 = 0f;
                                    mRstAngleFZTx2.text = "-";
                                }
                            }
                            else
                            {
                                fuCangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) - 1;
                                mRstAngleFZTx.text = fuCangel.ToString("f2") + "Δ";
                                if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                                {
                                    fuCange3 = 0f;
                                    mRstAngleFZTx2.text = "-";
                                }
                            }

                            ResetImgPos();
                            curIdx = 0;
                            curPointIdx = 0;
                            ShowResult();
                        }

                        if (!mIsForbidClick)
                        {
                            imageBlue.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            imageRed.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                        }
                    }
                    else if (curPointIdx == 2)
                    {
                        // A restore that returns to blue's start without a mark is recorded as 0Δ
                        // and ends the test.
                        if (imageBlue.transform.localPosition.x >= mBluePos.x)
                        {
                            fuCange3 = 0f;
                            mRstAngleFZTx2.text = fuCange3.ToString("f2") + "Δ";
                            ResetImgPos();
                            curIdx = 0;
                            curPointIdx = 0;
                            ShowResult();
                        }

                        if (!mIsForbidClick)
                        {
                            imageBlue.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            imageRed.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                        }

                        // Same outward limit as for points 0 and 1. Once it is reached the block
                        // below sends the images back, blue to the right and red to the left.
                        if (state==1)
                        {
                            if (imageBlue.transform.localPosition.x <= -736)
                            {
                                mIsForbidClick = true;
                            }
                        }
                        else
                        {
                            if (imageBlue.transform.localPosition.x <= UNIT_PIXEL * -60)
                            {
                                mIsForbidClick = true;
                            }
                        }
                        if (mIsForbidClick)
                        {
                            mIsStart = false;
                            imageBlue.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            imageRed.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                            GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
                        }
                    }
                }


            }
            else// curIdx==0散开  curIdx>0集合
            {
                if (Input.GetMouseButtonDown(0))
                {
                    rayPos = Input.touchCount > 0 ? Input.GetTouch(0).position : new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    mHitInfo = Physics2D.Raycast(rayPos, -Vector2.up, 0.1f);

                    if (mHitInfo.collider != null)
                    {
                        if (mHitInfo.transform.name == "left")
                        {
                            moveState = 1;
                        }
                        else if (mHitInfo.transform.name == "right")
                        {
                            moveState = 2;
                        }
                    }
                }

                // Separate phase in manual mode. The limits are as in Mode 0, but the value at the
                // limit is written without the "<" prefix.
                if (curIdx == 0)
                {//散开检测

                    bool reachedLimit = false;
                    if (state==1)
                    {

                        reachedLimit = imageRed.transform.localPosition.x <= -736;
                    }
                    else
                    {

                        reachedLimit = imageRed.transform.localPosition.x <= UNIT_PIXEL * -60;
                    }
                    if (reachedLimit)//开始散开检测的模糊点结束,并开始散开检测破裂点
                    {
                        if (curPointIdx == 0)
                        {
                            fenKange2 = 0f;
                             mRstAngleFKTx1.text = "-";

                            fenKangel = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) + 1;
                             mRstAngleFKTx.text = fenKangel.ToString("f2") + "Δ";

                            if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                            {
                                fenKange3 = 0f;
                                 mRstAngleFKTx2.text = "-";
                            }
                            else
                            {
                                curIdx++;

                                if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                                {
                                    curPointIdx = 0;
                                    SetButtonImg(1);
                                }
                                else
                                {
                                    SetButtonImg(2);
                                    curPointIdx = 1;
                                }
                            }
                        }
                        else
                        {
                            fenKangel = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) + 1;
                            mRstAngleFKTx.text = fenKangel.ToString("f2") + "Δ";

                            fenKange3 = 0f;
                            mRstAngleFKTx2.text = "-";
                        }
                        curIdx++;

                        if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                        {
                            curPointIdx = 0;
                            SetButtonImg(1);
                        }
                        else
                        {
                            SetButtonImg(2);
                            curPointIdx = 1;
                        }

                        ResetImgPos();

                        ShowHintMsg();
                        SetStartVoice();

                    }

                    // With the restore point open, bringing red back to its start by moving right
                    // records a 0Δ restore and moves on to the converge phase.
                    if (curPointIdx == 2 && imageRed.transform.localPosition.x >= mRedPos.x)
                    {
                        fenKange3 = 0f;
                        mRstAngleFKTx2.text = fenKange3.ToString("f2") + "Δ";
                        curIdx++;

                        ResetImgPos();
                        if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                        {
                            curPointIdx = 0;
                            SetButtonImg(1);
                        }
                        else
                        {
                            SetButtonImg(2);
                            curPointIdx = 1;
                        }
                        SetStartVoice();
                        ShowHintMsg();
                    }

                    // Ends the held movement at its bounds: moving left stops at UNIT_PIXEL × −60,
                    // and moving right stops once red is back at its start. In the second case
                    // both images snap exactly onto their start positions.
                    if ((moveState == 1 && imageRed.transform.localPosition.x <= UNIT_PIXEL * -60) ||
                               (moveState == 2 && imageRed.transform.localPosition.x >= mRedPos.x))
                    {
                        if (moveState == 2 && imageRed.transform.localPosition.x >= mRedPos.x)
                        {

                            imageRed.transform.localPosition = mRedPos;
                            imageBlue.transform.localPosition = mBluePos;
                        }
                        moveState = 0;
                    }
                }
                else
                {//集合检测

                    bool reachedLimit = false;
                    if (state == 1)
                    {
                        reachedLimit = imageBlue.transform.localPosition.x <= -736;
                    }
                    else
                    {
                        reachedLimit = imageBlue.transform.localPosition.x <= UNIT_PIXEL * -60;
                    }

                    if (reachedLimit)
                    {
                        if (curPointIdx == 0)
                        {
                            fuCange2 = 0f;
                            mRstAngleFZTx1.text = "-";

                            fuCangel = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) - 1;
                            mRstAngleFZTx.text = fuCangel.ToString("f2") + "Δ";
                            if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                            {
                                fuCange3 = 0f;
                                mRstAngleFZTx2.text = "-";
                            }
                        }
                        else
                        {
                            fuCangel = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f) - 1;
                            mRstAngleFZTx.text = fuCangel.ToString("f2") + "Δ";
                            if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                            {
                                fuCange3 = 0f;
                                mRstAngleFZTx2.text = "-";
                            }
                        }

                        ResetImgPos();
                        curIdx = 0;
                        curPointIdx = 0;
                        ShowResult();
                    }

                    if (curPointIdx == 2 && imageBlue.transform.localPosition.x >= mBluePos.x)
                    {
                        fuCange3 = 0f;
                        mRstAngleFZTx2.text = fuCange3.ToString("f2") + "Δ";
                        ResetImgPos();
                        curIdx = 0;
                        curPointIdx = 0;
                        ShowResult();
                    }

                    // Converge-phase bounds in manual mode: left input stops at red's start and
                    // snaps both images back, and right input stops at UNIT_PIXEL × 60, or 736 in
                    // state 1.
                    if ((moveState == 1 && imageRed.transform.localPosition.x <= mRedPos.x) ||
                        (moveState == 2 && imageRed.transform.localPosition.x >= UNIT_PIXEL * 60&&state!=1) ||
                        (moveState == 2 && imageRed.transform.localPosition.x >= 736 && state == 1))
                    {
                        if (moveState == 1 && imageRed.transform.localPosition.x <= mRedPos.x)
                        {
                            imageRed.transform.localPosition = mRedPos;
                            imageBlue.transform.localPosition = mBluePos;
                        }

                        moveState = 0;
                    }
                }

                // Releasing the mouse button ends any held movement. Releasing an arrow key ends
                // only the movement in its own direction.
                if (Input.GetMouseButtonUp(0))
                {
                    if (moveState > 0)
                    {
                        moveState = 0;
                    }
                }
                if (Input.GetKeyUp(KeyCode.LeftArrow))
                {
                    if (moveState == 1)
                    {
                        moveState = 0;
                    }
                }

                if (Input.GetKeyUp(KeyCode.RightArrow))
                {
                    if (moveState == 2)
                    {
                        moveState = 0;
                    }
                }

                // moveState 1 moves red left and blue right, and 2 does the reverse, at the same
                // speed as Mode 0.
                if (moveState == 1)
                {
                    imageRed.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                    imageBlue.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                }
                else if (moveState == 2)
                {
                    imageRed.transform.localPosition += new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                    imageBlue.transform.localPosition -= new Vector3(UNIT_PIXEL * 60 / 62 * mSensitivity * Time.deltaTime, 0, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// mIsFirst lets marks through only after the pause button has started the phase. Resets
        /// and phase changes set it back to false.
        /// </summary>
        bool mIsFirst = false;
        /// <summary>
        /// 0, 1 or 2 as decoded from Fusiondistance in OnShow. It decides the image size, the
        /// limits and which result strings ShowResult fills.
        /// </summary>
        int state = 0;
        /// <summary>
        /// Held-movement direction in Mode 1: 0 is none, 1 moves red left and blue right, 2 moves
        /// them the other way.
        /// </summary>
        int moveState = 0;
        Vector2 rayPos = Vector2.zero;
        RaycastHit2D mHitInfo;

        /// <summary>
        /// In Mode 0, true stops the forward movement. During a restore point it also makes the
        /// images travel back toward their start.
        /// </summary>
        bool mIsForbidClick = false;

        /// <summary>
        /// Two-step voice: SetStartVoice plays a start clip at once and arms isSpeak, and
        /// StartSpeak plays clips[mFollowUpClipIndex] once finishSpeak has reached 2 seconds.
        /// </summary>
        private bool isSpeak;
        private int mFollowUpClipIndex = 0;
        private float finishSpeak = 0;
        /// <summary>
        /// Plays the separate start clip when curIdx is 0, otherwise the converge one. With Isfuzzy
        /// 1 the follow-up is the blur clip (index 2), except in the separate phase of state 1,
        /// which has no blur point and gets the break clip (index 3). Isfuzzy 0 always gets the
        /// break clip.
        /// </summary>
        void SetStartVoice()
        {
            if (curIdx == 0)
            {
                VSingleton<AudioManager>.Instance.PlayAudio(clips[0]);
            }
            else
            {
                VSingleton<AudioManager>.Instance.PlayAudio(clips[1]);
            }
            isSpeak = true;

            if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
            {
                if (state==1 && curIdx==0)
                {
                    mFollowUpClipIndex = 3;
                }
                else
                {
                    mFollowUpClipIndex = 2;
                }
            }
            else
            {
                mFollowUpClipIndex = 3;
            }
        }

        /// <summary>
        /// finishSpeak is zeroed only when the follow-up plays. A second SetStartVoice call before
        /// then keeps the time already counted, and its follow-up replaces the earlier one.
        /// </summary>
        void StartSpeak()
        {
            if (isSpeak)
            {
                finishSpeak += Time.deltaTime;
                if (finishSpeak >= 2)
                {
                    VSingleton<AudioManager>.Instance.PlayAudio(clips[mFollowUpClipIndex]);
                    finishSpeak = 0;
                    isSpeak = false;
                }
            }
        }
        /// <summary>
        /// Set by resets and phase changes, cleared when the pause button resumes. While it is set
        /// and the view is paused, OnMarkBtnClick ignores clicks.
        /// </summary>
        bool clickTwo_Pause = false;

        /// <summary>
        /// Records the mark for the current phase and point from red's offset, without the ±1 that
        /// the limit paths add. Example: red at −140.625 from 0 gives −10 × 1.75 = −17.5, which the
        /// int cast makes "−17.00Δ". It then moves to the next point, the next phase or the result.
        /// </summary>
        void DetectionFinish()
        {
            //播放音乐
            VSingleton<AudioManager>.Instance.StopAudio();
            Logger.Log($"curPointIdx=={curPointIdx}");
            if (curIdx == 0)
            {//开始散开检查后
                // After a blur mark the break point is next. If red already sits at UNIT_PIXEL ×
                // −60, the break is taken from the same position, the restore point opens at once
                // and the restart clip plays. Otherwise the break clip plays.
                if (curPointIdx == 0)
                {//散开检测的模糊点完了
                    fenKange2 = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                    mRstAngleFKTx1.text = fenKange2.ToString("f2") + "Δ";
                    SetButtonImg(2);
                    curPointIdx = 1;

                    if (imageRed.transform.localPosition.x <= UNIT_PIXEL * -60)
                    {
                        curPointIdx = 2;
                        mIsForbidClick = false;
                        mIsStart = true;
                        mIsStartMove = false;

                        fenKangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                        mRstAngleFKTx.text = fenKangel.ToString("f2") + "Δ";

                        SetButtonImg(3);
                        VSingleton<AudioManager>.Instance.PlayAudio(clips[4]);
                    }
                    else
                    {
                        VSingleton<AudioManager>.Instance.PlayAudio(clips[3]);
                    }
                }
                else if (curPointIdx == 1)
                {//散开检测破裂点完了  接下来检测散开检测的恢复点
                    fenKangel = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                    mRstAngleFKTx.text = fenKangel.ToString("f2") + "Δ";

                    if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                    {
                        curPointIdx = 2;
                        VSingleton<AudioManager>.Instance.PlayAudio(clips[4]);

                        if (CurrentCheckArg.MBlendDetection.Mode == 0)
                        {
                            GameObjectTool.SetActiveSelf(markBtn.gameObject, false);
                            SetButtonImg(3);
                            if (imageRed.transform.localPosition.x <= UNIT_PIXEL * -60)
                            {
                                mIsStartMove = false;
                                mIsStart = false;
                                mIsForbidClick = true;
                            }
                            else
                            {
                                mIsStartMove = true;
                                mIsStart = true;
                                mIsForbidClick = false;
                            }
                        }
                        else
                        {
                            GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
                            SetButtonImg(3);
                        }
                    }
                    else
                    {
                        // Without a restore point the separate phase ends here. curIdx becomes 1
                        // and mIsFirst is cleared, so the user must press start again for the
                        // converge phase.
                        ResetImgPos();

                        if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                        {
                            curPointIdx = 0;
                            SetButtonImg(1);
                        }
                        else
                        {
                            curPointIdx = 1;
                            SetButtonImg(2);
                        }
                        curIdx = 1;
                        mIsFirst = false;
                        SetResetButtonImg(2);
                        SetStartVoice();
                        mIsForbidClick = false;
                    }
                }
                else
                {
                    // A restore mark ends the separate phase and returns the images to their start
                    // positions in the paused state.
                    fenKange3 = (int) ((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                    mRstAngleFKTx2.text = fenKange3.ToString("f2") + "Δ";
                    mIsForbidClick = false;
                    mIsStartMove = false;

                    if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                    {
                        SetButtonImg(1);
                        curPointIdx = 0;
                    }
                    else
                    {
                        SetButtonImg(2);
                        curPointIdx = 1;
                    }

                    ResetImgPos();

                    curIdx++;
                    mIsFirst = false;
                    SetResetButtonImg(2);
                    SetStartVoice();
                    ShowHintMsg();
                }
            }
            else if (curIdx > 0)
            {
                if (curPointIdx == 0)
                {//集合检测的模糊点完了
                    fuCange2 = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                    mRstAngleFZTx1.text = fuCange2.ToString("f2") + "Δ";
                    SetButtonImg(2);
                    curPointIdx = 1;

                    // The converge phase tests blue's position, because blue moves left here while
                    // red moves right.
                    if (imageBlue.transform.localPosition.x <= UNIT_PIXEL * -60)
                    {
                        curPointIdx = 2;
                        mIsForbidClick = false;
                        mIsStartMove = false;

                        fuCangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                        mRstAngleFZTx.text = fuCangel.ToString("f2") + "Δ";
                        SetButtonImg(3);
                        VSingleton<AudioManager>.Instance.PlayAudio(clips[4]);
                    }
                    else
                    {
                        VSingleton<AudioManager>.Instance.PlayAudio(clips[3]);
                    }
                }
                else if (curPointIdx == 1)
                {//集合检测破裂点完了  接下来检测集合检测的恢复点
                    fuCangel = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                    mRstAngleFZTx.text = fuCangel.ToString("f2") + "Δ";

                    if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                    {
                        VSingleton<AudioManager>.Instance.PlayAudio(clips[4]);

                        curPointIdx = 2;

                        if (CurrentCheckArg.MBlendDetection.Mode == 0)
                        {
                            GameObjectTool.SetActiveSelf(markBtn.gameObject, false);
                            SetButtonImg(3);
                            if (imageBlue.transform.localPosition.x <= UNIT_PIXEL * -60)
                            {
                                mIsStartMove = false;
                                mIsStart = false;
                                mIsForbidClick = true;
                            }
                            else
                            {
                                mIsStartMove = true;
                                mIsStart = true;
                                mIsForbidClick = false;
                            }
                        }
                        else
                        {
                            GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
                            SetButtonImg(3);
                        }
                    }
                    else
                    {
                        // Without a restore point a converge break mark ends the test. curPointIdx
                        // is left at 1 here rather than 0.
                        ResetImgPos();
                        ShowResult();
                        mIsStartMove = false;
                        curIdx = 0;
                        mIsFirst = false;
                        curPointIdx = 1;
                    }

                    mIsForbidClick = false;
                }
                else
                {
                    // A converge restore mark finishes the test through ShowResult.
                    fuCange3 = (int)((imageRed.transform.localPosition.x - mRedPos.x) / UNIT_PIXEL * 1.75f);
                    mRstAngleFZTx2.text = fuCange3.ToString("f2") + "Δ";
                    mIsForbidClick = false;
                    mIsStartMove = false;
                    ResetImgPos();
                    curIdx = 0;
                    mIsFirst = false;
                    curPointIdx = 0;
                    ShowResult();
                }
            }
        }

        #region  当移动端左移
        /// <summary>
        /// Sets left movement for the next frames. moveState is read only in Mode 1, in OnUpdate.
        /// </summary>
        public override void ResponseLeft()
        {
            base.ResponseLeft();
            moveState = 1;

        }
        #endregion

        #region  当移动端右移
        /// <summary>
        /// Sets right movement for the next frames. Like the left one, it has an effect only in
        /// Mode 1.
        /// </summary>
        public override void ResponseRight()
        {
            base.ResponseRight();
            moveState = 2;
        }
        #endregion

        /// <summary>
        /// Only places the images at their start through ResetImgPos, which also pauses them.
        /// </summary>
        private void InitSetingPnl()
        {
            ResetImgPos();
        }

        private void ShowHintMsg()
        {
            ChangeTipText();
        }

        /// <summary>
        /// Shows a hint only while paused in phase 0 or 1, and hides it otherwise, so starting the
        /// test always hides it. The text follows Isfuzzy and Isrestore. In the separate phase,
        /// state 1 uses texts without the blur step, because that state starts at the break point.
        /// The converge texts do not depend on state.
        /// </summary>
        private void ChangeTipText()
        {
            if (curIdx == 0 && mIsPause)
            {
                mHintMsg1.gameObject.SetActive(true);
                if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                {
                    if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                    {
                        if (state!=1)
                        {
                            mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                         "请点击“开始按钮”开始散开检查，您会依次看到图像变模糊，图像变成两个，两个图像变成一个。\n" +
                                   "注意：当出现以上情况时，依次点击标记模糊点、标记破裂点、标记恢复点按钮。";
                        }
                        else
                        {
                            mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                          "请点击“开始按钮”开始散开检查，您会依次看到图像变成两个，两个图像变成一个。\n" +
                                    "注意：当出现以上情况时，依次点击标记破裂点、标记恢复点按钮。";
                        }
                       
                    }
                    else
                    {

                        if (state != 1)
                        {
                            mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                            "请点击“开始按钮”开始散开检查，您会依次看到图像变模糊，图像变成两个。\n" +
                                      "注意：当出现以上情况时，依次点击标记模糊点、标记破裂点。";
                        }
                        else
                        {
                            mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                           "请点击“开始按钮”开始散开检查，您会看到图像变成两个。\n" +
                                     "注意：当出现以上情况时，点击标记破裂点。";
                        }

                      
                    }
                }
                else
                {
                    if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                    {
                        mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                        "请点击“开始按钮”开始散开检查，您会依次看到图像变成两个，两个图像变成一个。\n" +
                                  "注意：当出现以上情况时，依次点击标记破裂点、标记恢复点按钮。";
                    }
                    else
                    {
                        mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                        "请点击“开始按钮”开始散开检查，您会看到图像变成两个。\n" +
                                  "注意：当出现以上情况时，点击标记破裂点。";
                    }
                }
            }
            else if (curIdx == 1 && mIsPause)
            {
                mHintMsg1.gameObject.SetActive(true);
                if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1)
                {
                    if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                    {
                        mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                        "请点击“开始按钮”开始集合检查，您会依次看到图像变模糊，图像变成两个，两个图像变成一个。\n" +
                                  "注意：当出现以上情况时，依次点击标记模糊点、标记破裂点、标记恢复点按钮。";
                    }
                    else
                    {
                        mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                        "请点击“开始按钮”开始集合检查，您会依次看到图像变模糊，图像变成两个。\n" +
                                  "注意：当出现以上情况时，依次点击标记模糊点、标记破裂点。";
                    }
                }
                else
                {
                    if (CurrentCheckArg.MBlendDetection.Isrestore == 1)
                    {
                        mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                        "请点击“开始按钮”开始集合检查，您会依次看到图像变成两个，两个图像变成一个。\n" +
                                  "注意：当出现以上情况时，依次点击标记破裂点、标记恢复点按钮。";
                    }
                    else
                    {
                        mHintMsg1.transform.Find("tx").GetComponent<TextMeshProUGUI>().text =
                        "请点击“开始按钮”开始集合检查，您会看到图像变成两个。\n" +
                                  "注意：当出现以上情况时，点击标记破裂点。";
                    }
                }
            }
            else
            {
                mHintMsg1.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 1 gives 512 × 512 images and any other value gives 255 × 255. The limits in OnUpdate
        /// depend on the same state.
        /// </summary>
        private void OnSizeDpChange(int value)
        {
            imageBlue.GetComponent<RectTransform>().sizeDelta = value == 1? new Vector2(512, 512): new Vector2(255, 255);
            imageRed.GetComponent<RectTransform>().sizeDelta = value == 1 ? new Vector2(512, 512) : new Vector2(255, 255);
        }

        private void Resize()
        {
            var canvasRtSize = GameObject.Find("Canvas").GetComponent<RectTransform>().sizeDelta;
            float horizontal = canvasRtSize.x / 1920f;
            float vertical = canvasRtSize.y / 1080f;
            float fit = Mathf.Min(horizontal, vertical);
        }

        /// <summary>
        /// Returns false while the button is still disabled from a click less than 0.4 s ago, which
        /// drops repeated clicks. Otherwise it disables the button and replaces any pending
        /// re-enable timer.
        /// </summary>
        private bool ClickDisabled(Button target)
        {
            if (!target.enabled)
                return false;
            target.enabled = false;
            if (mTimeoutInfo != null)
            {
                GlobalFunction.GTimer.DelTimeout(mTimeoutInfo);
            }
            mTimeoutInfo = null;
            mTimeoutInfo = GlobalFunction.GTimer.SetTimeout((timeoutinfo) => { ClickEnabled(target); }, 0.4f);
            return true;
        }

        private void ClickEnabled(Button target)
        {
            target.enabled = true;
        }

        /// <summary>
        /// Cancels the pending re-enable timer so it cannot fire on a disposed view.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (mTimeoutInfo != null)
            {
                GlobalFunction.GTimer.DelTimeout(mTimeoutInfo);
            }
            mTimeoutInfo = null;
        }
        /// <summary>
        /// Pictype counts from 0 while the file names count from 1, so Pictype 0 loads blue_1 and
        /// red_1 from the imgPath folder.
        /// </summary>
        private void GetSprite()
        {
            blueImgs = new Texture[12];
            redImgs = new Texture[12];
            for (int i = 1; i <= 12; i++)
            {
                blueImgs[i - 1] = Resources.Load<Texture>(string.Format("Texture/Check/BVFTrainSystem/Blend/{0}/blue_{1}", imgPath, i));
                redImgs[i - 1] = Resources.Load<Texture>(string.Format("Texture/Check/BVFTrainSystem/Blend/{0}/red_{1}", imgPath, i));
            }
            imageBlue.sprite = Resources.Load<Sprite>(string.Format("Texture/Check/BVFTrainSystem/Blend/{0}/blue_{1}", imgPath, CurrentCheckArg.MBlendDetection.Pictype + 1));
            imageRed.sprite = Resources.Load<Sprite>(string.Format("Texture/Check/BVFTrainSystem/Blend/{0}/red_{1}", imgPath, CurrentCheckArg.MBlendDetection.Pictype + 1));
        }
        /// <summary>
        /// Toggles the hint panel, but not while the base view is paused. Closing it runs
        /// ShowHintMsg again, so the phase hint shows again if the test is still paused.
        /// </summary>
        private void SetHintPage()
        {
            if (IsPause) return;
            hintImage.gameObject.SetActive(!hintImage.gameObject.activeSelf);
            if (!hintImage.gameObject.activeSelf)
            {
                ShowHintMsg();
            }
        }

        /// <summary>
        /// A mark passes three gates: the phase must have been started (mIsFirst), the pause rule
        /// must allow it, and the 0.4 s debounce must be clear. Example: after a resume
        /// clickTwo_Pause is false. Pausing and clicking once lets the mark through and sets the
        /// flag to true, so a second click while still paused is ignored.
        /// </summary>
        void OnMarkBtnClick(Button target)
        {
            if (!mIsFirst) return;

            if ((IsPause && clickTwo_Pause) || (mIsPause && clickTwo_Pause))
            {
                return;
            }

            clickTwo_Pause = IsPause || mIsPause;
            Logger.Log($"isPause===OnMarkBtnClick{IsPause}");
            if (!ClickDisabled(target)) return;

            DetectionFinish();

            RefreshTips();
        }

        /// <summary>
        /// Pauses the images and places them at their start. When Initialeyepos is 1,
        /// Horizontaleyepos is parsed (the one fixed text compared here counts as 10), divided by
        /// 1.75 and multiplied by 28 to give the total gap, which is split evenly. Example: "3.5"
        /// gives 2 × 28 = 56, so red starts at −28 and blue at +28. The live reading then starts at
        /// 0Δ.
        /// </summary>
        void ResetImgPos()
        {
            mIsPause = true;

            pauseBtn.GetComponent<Image>().sprite =  Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Blend/begin");

            if (CurrentCheckArg.MBlendDetection.Initialeyepos == 1)
            {
                // float.Parse throws on text that is not a number under the current culture, so
                // Horizontaleyepos must hold a plain number or the one text replaced here.
                var v = float.Parse(CurrentCheckArg.MBlendDetection.Horizontaleyepos.Equals("显斜") ? "10" : CurrentCheckArg.MBlendDetection.Horizontaleyepos) /1.75f;
                var x = v * 28;
                mRedPos = new Vector2(-(x / 2), 0);
                mBluePos = new Vector2(x / 2, 0);
            }
            else
            {
                mRedPos = Vector2.zero;
                mBluePos = Vector2.zero;
            }
            imageRed.transform.localPosition = mRedPos;
            imageBlue.transform.localPosition = mBluePos;

            mSynAngleTx.text = "0Δ";

            RefreshTips();
        }

        /// <summary>
        /// Ends the check through CheckOver, except while the base view is paused.
        /// </summary>
        void OnNextClick()
        {
            if (IsPause)
                return;
            CheckOver(false);
        }

        /// <summary>
        /// Start/pause toggle. Any press sets mIsFirst, which enables marks, and hides the phase
        /// hint. Resuming clears clickTwo_Pause, so one mark is allowed again after the next pause.
        /// </summary>
        void PauseBtnClick()
        {
            if (IsPause) return;
            mIsPause = !mIsPause;

            mHintMsg1.gameObject.SetActive(false);
    
            mIsFirst = true;

            if (mIsPause)
            {
                pauseBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Blend/begin");
            }
            else
            {
                pauseBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Blend/pause");
                clickTwo_Pause = false;
            }
            RefreshTips();
        }

        /// <summary>
        /// Treats "-", "--", null, empty or whitespace label text as having no value.
        /// </summary>
        bool isNoneData(TextMeshProUGUI tx)
        {
            return tx.text == "-" || tx.text == "--" || string.IsNullOrWhiteSpace(tx.text);
        }

        /// <summary>
        /// Fills the result table from the labels and numeric fields. The break cell always gets a
        /// number, while the blur and restore cells get "-" when their label has no value. Each
        /// cell text is also stored into the plain or 3D result string according to state. State 2
        /// then reruns the test in state 1, and any other state finishes through CheckOver.
        /// </summary>
        void ShowResult()
        {
            VSingleton<AudioManager>.Instance.StopAudio();

            mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_size").GetComponent<TextMeshProUGUI>().text =
                    CurrentCheckArg.MBlendDetection.Picsize.ToString();

            mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_pos").GetComponent<TextMeshProUGUI>().text =
                CurrentCheckArg.MBlendDetection.Initialeyepos == 1 ? "默认眼位" : "归零眼位";

            mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_model").GetComponent<TextMeshProUGUI>().text =
                CurrentCheckArg.MBlendDetection.Mode == 0 ? "自动" : "手动";

            mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_sensitivity").GetComponent<TextMeshProUGUI>().text =
                (CurrentCheckArg.MBlendDetection.Fusionrate / 10f).ToString();


            // If the label still shows the plain value, it is copied. Otherwise, for example with
            // the "<" prefix from hitting the limit, only the number is written.
            if (mRstAngleFKTx.text == fenKangel.ToString("f2") + "Δ")
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(1)").GetComponent<TextMeshProUGUI>().text = mRstAngleFKTx.text;
            }
            else
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(1)").GetComponent<TextMeshProUGUI>().text = fenKangel.ToString("f2") + "Δ";
            }

            // Only state 1 writes the 3D set. States 0 and 2 both write the plain set, which is
            // the set a state 2 run fills in its first pass.
            if (state != 1)
            {
                result_fenkai_2 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(1)").GetComponent<TextMeshProUGUI>().text;
            }
            else
            {
                result3_fenkai_2 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(1)").GetComponent<TextMeshProUGUI>().text;
            }


            if (isNoneData(mRstAngleFKTx1))
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK").GetComponent<TextMeshProUGUI>().text = "-";
            }
            else
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK").GetComponent<TextMeshProUGUI>().text = fenKange2.ToString("f2") + "Δ";
            }
            if (state != 1)
            {
                result_fenkai_1 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK").GetComponent<TextMeshProUGUI>().text;
            }
            else
            {
                result3_fenkai_1 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK").GetComponent<TextMeshProUGUI>().text;
            }


            if (isNoneData(mRstAngleFKTx2))
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(2)").GetComponent<TextMeshProUGUI>().text = "-";
            }
            else
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(2)").GetComponent<TextMeshProUGUI>().text = fenKange3.ToString("f2") + "Δ";
            }
            if (state != 1)
            {
                result_fenkai_3 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(2)").GetComponent<TextMeshProUGUI>().text;
            }
            else
            {
                result3_fenkai_3 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FK(2)").GetComponent<TextMeshProUGUI>().text;
            }
            // Same rule as for the separate break value: the label text is kept when it is exactly
            // the formatted fuCangel, and otherwise the formatted number is used.
            if (mRstAngleFZTx.text == fuCangel.ToString("f2") + "Δ")
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(1)").GetComponent<TextMeshProUGUI>().text = mRstAngleFZTx.text;
            }
            else
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(1)").GetComponent<TextMeshProUGUI>().text = fuCangel.ToString("f2") + "Δ";
            }

            if (state != 1)
            {
                result_fucou_2 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(1)").GetComponent<TextMeshProUGUI>().text;
            }
            else
            {
                result3_fucou_2 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(1)").GetComponent<TextMeshProUGUI>().text;
            }

            if (isNoneData(mRstAngleFZTx1))
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ").GetComponent<TextMeshProUGUI>().text = "-";
            }
            else
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ").GetComponent<TextMeshProUGUI>().text = fuCange2.ToString("f2") + "Δ";
            }
            if (state != 1)
            {
                result_fucou_1 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ").GetComponent<TextMeshProUGUI>().text;
            }
            else
            {
                result3_fucou_1 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ").GetComponent<TextMeshProUGUI>().text;
            }

            if (isNoneData(mRstAngleFZTx2))
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(2)").GetComponent<TextMeshProUGUI>().text = "-";
            }
            else
            {
                mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(2)").GetComponent<TextMeshProUGUI>().text = fuCange3.ToString("f2") + "Δ";
            }
            if (state != 1)
            {
                result_fucou_3 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(2)").GetComponent<TextMeshProUGUI>().text;
            }
            else
            {
                result3_fucou_3 = mResultPnl.transform.Find("DialogContent/ResultContent/ResultTable/tx_FZ(2)").GetComponent<TextMeshProUGUI>().text;
            }

            // After the first pass of a state 2 run, switches to state 1 settings (UNIT_PIXEL
            // 48.75, 512 images), opens the help panel and schedules CloseInstructionPanel in 5 s.
            // It then resets to the separate phase, returning before CheckOver, so the plain
            // result strings survive for StructureCheckUpData.
            if (state == 2)
            {
                UNIT_PIXEL = 48.75f;
                state = 1;
                SetState(1);
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg,()=> { }, false, false,2));
                m5SClose= GlobalFunction.GTimer.SetTimeout(CloseInstructionPanel, 5);

                OnSizeDpChange(state);
                OnResetButton();
                return;
            }
            else 
            {
                CheckOver(false);
            }

        }
        /// <summary>
        /// 1, 2 and 3 select the mark-button sprite for points 0, 1 and 2.
        /// </summary>
        void SetButtonImg(int i)
        {
            markBtn.GetComponent<Image>().sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BVFTrainSystem/Blend/anniu_{i}", "png"));
        }
        /// <summary>
        /// 1 is shown during the separate phase and 2 once the converge phase begins.
        /// </summary>
        void SetResetButtonImg(int i)
        {
            mResetSigleBtn.GetComponent<Image>().sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BVFTrainSystem/Blend/resetbtn_{i}", "png"));
        }

        /// <summary>
        /// Runs 5 s after the state 2 switch: it closes the help panel, clears the base pause and
        /// plays the start voice for the state 1 pass.
        /// </summary>
        private void CloseInstructionPanel(TimeoutInfo obj)
        {
            {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_CLOSE", null);
                SetIsPause(false);
                SetStartVoice();
            }
        }

        /// <summary>
        /// Handle of that 5-second timer, cancelled in OnHide so it cannot fire after the view is
        /// hidden.
        /// </summary>
        TimeoutInfo m5SClose;
        /// <summary>
        /// Cancels both pending timers, the mark-button re-enable and the help-panel close.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();

            if (mTimeoutInfo != null)
            {
                GlobalFunction.GTimer.DelTimeout(mTimeoutInfo);
            }
            mTimeoutInfo = null;

            if (m5SClose != null)
            {
                GlobalFunction.GTimer.DelTimeout(m5SClose);
                m5SClose = null;
            }
        }

        /// <summary>
        /// Full restart at the separate phase, unless the base view is paused. The first point
        /// follows the same Isfuzzy and state rule as OnShow. All six labels are cleared to "",
        /// which isNoneData and ShowResult treat as no value, and marks stay blocked until the
        /// pause button is pressed.
        /// </summary>
        public override void OnResetButton()
        {
            if (IsPause) return;

            base.OnResetButton();

            ResetImgPos();
            if (CurrentCheckArg.MBlendDetection.Isfuzzy == 1 && state != 1)
            {
                SetButtonImg(1);
                curPointIdx = 0;
            }
            else
            {
                SetButtonImg(2);
                curPointIdx = 1;
            }
            Logger.Log($"curPointIdxOnResetButton==={curPointIdx}");
            SetResetButtonImg(1);
            mIsForbidClick = false;
            GameObjectTool.SetActiveSelf(markBtn.gameObject, true);
            curIdx = 0;
            mIsStart = false;
            mIsPause = true;
            clickTwo_Pause = true;
            mTime = 0.0f;
            fenKangel = 0;
            fuCangel = 0;
            mRstAngleFKTx.text = "";
            mRstAngleFKTx1.text = "";
            mRstAngleFKTx2.text = "";

            mRstAngleFZTx.text = "";
            mRstAngleFZTx1.text = "";
            mRstAngleFZTx2.text = "";

            ShowHintMsg();
        }

        /// <summary>
        /// The movement tip is shown only in Mode 1 and only while unpaused. During points 0 and 1
        /// it names the key that moves the images apart in the current phase (left for separate,
        /// right for converge), and during the restore point it names the opposite key.
        /// </summary>
        void RefreshTips()
        {
            Logger.Log("RefreshTips================================================>"+mIsPause);
            mTips.gameObject.SetActive(!mIsPause);

            if (CurrentCheckArg.MBlendDetection.Mode == 1)
            {
                if (curIdx == 0)
                {
                    if (curPointIdx < 2)
                    {
                        mTips.SetText("请持续按下左方向键使图像移动");
                    }
                    else
                    {
                        mTips.SetText("按下右方向键移动图片");
                    }
                }
                else
                {
                    if (curPointIdx < 2)
                    {
                        mTips.SetText("请持续按下右方向键使图像移动");
                    }
                    else
                    {
                        mTips.SetText("按下左方向键移动图片");
                    }
                }
            }
            else
            {
                mTips.gameObject.SetActive(false);
            }
        }
    }
}
