/*
 * Runs a red/blue stereopsis test. A four-way figure, either an E in four orientations or four
 * shapes, is drawn as a red layer and a blue layer, and the red layer is shifted sideways by an
 * offset that shrinks level by level while the user picks which figure is shown. InitData reads
 * the check arguments to choose state 0, 1 or 2, 2D or 3D drawing, and E or shape mode; Init then
 * loads the matching textures, binds the UI nodes and shows the first prompt. Every answer path
 * passes the pause check, a per-button debounce and canChoose. Two correct answers at a level move
 * to the next level, and the first wrong answer or passing the last level ends the run in
 * DetectionFinish. That method records stereoscopic or stereoscopic3, and StructureCheckUpData
 * copies both into the outgoing request.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Root, IsPause, SetIsPause, CurrentCheckArg, CurCheckUpReq, CheckOver, SetDistanceCheck and
    /// the Response*, OnShow and OnResetButton hooks used below are not declared here and come from
    /// CheckTypeUIBaseView.
    /// </summary>
    public class BVFTrainSystem_StereopsisDetection : CheckTypeUIBaseView
    {
        /// <summary>
        /// Only passes the panel prefab path to the base view. All fields are filled later by Init
        /// and InitData, because the state, mode and drawing choice depend on CurrentCheckArg.
        /// </summary>
        public BVFTrainSystem_StereopsisDetection()
        {
            SetPanelPrefabPath("UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection");
        }
        /// <summary>
        /// 2D layers under showQuestion/normal. Their materials are cached in redMaterial and
        /// blueMaterial, and GetPixelsToShow writes the figure textures into those materials.
        /// </summary>
        Image ImageRed;
        Image ImageBlue;
        /// <summary>
        /// Each *Origin texture goes into the _ArrowTex slot of both layers in every drawing path.
        /// The plain *Red and *Blue sets feed the _SubTex slot only in 2D drawing, and GetSprite or
        /// RestartData picks their folder by state and mode.
        /// </summary>
        Texture upOrigin;
        Texture upRed;
        Texture upBlue;
        Texture leftOrigin;
        Texture leftRed;
        Texture leftBlue;
        Texture downOrigin;
        Texture downRed;
        Texture downBlue;
        Texture rightOrigin;
        Texture rightRed;
        Texture rightBlue;

        /// <summary>
        /// The *1 sets feed _SubTex in the 3D paths, ThreeGetPixelsToShow and
        /// ThreeGetPixelsToShow_3m. GetSprite1 fills them at Init and on reset, and RestartData
        /// refills them from the 3m folders.
        /// </summary>
        Texture upRed1;
        Texture upBlue1;
        Texture leftRed1;
        Texture leftBlue1;
        Texture downRed1;
        Texture downBlue1;
        Texture rightRed1;
        Texture rightBlue1;

        /// <summary>
        /// Re-read from ImageRed and ImageBlue whenever those images receive new sprites (Init,
        /// RestartData, OnResetButton), so GetPixelsToShow always writes into the materials the
        /// visible images use.
        /// </summary>
        Material redMaterial;
        Material blueMaterial;
        /// <summary>
        /// Reused for every prompt. Only x changes, set to -offset × 0.0013333333 before it goes to
        /// the red _SubTex; y stays 0.
        /// </summary>
        Vector2 subTexOffset;
        int arrowRedOffsetX;
        private int baseArrowRedOffsetX = -5;

        private Button upBtn;
        private Button downBtn;
        private Button leftBtn;
        private Button rightBtn;
        private Button closeBtn;
        private Button hintClose;
        private Button openHint;
        private Button backBtn;
        private Button finishBtn;
        private Transform hintImage;
        private Transform tipDialog;
        private Button finishButton;
        /// <summary>
        /// 箭头方向
        /// </summary>
        private int direction;
        /// <summary>
        /// The current horizontal shift of the red layer. It always mirrors offsetArray[index] and
        /// is re-read whenever index or offsetArray changes.
        /// </summary>
        private float offset;
        /// <summary>
        /// 答对个数
        /// </summary>
        private int rightNum;
        private int allRightNum;
        /// <summary>
        /// Six offsets from largest to smallest. InitData and OnResetButton use { 15, 7.5, 4, 3, 2,
        /// 1 } for states 0 and 2. State 1 and the second run of state 2 use { 42, 21, 10, 5, 3, 2
        /// }.
        /// </summary>
        private float[] offsetArray;
        /// <summary>
        /// Parallel to offsetArray. When a run ends after at least one correct answer, angel[index]
        /// for the level reached is the recorded result.
        /// </summary>
        private int[] angel;
        /// <summary>
        /// Level pointer into offsetArray and angel, from 0 to 5. SeparateImage never moves it past
        /// 5; at index 5 it ends the run instead.
        /// </summary>
        private int index;
        /// <summary>
        /// Set at the end of Init. OnShow and OnResetButton test it so they do not draw a prompt
        /// before the materials and images exist.
        /// </summary>
        private bool isInit;
        /// <summary>
        /// Stops DetectionFinish from recording twice. It is cleared by OnShow and OnResetButton,
        /// and cleared again in the state-2 handover so the second run can finish.
        /// </summary>
        private bool isComplete;
        /// <summary>
        /// Result of state 0, or of the first run of state 2. A value of 1000 means no answer was
        /// right before the run ended. The field starts at 0 when no run writes it, and
        /// StructureCheckUpData sends that 0.
        /// </summary>
        private int stereoscopic;
        /// <summary>
        /// Result of state 1, or of the second run of state 2, with the same 1000 rule as
        /// stereoscopic.
        /// </summary>
        private int stereoscopic3;
        /// <summary>
        /// The last random figure index. SetStereopsisImageRotation rejects a repeat of it. -1 lets
        /// any of the four figures come first.
        /// </summary>
        private int lastNum = -1;
        /// <summary>
        /// Stays true until the first correct answer in a run. DetectionFinish uses it to store
        /// 1000 instead of an angel value.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Set to false when a correct answer is accepted. Each drawing method sets it back to true
        /// once the next figure is in place, so extra clicks in between are ignored.
        /// </summary>
        private bool canChoose = true;

        /// <summary>
        /// True when UserPermission.IsShow is 1. It selects the 3D image groups and Single/Double
        /// materials instead of the normal red/blue pair.
        /// </summary>
        private bool is3D;
        /// <summary>
        /// Loaded in every 3D branch. Which image gets which material is flipped by
        /// UserManager.Polarizedtype.
        /// </summary>
        private Material SingleMaterial;
        private Material DoubleMaterial;
        private GameObject normal;
        private GameObject threeGo;
        private GameObject threeGo_3m;
        private Image threeRedimg;
        private Image threeBlueImg;
        private Image threeRed;
        private Image threeBlue;
        private Image threeRedimg_3m;
        private Image threeBlueImg_3m;
        private Image threeRed_3m;
        private Image threeBlue_3m;

        private Button mOneBt;
        private Button mTwoBt;
        private Button mThreeBt;
        private Button mFourBt;
        private GameObject mE;
        private GameObject mGraphy;
        /// <summary>
        /// Random figure index from 0 to 3 for the current prompt. Shape mode checks it against the
        /// pressed button's index 0 to 3.
        /// </summary>
        private int mCurRdsIndex;
        /// <summary>
        /// 0 when only bit 1 of Steredistance is set, 2 when bits 1 and 2 are both set, 1
        /// otherwise. State 2 runs twice: first with the near settings, then with the 3m settings.
        /// </summary>
        private int state;
        /// <summary>
        /// True while state 2 is still in its first run. DetectionFinish clears it at the handover,
        /// so the next ending is final.
        /// </summary>
        private bool mIsAgain3m;
        /// <summary>
        /// True when Picsizetype is 0. It selects the E textures and arrow buttons; otherwise the
        /// shape textures and the four Graphy buttons are used.
        /// </summary>
        private bool mIsE;
        /// <summary>
        /// When true, 3D drawing goes to the 3d_3m images. It is set for state 1 and for the second
        /// run of state 2.
        /// </summary>
        private bool mIs3d_3m;
        private GameObject m3d_Graphy;
        /// <summary>
        /// 画布缩放倍数
        /// </summary>
        private float scaleX;
        /// <summary>
        /// Handle of the timeout that closes the instruction panel after the state-2 handover.
        /// OnHide and OnDestroy delete it if it is still pending.
        /// </summary>
        private TimeoutInfo m5SClose;
        public override void Init()
        {
            // InitData must run first, because state, is3D and mIsE decide which texture set
            // GetSprite or GetSprite1 loads and which UI branch runs below.
            base.Init();

            InitData();

            if (is3D)
            {
                GetSprite1();
            }
            else
            {
                GetSprite();
            }

            // The four question groups sit under showQuestion. Only one is activated below,
            // depending on is3D, state and mIsE.
            normal = Root.FindChildObj("showQuestion/normal");
            threeGo = Root.FindChildObj("showQuestion/3d");
            threeGo_3m = Root.FindChildObj("showQuestion/3d_3m");
            m3d_Graphy = Root.FindChildObj("showQuestion/3d_Graphy");

            ImageRed = Root.FindChildObj("showQuestion/normal/ImageRed").GetComponent<Image>();
            ImageBlue = Root.FindChildObj("showQuestion/normal/ImageBlue").GetComponent<Image>();

            // State 1 starts at 3m, so the 2D layers take the 3m background sprites for the
            // current mode. The other states keep the sprites already on the prefab images.
            if (state == 1)
            {
                if (mIsE)
                {
                    ImageRed.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/BG_Red", "png"));
                    ImageBlue.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/BG_Blue", "png"));
                }
                else
                {
                    ImageRed.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/BG_Red", "png"));
                    ImageBlue.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/BG_Blue", "png"));
                }
                
                // SetNativeSizeSelf runs after the sprite swap so each image takes the size of its
                // new sprite.
                ImageRed.SetNativeSizeSelf();
                ImageBlue.SetNativeSizeSelf();
            }

            // Cached after any sprite swap above, so GetPixelsToShow writes to the materials of
            // the images as they are now set up.
            redMaterial = ImageRed.material;
            blueMaterial = ImageBlue.material;
            hintImage = Root.FindChildRectTran("hintImage");

            mE = Root.FindChildObj("choose/E");
            upBtn = Root.FindChildObj("choose/E/up").GetComponent<Button>();
            downBtn = Root.FindChildObj("choose/E/down").GetComponent<Button>();
            leftBtn = Root.FindChildObj("choose/E/left").GetComponent<Button>();
            rightBtn = Root.FindChildObj("choose/E/right").GetComponent<Button>();
            openHint = Root.FindChildObj("choose/hintBtn").GetComponent<Button>();
            finishBtn = Root.FindChildObj("choose/finish").GetComponent<Button>();
            // closeBtn and hintClose are found under hintImage. Together with openHint, all three
            // are wired to SetHintPage in InitEvent.
            closeBtn = hintImage.Find("ScaleLayer/closeBtn").GetComponent<Button>();
            backBtn = Root.FindChildObj("choose/backBtn").GetComponent<Button>();
            hintClose = hintImage.GetComponent<Button>();

            mGraphy = Root.FindChildObj("choose/Graphy");
            // Hidden here and shown again below when the mode is shape mode.
            mGraphy.SetActiveSelf(false);
            mOneBt = Root.GetChildUIScript<Button>("choose/Graphy/one");
            mTwoBt = Root.GetChildUIScript<Button>("choose/Graphy/two");
            mThreeBt = Root.GetChildUIScript<Button>("choose/Graphy/three");
            mFourBt = Root.GetChildUIScript<Button>("choose/Graphy/four");
            tipDialog = Root.FindChildRectTran("TipDialog");
            // The only button inside TipDialog. InitEvent wires it to OnComplete.
            finishButton = tipDialog.Find("ResultContent/FinishButton").GetComponent<Button>();
            // 3D drawing hides the normal pair and sets the root image to a fixed grey. It then
            // picks one of three 3D groups: 3d_3m for state 1, 3d for E mode in states 0 and 2,
            // and 3d_Graphy for shape mode in states 0 and 2.
            if (is3D)
            {
                normal.SetActiveSelf(false);
                Root.GetComponent<Image>().color = new Color(0.7882353f, 0.7882353f, 0.7882353f);

                if (state == 1)
                {
                    threeGo.SetActiveSelf(false);
                    threeGo_3m.SetActiveSelf(true);
                    threeRedimg_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageERed");
                    threeBlueImg_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageEBlue");
                    threeRed_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageRed");
                    threeBlue_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageBlue");
                    SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel2", "mat"));
                    DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel2", "mat"));
                    // When Polarizedtype is 0, ImageERed and the blue overlay get SingleMaterial
                    // and the other two get DoubleMaterial. Any other value swaps every
                    // assignment. The same pattern repeats in each 3D branch and in RestartData.
                    threeRedimg_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                    threeBlueImg_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    threeRed_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    threeBlue_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }
                else if (mIsE)
                {
                    // In states 0 and 2, E mode uses the 3d group and fills threeRed and
                    // threeBlue, the images ThreeGetPixelsToShow draws into.
                    threeGo.SetActiveSelf(true);
                    threeGo_3m.SetActiveSelf(false);
                    m3d_Graphy.SetActiveSelf(false);
                    threeRedimg = Root.GetChildUIScript<Image>("showQuestion/3d/ImageERed");
                    threeBlueImg = Root.GetChildUIScript<Image>("showQuestion/3d/ImageEBlue");
                    threeRed = Root.GetChildUIScript<Image>("showQuestion/3d/ImageRed");
                    threeBlue = Root.GetChildUIScript<Image>("showQuestion/3d/ImageBlue");
                    SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel2", "mat"));
                    DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel2", "mat"));
                    threeRedimg.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                    threeBlueImg.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    threeRed.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    threeBlue.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }
                else
                {
                    // Shape mode in states 0 and 2 points the same threeRed and threeBlue fields
                    // at the 3d_Graphy images, so ThreeGetPixelsToShow needs no separate shape
                    // branch.
                    threeGo.SetActiveSelf(false);
                    threeGo_3m.SetActiveSelf(false);
                    m3d_Graphy.SetActiveSelf(true);
                    threeRedimg = Root.GetChildUIScript<Image>("showQuestion/3d_Graphy/ImageERed");
                    threeBlueImg = Root.GetChildUIScript<Image>("showQuestion/3d_Graphy/ImageEBlue");
                    threeRed = Root.GetChildUIScript<Image>("showQuestion/3d_Graphy/ImageRed");
                    threeBlue = Root.GetChildUIScript<Image>("showQuestion/3d_Graphy/ImageBlue");
                    SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel2", "mat"));
                    DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel2", "mat"));
                    threeRedimg.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                    threeBlueImg.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    threeRed.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    threeBlue.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }
            }
            else
            {
                // The 2D branch hides both answer panels here, but the mIsE block below runs for
                // every mode and shows one of them again.
                normal.SetActiveSelf(true);
                threeGo.SetActiveSelf(false);
                threeGo_3m.SetActiveSelf(false);
                mE.SetActiveSelf(false);
                mGraphy.SetActiveSelf(false);
            }

            // Applies to 2D and 3D alike: E mode shows the four arrow buttons and shape mode shows
            // the four Graphy buttons.
            if (mIsE)
            {
                mE.SetActiveSelf(true);
                mGraphy.SetActiveSelf(false);
            }
            else
            {
                mE.SetActiveSelf(false);
                mGraphy.SetActiveSelf(true);
            }

            // Draws the first prompt. It must come after the materials and image fields above are
            // set, because the drawing methods write into them.
            SetStereopsisImageRotation();
            // From here on OnShow and OnResetButton may reset counters and draw new prompts.
            isInit = true;
            Resize();
            GetCanvasSacle();
        }
        public override void InitEvent()
        {
            // Each arrow button passes itself into its handler, so ClickDisabled debounces that
            // specific button.
            base.InitEvent();
            upBtn.onClick.AddListener(() => OnUpBtn(upBtn));
            downBtn.onClick.AddListener(() => OnDownBtn(downBtn));
            leftBtn.onClick.AddListener(() => OnLeftBtn(leftBtn));
            rightBtn.onClick.AddListener(() => OnRightBtn(rightBtn));
            // The shape buttons carry fixed indices 0 to 3, which OnRdsClick compares with
            // mCurRdsIndex.
            mOneBt.onClick.AddListener(() => OnRdsClick(0, mOneBt));
            mTwoBt.onClick.AddListener(() => OnRdsClick(1, mTwoBt));
            mThreeBt.onClick.AddListener(() => OnRdsClick(2, mThreeBt));
            mFourBt.onClick.AddListener(() => OnRdsClick(3, mFourBt));
            // finishButton only closes the dialog and the panel through OnComplete. Results are
            // recorded in DetectionFinish.
            finishButton.onClick.AddListener(OnComplete);
            openHint.onClick.AddListener(SetHintPage);
            closeBtn.onClick.AddListener(SetHintPage);
            hintClose.onClick.AddListener(SetHintPage);
            backBtn.onClick.AddListener(OnBackButton);
        }

        /// <summary>
        /// 获取画布的缩放倍数
        /// </summary>
        private void GetCanvasSacle()
        {
            // Needs an object named "Canvas" in the scene. GameObject.Find returns null otherwise,
            // and GetComponent would then throw.
            RectTransform canvasTransform = GameObject.Find("Canvas").GetComponent<RectTransform>();
            scaleX = canvasTransform.localScale.x;
        }
        /// <summary>
        /// Called only from the state-2 handover in DetectionFinish. It resets every counter and
        /// switches to the 3m offsets and textures for the second run.
        /// </summary>
        private void RestartData()
        {
            // Same counters as ReSetData, plus the offset vector and the 3m offsetArray. Example:
            // index 0 gives offset 42, and red _SubTex.x = -42 × 0.0013333333 ≈ -0.056.
            rightNum = 0;
            allRightNum = 0;
            lastNum = -1;
            subTexOffset = new Vector2(0, 0);
            arrowRedOffsetX = baseArrowRedOffsetX;
            canChoose = true;
            isFirst = true;
            index = 0;
            offsetArray = new float[] { 42,21, 10, 5, 3, 2 };
            offset = offsetArray[index];

            // 3D E mode loads the 3m E textures and shape mode loads the 3m/Graphy/3d textures,
            // both into the *1 fields the 3D drawing paths read.
            if (is3D)
            {
                if (mIsE)
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2");
                    upRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_red1");
                    downRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_red1");
                    leftRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_red1");
                    rightRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_red1");
                    upBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_blue1");
                    downBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_blue1");
                    leftBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_blue1");
                    rightBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_blue1");
                }
                else
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/fangkuai");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/sanjiaoxing");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/shizijia");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/yuan");
                    upRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/fangkuai_red");
                    downRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/sanjiaoxing_red");
                    leftRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/shizijia_red");
                    rightRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/yuan_red");
                    upBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/fangkuai_blue");
                    downBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/sanjiaoxing_blue");
                    leftBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/shizijia_blue");
                    rightBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/yuan_blue");
                }

                // Switches the 3D view to the 3d_3m group and binds its four images again.
                // Together with mIs3d_3m, already set true by DetectionFinish, this sends later
                // prompts through ThreeGetPixelsToShow_3m.
                threeGo.SetActiveSelf(false);
                threeGo_3m.SetActiveSelf(true);
                threeRedimg_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageERed");
                threeBlueImg_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageEBlue");
                threeRed_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageRed");
                threeBlue_3m = Root.GetChildUIScript<Image>("showQuestion/3d_3m/ImageBlue");
                SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel2", "mat"));
                DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel2", "mat"));
                threeRedimg_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                threeBlueImg_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                threeRed_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                threeBlue_3m.material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
            }
            else
            {
                // In 2D, the 3m background sprites are applied first. The materials are re-read
                // from the images after that, so GetPixelsToShow writes to the images as they are
                // now set up.
                if (mIsE)
                {
                    ImageRed.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/BG_Red", "png"));
                    ImageBlue.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/BG_Blue", "png"));
                }
                else
                {
                    ImageRed.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/BG_Red", "png"));
                    ImageBlue.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/BG_Blue", "png"));
                }

                ImageRed.SetNativeSizeSelf();
                ImageBlue.SetNativeSizeSelf();
                redMaterial = ImageRed.material;
                blueMaterial = ImageBlue.material;
                
                // Fills the plain *Red and *Blue fields that GetPixelsToShow reads, from the 3m E
                // or 3m Graphy folder.
                if (mIsE)
                {
                    upOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3");
                    downOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4");
                    leftOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1");
                    rightOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2");
                    upRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_red");
                    downRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_red");
                    leftRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_red");
                    rightRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_red");
                    upBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_blue");
                    downBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_blue");
                    leftBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_blue");
                    rightBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_blue");
                }
                else
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/fangkuai");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/sanjiaoxing");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/shizijia");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/yuan");
                    upRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/fangkuai_red");
                    downRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/sanjiaoxing_red");
                    leftRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/shizijia_red");
                    rightRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/yuan_red");
                    upBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/fangkuai_blue");
                    downBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/sanjiaoxing_blue");
                    leftBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/shizijia_blue");
                    rightBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/yuan_blue");
                }

            }

            // Draws the first prompt of the second run right away. DetectionFinish has already
            // cleared isComplete, so answers can end this run too.
            SetStereopsisImageRotation();
        }

        private void InitData()
        {
            // Resets the per-run state. This runs once, from Init.
            subTexOffset = new Vector2(0, 0);
            arrowRedOffsetX = baseArrowRedOffsetX;
            canChoose = true;
            isFirst = true;
            // Default near-distance offsets. The state-1 branch below replaces them with the 3m
            // offsets.
            offsetArray = new float[] { 15, 7.5f, 4, 3, 2,1 };
            // Recorded values per level. For example, finishing at index 2 stores 200.
            angel = new int[] { 800, 400, 200, 100, 60, 40 };
            index = 0;
            offset = offsetArray[index];

            // uint.Parse throws on a null, empty or non-numeric Steredistance, so Init cannot
            // finish without a valid numeric string.
            var steredistance = uint.Parse(CurrentCheckArg.MStereopsis.Steredistance);
            // Bits 1 and 2, as BitUtil reports them, decide the state. Both set gives state 2
            // (near run, then 3m run). Only bit 1 gives state 0 (near run only). Anything else,
            // including neither bit, gives state 1 (3m run only).
            if (BitUtil.GetBit(steredistance, 1) && BitUtil.GetBit(steredistance, 2))
            {
                state = 2;
                SetDistanceCheck(true);
                mIsAgain3m = true;
                mIs3d_3m = false;
            }
            else if(BitUtil.GetBit(steredistance, 1))
            {
                state = 0;
                SetDistanceCheck(true);
            }
            else
            {
                // Only state 1 swaps in the 3m offsets here and passes false to SetDistanceCheck.
                // States 0 and 2 pass true.
                state = 1;
                mIs3d_3m = true;
                offsetArray = new float[] { 42, 21,  10,  5,  3, 2};
                Logger.Log($"offsetArray:{offsetArray[0]}");
                SetDistanceCheck(false);
            }

            // Read after the state is known. Init uses is3D to choose GetSprite or GetSprite1 and
            // the image groups.
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;

            mIsE = CurrentCheckArg.MStereopsis.Picsizetype == 0;
        }

        public override void StructureCheckUpData(bool isForceStop = false)
        {
            // The base builds CurCheckUpReq first, and this override then attaches the stereopsis
            // block.
            base.StructureCheckUpData(isForceStop);
            // Picsize comes straight from the check arguments. The two results are whatever
            // DetectionFinish last stored, and 0 for any result no run has written.
            var stereopsisDetection = new IxriTro.WinCheckup.StereopsisDetection();
            stereopsisDetection.Picsize = CurrentCheckArg.MStereopsis.Picsize;
            stereopsisDetection.Stereoscopic = stereoscopic;
            stereopsisDetection.Stereoscopic3 = stereoscopic3;
            CurCheckUpReq.MStereopsis = stereopsisDetection;
        }
        /// <summary>
        /// Shape-mode answer. answerIndex is the button's position from 0 to 3 and is compared with
        /// mCurRdsIndex. The same pause, debounce and canChoose gates apply as for the arrow
        /// buttons.
        /// </summary>
        private void OnRdsClick(int answerIndex, Button target)
        {
            if (IsPause) return;
            // ClickDisabled returns false while this button is still in its debounce window, so a
            // fast second click is dropped before any audio plays.
            if (!ClickDisabled(target))
                return;
            if (!canChoose)
                return;
            SourceManager.Instance.PlayButtonAudio();
            // Button order matches the random figure: index 0 is shown with the up textures, 1
            // with left, 2 with down and 3 with right.
            if (mCurRdsIndex == answerIndex)
            {
                // canChoose is cleared before scoring, and the next figure is drawn right away. A
                // wrong choice ends the run through ErrorAddUp.
                canChoose = false;
                RightAddUp();
                SetStereopsisImageRotation();
                return;
            }
            ErrorAddUp();
        }
        private void Resize()
        {
            Vector2 canvasSize = GameObject.Find("Canvas").GetComponent<RectTransform>().sizeDelta;
            float t1 = canvasSize.x / 1920f;
            float t2 = canvasSize.y / 1080f;
            float blanceScale = Mathf.Min(t1, t2);
        }
        private bool ClickDisabled(Button target)
        {
            // A disabled Button component marks this button as still inside its debounce window,
            // so the click is refused.
            if (!target.enabled)
            {
                return false;
            }
            // Disables the component and schedules ClickEnabled after a GTimer timeout of 0.4. The
            // return value of true tells the caller the click may proceed.
            target.enabled = false;
            // The closure captures the button. ClickEnabled checks for null in case the button is
            // gone by the time the timeout fires.
            GlobalFunction.GTimer.SetTimeout((timeoutinfo) =>
            {
                this.ClickEnabled(target);
            }, 0.4f);
            return true;
        }
        public override void Dispose()
        {
            base.Dispose();
            GlobalFunction.GTimer.DelTimeout(GlobalFunction.GTimer.SetTimeout((timeoutinfo) =>
            {
                this.ClickEnabled(this.upBtn);
            }, 0.4f));
        }
        private void ClickEnabled(Button target)
        {
            // Unity's overloaded != also treats a destroyed Button as null, so a button destroyed
            // before the timeout is skipped.
            if (target != null)
            {
                target.enabled = true;
            }
        }
        /// <summary>
        /// Loads the 2D texture sets into the plain *Red and *Blue fields. State 1 reads the 3m
        /// folders; states 0 and 2 read the base Stereopsis folder. E mode loads E1 to E4, and
        /// shape mode loads the four shape files.
        /// </summary>
        private void GetSprite()
        {
            // Within each mode, E3 maps to up, E4 to down, E1 to left and E2 to right.
            // SetStereopsisImageRotation and the handlers follow this mapping.
            if (mIsE)
            {
                if (state == 1)
                {
                    upOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3");
                    downOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4");
                    leftOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1");
                    rightOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2");
                    upRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_red");
                    downRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_red");
                    leftRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_red");
                    rightRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_red");
                    upBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_blue");
                    downBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_blue");
                    leftBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_blue");
                    rightBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_blue");
                }
                else
                {
                    upOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3");
                    downOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4");
                    leftOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1");
                    rightOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2");
                    upRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3_red");
                    downRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4_red");
                    leftRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1_red");
                    rightRed = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2_red");
                    upBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3_blue");
                    downBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4_blue");
                    leftBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1_blue");
                    rightBlue = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2_blue");
                }
            }
            else
            {
                // Shape mode: the up, down, left and right slots get the fangkuai, sanjiaoxing,
                // shizijia and yuan files. This is why shape button 0 matches the up slot, and so
                // on.
                if (state == 1)
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/fangkuai");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/sanjiaoxing");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/shizijia");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/yuan");
                    upRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/fangkuai_red");
                    downRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/sanjiaoxing_red");
                    leftRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/shizijia_red");
                    rightRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/yuan_red");
                    upBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/fangkuai_blue");
                    downBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/sanjiaoxing_blue");
                    leftBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/shizijia_blue");
                    rightBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/yuan_blue");
                }
                else
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/fangkuai");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/sanjiaoxing");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/shizijia");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/yuan");
                    upRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/fangkuai_red");
                    downRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/sanjiaoxing_red");
                    leftRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/shizijia_red");
                    rightRed = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/yuan_red");
                    upBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/fangkuai_blue");
                    downBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/sanjiaoxing_blue");
                    leftBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/shizijia_blue");
                    rightBlue = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/yuan_blue");
                }
            }
        }

        /// <summary>
        /// 3D counterpart of GetSprite. It fills the *Origin fields and the *1 overlay fields that
        /// ThreeGetPixelsToShow and ThreeGetPixelsToShow_3m read.
        /// </summary>
        private void GetSprite1()
        {

            // State 1 reads the 3m folders (the 3m/Graphy/3d subfolder for shapes). The other
            // states read the base folder, with _red1/_blue1 E files or _red_1/_blue_1 shape
            // files.
            if (state == 1)
            {
                if (mIsE)
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2");

                    upRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_red1");
                    downRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_red1");
                    leftRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_red1");
                    rightRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_red1");
                    upBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E3_blue1");
                    downBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E4_blue1");
                    leftBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E1_blue1");
                    rightBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/ESign/E2_blue1");
                }
                else
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/fangkuai");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/sanjiaoxing");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/shizijia");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/yuan");

                    upRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/fangkuai_red");
                    downRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/sanjiaoxing_red");
                    leftRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/shizijia_red");
                    rightRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/yuan_red");
                    upBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/fangkuai_blue");
                    downBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/sanjiaoxing_blue");
                    leftBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/shizijia_blue");
                    rightBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/3m/Graphy/3d/yuan_blue");
                }
                
            }
            else
            {
                // OnResetButton also calls this for state 2, so the near-distance 3D textures come
                // back after a 3m run.
                if (mIsE)
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2");

                    upRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3_red1");
                    downRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4_red1");
                    leftRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1_red1");
                    rightRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2_red1");
                    upBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3_blue1");
                    downBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4_blue1");
                    leftBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1_blue1");
                    rightBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2_blue1");
                }
                else
                {
                    upOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/fangkuai");
                    downOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/sanjiaoxing");
                    leftOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/shizijia");
                    rightOrigin = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/yuan");

                    upRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/fangkuai_red_1");
                    downRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/sanjiaoxing_red_1");
                    leftRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/shizijia_red_1");
                    rightRed1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/yuan_red_1");
                    upBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/fangkuai_blue_1");
                    downBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/sanjiaoxing_blue_1");
                    leftBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/shizijia_blue_1");
                    rightBlue1 = ResTool.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/yuan_blue_1");
                }
            }           
        }
        private void SetHintPage()
        {

            SourceManager.Instance.PlayButtonAudio();
        }
        /// <summary>
        /// Up answer. All four arrow handlers share one shape: stop if paused, if the button is
        /// still debouncing, or if a prompt is being replaced; play the click sound; then score
        /// against direction.
        /// </summary>
        private void OnUpBtn(Button target)
        {
            if (IsPause) return;
            // The debounce check comes before canChoose, so even a click dropped by canChoose
            // starts a new debounce window on this button.
            if (!ClickDisabled(target))
                return;
            if (!canChoose)
                return;
            SourceManager.Instance.PlayButtonAudio();
            // Up is direction 0. A match counts as correct and draws a new, different figure.
            if (direction == 0)
            {
                // Cleared before RightAddUp, which may end the run through SeparateImage. If the
                // run continues, the drawing method sets it back to true.
                canChoose = false;
                RightAddUp();
                SetStereopsisImageRotation();
                return;
            }
            // Any mismatch ends the run at once, with no retry at the same level.
            ErrorAddUp();
        }

        /// <summary>
        /// Down answer, correct when direction is 2. The gates and scoring are the same as OnUpBtn.
        /// </summary>
        private void OnDownBtn(Button target)
        {
            if (IsPause) return;
            if (!ClickDisabled(target))
                return;
            if (!canChoose)
                return;
            SourceManager.Instance.PlayButtonAudio();
            if (direction == 2)
            {
                canChoose = false;
                RightAddUp();
                SetStereopsisImageRotation();
                return;
            }
            ErrorAddUp();
        }

        /// <summary>
        /// Left answer, correct when direction is 1. Note that the left number is 1, not 2.
        /// </summary>
        private void OnLeftBtn(Button target)
        {
            if (IsPause) return;
            if (!ClickDisabled(target))
                return;
            if (!canChoose)
                return;
            SourceManager.Instance.PlayButtonAudio();
            if (direction == 1)
            {
                canChoose = false;
                RightAddUp();
                SetStereopsisImageRotation();
                return;
            }
            ErrorAddUp();
        }
        /// <summary>
        /// Right answer, correct when direction is 3.
        /// </summary>
        private void OnRightBtn(Button target)
        {
            if (IsPause) return;
            if (!ClickDisabled(target))
                return;
            if (!canChoose)
                return;
            SourceManager.Instance.PlayButtonAudio();
            if (direction == 3)
            {
                canChoose = false;
                RightAddUp();
                SetStereopsisImageRotation();
                return;
            }
            ErrorAddUp();
        }

        /// <summary>
        /// Bound to the tip dialog's finish button. It hides the dialog and the whole panel but
        /// records nothing, since DetectionFinish already did.
        /// </summary>
        private void OnComplete()
        {
            if (IsPause) return;
            SourceManager.Instance.PlayButtonAudio();
            tipDialog.gameObject.SetActive(false);
            Root.SetActive(false);
        }
        /// <summary>
        /// Picks a new figure from 0 to 3 that differs from the previous one. It stores the pick in
        /// lastNum, mCurRdsIndex and direction, and draws it with the method that matches the
        /// drawing mode.
        /// </summary>
        private void SetStereopsisImageRotation()
        {
            // Random.Range with int arguments excludes the upper bound, so the result is 0, 1, 2
            // or 3.
            int randomNum = UnityEngine.Random.Range(0,  4);
            // A repeat of the last figure falls to the else branch, which calls this method again
            // until a different value comes up. With three of the four values allowed, each try
            // succeeds with probability 3/4.
            if (randomNum != lastNum)
            {
                lastNum = randomNum;
                // mCurRdsIndex and direction hold the same figure in two numberings. They agree
                // for 0 up and 3 right, while direction uses 1 for left and 2 for down, which is
                // also what mCurRdsIndex gets for those picks.
                mCurRdsIndex = randomNum;
                if (randomNum == 0)
                {
                    Debug.Log("上");
                    direction = 0;
                    // Routing is the same for all four figures: 2D goes to GetPixelsToShow. 3D
                    // goes to the _3m method when state is 1 or mIs3d_3m is set, and to
                    // ThreeGetPixelsToShow otherwise.
                    if (is3D)
                    {
                        if (state == 1)
                        {
                            ThreeGetPixelsToShow_3m(DirectionType.Up);
                        }
                        else
                        {
                            // Only state 2 reaches this test. mIs3d_3m is false during its first
                            // run and true after the handover.
                            if (mIs3d_3m)
                            {
                                ThreeGetPixelsToShow_3m(DirectionType.Up);
                            }
                            else
                            {
                                ThreeGetPixelsToShow(DirectionType.Up);
                            }
                        }                        
                    }
                    else
                    {
                        GetPixelsToShow(DirectionType.Up);
                    }
                }
                else if (randomNum == 1)
                {
                    Debug.Log("左");
                    direction = 1;
                    if (is3D)
                    {
                        if (state == 1)
                        {
                            ThreeGetPixelsToShow_3m(DirectionType.Left);
                        }
                        else
                        {
                            if (mIs3d_3m)
                            {
                                ThreeGetPixelsToShow_3m(DirectionType.Left);
                            }
                            else
                            {
                                ThreeGetPixelsToShow(DirectionType.Left);
                            }
                        }
                        
                    }
                    else
                    {
                        GetPixelsToShow(DirectionType.Left);
                    }
                }
                else if (randomNum == 2)
                {
                    Debug.Log("下");
                    direction = 2;
                    if (is3D)
                    {
                        if (state == 1)
                        {
                            ThreeGetPixelsToShow_3m(DirectionType.Down);
                        }
                        else
                        {
                            if (mIs3d_3m)
                            {
                                ThreeGetPixelsToShow_3m(DirectionType.Down);
                            }
                            else
                            {
                                ThreeGetPixelsToShow(DirectionType.Down);
                            }
                        }
                    }
                    else
                    {
                        GetPixelsToShow(DirectionType.Down);
                    }
                }
                else
                {
                    Debug.Log("右");
                    direction = 3;
                    if (is3D)
                    {
                        if (state == 1)
                        {
                            ThreeGetPixelsToShow_3m(DirectionType.Right);
                        }
                        else
                        {
                            
                            if (mIs3d_3m)
                            {
                                ThreeGetPixelsToShow_3m(DirectionType.Right);
                            }
                            else 
                            {
                                ThreeGetPixelsToShow(DirectionType.Right);
                            }
                        }
                    }
                    else
                    {
                        GetPixelsToShow(DirectionType.Right);
                    }
                }
            }
            else
            {
                // Retry with a fresh random value. No state has changed yet, because all
                // assignments happen inside the accepted branch.
                SetStereopsisImageRotation();
            }
        }
        private void RightAddUp()
        {
            // After any correct answer the run records an angel value instead of 1000.
            isFirst = false;
            rightNum++;
            allRightNum++;
            // Two correct answers per level. Example in state 0: correct, correct at index 0 moves
            // to index 1 (offset 7.5). One more correct and then a wrong answer records angel[1] =
            // 400.
            if (rightNum >= 2)
            {
                // rightNum is cleared after SeparateImage, so the next level starts from 0.
                SeparateImage();
                rightNum = 0;
            }
        }
        private void SeparateImage()
        {
            // At the last level, index 5, passing two more prompts ends the run and records
            // angel[5] = 40 instead of advancing.
            if (index >= 5)
            {
                DetectionFinish();
                return;
            }
            // Moves to the next smaller offset. The next figure, drawn by the caller after
            // RightAddUp returns, uses it.
            index++;
            offset = offsetArray[index];
            Logger.Log($"offsetArray:{offset}");
        }
        /// <summary>
        /// A single wrong answer ends the run and keeps the level reached so far.
        /// </summary>
        private void ErrorAddUp()
        {
            DetectionFinish();
        }
        /// <summary>
        /// Records the result of the current run. In state 2 it either hands over to the 3m run or
        /// finishes the check.
        /// </summary>
        private void DetectionFinish()
        {
            // When paused the call does nothing and isComplete stays false, so a later call can
            // still record.
            if (IsPause) return;
            // A second call after a run has finished is ignored until OnShow, OnResetButton or the
            // state-2 handover clears the flag.
            if (isComplete)
            {
                return;
            }
            isComplete = true;
            SourceManager.Instance.PlayButtonAudio();

            // State 2, first run: the near result goes into stereoscopic, and the test continues
            // instead of ending.
            if (state == 2 && mIsAgain3m)
            {
                // Cleared so the 3m run can finish later. mIsAgain3m and mIs3d_3m change so the
                // next ending takes the final path and 3D prompts use the 3m images.
                isComplete = false;
                mIsAgain3m = false;
                mIs3d_3m = true;
                // Example: a first answer that is wrong leaves isFirst true and stores 1000. One
                // correct answer and then a wrong one at index 0 stores angel[0] = 800.
                if (isFirst)
                {
                    Debug.Log("检测完成，无立体视");
                    stereoscopic = 1000;
                }
                else
                {
                    Debug.Log("检测完成，上传数据" + angel[index]);
                    stereoscopic = angel[index];
                }
                // Passes false, as InitData does for state 1, before the 3m run starts.
                SetDistanceCheck(false);
                // Dispatches PANEL_CHECK_HELP_OPEN with an empty callback. The panel is closed
                // again by CloseInstructionPanel when the timeout set on the next line fires.
                PanelEventsCenter.sNotifier.DispatchCmd(
                   "PANEL_CHECK_HELP_OPEN",
                   new CheckHelpModel(CurrentCheckArg, () => { }, false, false));
                // A GTimer timeout of 10. The handle is kept so OnHide and OnDestroy can delete it
                // if the panel goes away first.
                m5SClose = GlobalFunction.GTimer.SetTimeout(CloseInstructionPanel, 10);
                // Reset last, so the first 3m prompt is drawn with the new offsets and textures.
                RestartData();
                return;
            }

            // Final path. States 1 and 2 write stereoscopic3, and state 0 writes stereoscopic. The
            // value is 1000 when nothing was answered correctly, and angel[index] otherwise.
            if (isFirst)
            {
                Debug.Log("检测完成，无立体视");
                if (state == 2 || state == 1)
                {
                    stereoscopic3 = 1000;
                }
                else
                {
                    stereoscopic = 1000;
                }
            }
            else
            {
                Debug.Log("检测完成，上传数据" + angel[index]);
                if (state == 2 || state == 1)
                {
                    stereoscopic3 = angel[index];
                }
                else
                {
                    stereoscopic = angel[index];
                }
            }
            // Hides the panel before CheckOver(false) reports the end of the check to the base
            // view.
            Root.gameObject.SetActive(false);
            CheckOver(false);
        }

        /// <summary>
        /// Timeout callback from the state-2 handover.
        /// </summary>
        private void CloseInstructionPanel(TimeoutInfo obj)
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_CLOSE");
            // Clears the pause, so the answer handlers and DetectionFinish, which all return early
            // while IsPause is set, act on input again.
            SetIsPause(false);
        }
        /// <summary>
        /// 2D drawing. The red _SubTex is shifted left by offset × 0.0013333333 in texture units
        /// while the blue one stays at 0. Both layers then get the chosen figure's overlay in
        /// _SubTex and its base texture in _ArrowTex.
        /// </summary>
        private void GetPixelsToShow(DirectionType directionType)
        {
            // Worked values: offset 15 gives x ≈ -0.02, and offset 1 gives x ≈ -0.00133. For the
            // 3m array, offset 42 gives ≈ -0.056 and offset 2 gives ≈ -0.00267.
            subTexOffset.x = -offset * 0.0013333333f;
            redMaterial.SetTextureOffset("_SubTex", subTexOffset);
            // Reset every time, so only the red layer carries the shift.
            blueMaterial.SetTextureOffset("_SubTex", new Vector2(0, 0));
            switch (directionType)
            {
                case DirectionType.Up:
                    redMaterial.SetTexture("_SubTex", upRed);
                    redMaterial.SetTexture("_ArrowTex", upOrigin);
                    blueMaterial.SetTexture("_SubTex", upBlue);
                    blueMaterial.SetTexture("_ArrowTex", upOrigin);
                    break;
                case DirectionType.Left:
                    redMaterial.SetTexture("_SubTex", leftRed);
                    redMaterial.SetTexture("_ArrowTex", leftOrigin);
                    blueMaterial.SetTexture("_SubTex", leftBlue);
                    blueMaterial.SetTexture("_ArrowTex", leftOrigin);
                    break;
                case DirectionType.Down:
                    redMaterial.SetTexture("_SubTex", downRed);
                    redMaterial.SetTexture("_ArrowTex", downOrigin);
                    blueMaterial.SetTexture("_SubTex", downBlue);
                    blueMaterial.SetTexture("_ArrowTex", downOrigin);
                    break;
                case DirectionType.Right:
                    redMaterial.SetTexture("_SubTex", rightRed);
                    redMaterial.SetTexture("_ArrowTex", rightOrigin);
                    blueMaterial.SetTexture("_SubTex", rightBlue);
                    blueMaterial.SetTexture("_ArrowTex", rightOrigin);
                    break;
            }
            // Re-enables answers once the new figure is set. This undoes the canChoose = false set
            // by the handler that accepted the previous answer.
            canChoose = true;
        }
        /// <summary>
        /// 3D drawing for states 0 and 2 before the handover. It uses the same offset rule as
        /// GetPixelsToShow but writes the *1 overlays into threeRed and threeBlue, which Init bound
        /// to the 3d or 3d_Graphy group.
        /// </summary>
        private void ThreeGetPixelsToShow(DirectionType directionType)
        {
            // Same shift as in 2D. Example: offset 4 at index 2 gives x ≈ -0.00533.
            subTexOffset.x = -offset * 0.0013333333f;
            threeRed.material.SetTextureOffset("_SubTex", subTexOffset);
            threeBlue.material.SetTextureOffset("_SubTex", new Vector2(0, 0));
            switch (directionType)
            {
                case DirectionType.Up:
                    threeRed.material.SetTexture("_SubTex", upRed1);
                    threeRed.material.SetTexture("_ArrowTex", upOrigin);
                    threeBlue.material.SetTexture("_SubTex", upBlue1);
                    threeBlue.material.SetTexture("_ArrowTex", upOrigin);
                    break;
                case DirectionType.Left:
                    threeRed.material.SetTexture("_SubTex", leftRed1);
                    threeRed.material.SetTexture("_ArrowTex", leftOrigin);
                    threeBlue.material.SetTexture("_SubTex", leftBlue1);
                    threeBlue.material.SetTexture("_ArrowTex", leftOrigin);
                    break;
                case DirectionType.Down:
                    threeRed.material.SetTexture("_SubTex", downRed1);
                    threeRed.material.SetTexture("_ArrowTex", downOrigin);
                    threeBlue.material.SetTexture("_SubTex", downBlue1);
                    threeBlue.material.SetTexture("_ArrowTex", downOrigin);
                    break;
                case DirectionType.Right:
                    threeRed.material.SetTexture("_SubTex", rightRed1);
                    threeRed.material.SetTexture("_ArrowTex", rightOrigin);
                    threeBlue.material.SetTexture("_SubTex", rightBlue1);
                    threeBlue.material.SetTexture("_ArrowTex", rightOrigin);
                    break;
            }
            canChoose = true;
        }
        /// <summary>
        /// 3D drawing for state 1 and for the 3m run of state 2. It is identical to
        /// ThreeGetPixelsToShow apart from writing into the 3d_3m images bound in Init or
        /// RestartData.
        /// </summary>
        private void ThreeGetPixelsToShow_3m(DirectionType directionType)
        {
            subTexOffset.x = -offset * 0.0013333333f;
            threeRed_3m.material.SetTextureOffset("_SubTex", subTexOffset);
            threeBlue_3m.material.SetTextureOffset("_SubTex", new Vector2(0, 0));
            switch (directionType)
            {
                case DirectionType.Up:
                    threeRed_3m.material.SetTexture("_SubTex", upRed1);
                    threeRed_3m.material.SetTexture("_ArrowTex", upOrigin);
                    threeBlue_3m.material.SetTexture("_SubTex", upBlue1);
                    threeBlue_3m.material.SetTexture("_ArrowTex", upOrigin);
                    break;
                case DirectionType.Left:
                    threeRed_3m.material.SetTexture("_SubTex", leftRed1);
                    threeRed_3m.material.SetTexture("_ArrowTex", leftOrigin);
                    threeBlue_3m.material.SetTexture("_SubTex", leftBlue1);
                    threeBlue_3m.material.SetTexture("_ArrowTex", leftOrigin);
                    break;
                case DirectionType.Down:
                    threeRed_3m.material.SetTexture("_SubTex", downRed1);
                    threeRed_3m.material.SetTexture("_ArrowTex", downOrigin);
                    threeBlue_3m.material.SetTexture("_SubTex", downBlue1);
                    threeBlue_3m.material.SetTexture("_ArrowTex", downOrigin);
                    break;
                case DirectionType.Right:
                    threeRed_3m.material.SetTexture("_SubTex", rightRed1);
                    threeRed_3m.material.SetTexture("_ArrowTex", rightOrigin);
                    threeBlue_3m.material.SetTexture("_SubTex", rightBlue1);
                    threeBlue_3m.material.SetTexture("_ArrowTex", rightOrigin);
                    break;
            }
            canChoose = true;
        }
        /// <summary>
        /// Directional input maps onto the arrow buttons only in E mode. In shape mode the base
        /// still runs, but no answer is given.
        /// </summary>
        public override void ResponseDown()
        {
            if (IsPause) return;
            base.ResponseDown();
            // Passing the real button means keyboard or remote presses share the same 0.4 debounce
            // as clicks on that button.
            if (mIsE)
            {
                OnDownBtn(downBtn);
            }
        }
        public override void ResponseLeft()
        {
            if (IsPause) return;
            base.ResponseLeft();
            if (mIsE)
            {
                OnLeftBtn(leftBtn);
            }
        }
        public override void ResponseRight()
        {
            if (IsPause) return;
            base.ResponseRight();
            if (mIsE)
            {
                OnRightBtn(rightBtn);
            }
        }
        public override void ResponseUp()
        {
            if (IsPause) return;
            base.ResponseUp();
            if (mIsE)
            {
                OnUpBtn(upBtn);
            }
        }
        /// <summary>
        /// Clears the per-run counters but leaves offsetArray, the textures and the drawing flags
        /// alone, so the next run reuses whatever distance settings are current.
        /// </summary>
        private void ReSetData()
        {
            rightNum = 0;
            allRightNum = 0;
            isFirst = true;
            index = 0;
            canChoose = true;
            lastNum = -1;
        }
        /// <summary>
        /// Each time the panel is shown after Init, a fresh run starts with new counters and a new
        /// figure, at the current offsetArray's first level.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            // Cleared before anything else, so the coming run can record a result.
            isComplete = false;

            // On the first show before Init has finished, nothing is drawn. Init draws its own
            // first prompt.
            if (isInit)
            {
                ReSetData();
                offset = offsetArray[index];
                SetStereopsisImageRotation();
            }
        }

        /// <summary>
        /// Restarts the test. For state 2 it also undoes any 3m handover and returns to the
        /// near-distance offsets, textures and images.
        /// </summary>
        public override void OnResetButton()
        {
            if (IsPause) return;
            base.OnResetButton();
            // Checked again after the base call, because the base reset may leave the view paused.
            if (IsPause) return;
            isComplete = false;

            if (isInit)
            {
                ReSetData();
                offset = offsetArray[index];

                // States 0 and 1 keep their current settings and only restart the counters. State
                // 2 must rebuild its first-run setup, because a handover may already have switched
                // it to 3m.
                if (state == 2)
                {
                    // Restores the near offsets, so offset returns to 15 at index 0.
                    offsetArray = new float[] { 15, 7.5f, 4, 3, 2,1 };
                    offset = offsetArray[index];
                    SetDistanceCheck(true);
                    // 3D reloads the near textures with GetSprite1 and swaps the 3d_3m group back
                    // to the 3d group.
                    if (is3D)
                    {
                        GetSprite1();
                        threeGo.SetActiveSelf(true);
                        threeGo_3m.SetActiveSelf(false);
                    }
                    else
                    {
                        // 2D swaps the base background sprites back in, resizes, re-reads the
                        // materials and reloads the near textures with GetSprite, reversing what
                        // RestartData applied.
                        ImageRed.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/BG_Red", "png"));
                        ImageBlue.sprite = ResTool.Load<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Stereopsis/BG_Blue", "png"));
                        ImageRed.SetNativeSizeSelf();
                        ImageBlue.SetNativeSizeSelf();
                        redMaterial = ImageRed.material;
                        blueMaterial = ImageBlue.material;
                        GetSprite();
                    }
                    // Restores the first-run flags, so the next ending goes through the handover
                    // again and 3D prompts use ThreeGetPixelsToShow.
                    mIsAgain3m = true;
                    mIs3d_3m = false;
                }
          
                SetStereopsisImageRotation();
            }
        }
        /// <summary>
        /// Deletes a pending instruction-panel timeout, so CloseInstructionPanel does not fire
        /// while the panel is hidden.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
            if (m5SClose != null)
            {
                GlobalFunction.GTimer.DelTimeout(m5SClose);
                m5SClose = null;
            }
        }
        /// <summary>
        /// Used only as switch keys in the drawing methods. Its order differs from the direction
        /// numbering, where left is 1 and down is 2.
        /// </summary>
        private enum DirectionType
        {
            Up,
            Down,
            Left,
            Right,
        }
        /// <summary>
        /// Same timeout clean-up as OnHide, for when the view is destroyed without being hidden
        /// first.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            if (m5SClose != null)
            {
                GlobalFunction.GTimer.DelTimeout(m5SClose);
                m5SClose = null;
            }
        }
    }
}
