/*
 * Runs a point-by-point alignment check in which a blue box follows the mouse, or the on-screen
 * direction pads on mobile, while a red target waits at one of up to nine fixed positions. Each
 * click or confirm made while following records the blue-minus-red offset. Init finds the UI,
 * chooses sprites or polarized materials for the selected eyes and builds the target list, and
 * OnUpdate then drives following, jitter and click capture every frame. SetCheckData stores each
 * offset and moves the red target on until the pass ends, and OnCompleteCheck then turns the
 * offsets into the vertical or horizontal string. With both eyes selected, OnFinish swaps the
 * visuals for a second pass before calling CheckOver, and StructureCheckUpData copies both strings
 * into the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IxriTro.WinCheckup;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class BVFTrainSystem_NormalCheckTopLayer : CheckTypeUIBaseView
    {
      
        public Button backButton;
        public Transform stepTwotrTransform;
        public Transform resultTransform;
        public TextMeshProUGUI resultText;
        public Transform blueBoxTransform;
        public RectTransform blueTransform;
        public RectTransform redTransform;
        public TextMeshProUGUI middleCenterHorizontalText;
        public TextMeshProUGUI middleCenterVerticalText;
        public TextMeshProUGUI leftTopHorizontalText;
        public TextMeshProUGUI leftTopVerticalText;
        public TextMeshProUGUI leftBottomHorizontalText;
        public TextMeshProUGUI leftBottomVerticalText;
        public TextMeshProUGUI rightTopHorizontalText;
        public TextMeshProUGUI rightTopVerticalText;
        public TextMeshProUGUI rightBottomHorizontalText;
        public TextMeshProUGUI rightBottomVerticalText;
        public TextMeshProUGUI avgHorizontalText;
        public TextMeshProUGUI avgVerticalText;
        public Button finishButton;
        public Button confirmButton;
        public Button tipButton;
        public GameObject tipDialogGameObject;
        public Button tipCloseButton;
        public Button maskLayerButton;
        public GameObject Directions;
        public uint checkCount = 0;
        /// <summary>
        /// Static instance built through the constructor that sets the panel prefab path;
        /// DirectionLayer reaches the blue box through it.
        /// </summary>
        private static readonly BVFTrainSystem_NormalCheckTopLayer singleInstance = new BVFTrainSystem_NormalCheckTopLayer();
        public static BVFTrainSystem_NormalCheckTopLayer Instance => singleInstance;
        /// <summary>
        /// Offsets recorded in the current pass, one per SetCheckData call, cleared whenever a pass
        /// starts or resets.
        /// </summary>
        private List<Vector2> normalList;
        public bool MouseMove = true;
        public bool KeyMove = true;
        /// <summary>
        /// Target position of the red mark; RedShake reapplies it every frame, so setting these is
        /// what actually moves the target.
        /// </summary>
        private float xOffset = 0;
        private float yOffset = 0;
        /// <summary>
        /// Formatted results, "h,v|h,v|..." per point; the left-eye pass fills horizontal and the
        /// right-eye pass fills vertical.
        /// </summary>
        private string horizontal;
        private string vertical;
        private float RealyHorizontal;
        private float RealyVertical;
        private int moveDistance = 6;
        System.Random random = new System.Random();
        private Camera camera;
        private Vector2 screenSize = new Vector2(Screen.width, Screen.height);
        /// <summary>
        /// mIsStart enables per-frame jitter, and mIsFollowe must be true for a mouse click to
        /// record a point.
        /// </summary>
        bool mIsStart = false;
        bool mIsFollowe = true;
        bool mIsStopFollow = false;
        bool is3D = false;
        Material SingleMaterial;
        Material DoubleMaterial;


        public BVFTrainSystem_NormalCheckTopLayer()
        {
            SetPanelPrefabPath("UI/Check/BVFTrainSystem/BVFTrainSystem_NormalCheckTopLayer/BVFTrainSystem_NormalCheckTopLayer");
        }


        public override void Init()
        {
            base.Init();
            backButton = GameObjectTool.FindChildObj(Root, "TopLayerContent/BackButton").GetComponent<Button>();

            tipButton = GameObjectTool.FindChildObj(Root, "TopLayerContent/TipButton").GetComponent<Button>();
            tipDialogGameObject = GameObjectTool.FindChildObj(Root, "TopLayerContent/TipContent").gameObject;
            maskLayerButton = GameObjectTool.FindChildObj(tipDialogGameObject, "MaskLayer").GetComponent<Button>();
            tipCloseButton = GameObjectTool.FindChildObj(tipDialogGameObject, "Dialog/ScaleLayer/CloseButton")
                .GetComponent<Button>();

            stepTwotrTransform = GameObjectTool.FindChildRectTran(Root, "TopLayerContent/StepTwoDialog");


            resultTransform = stepTwotrTransform.Find("DialogContent/ResultContent");

            middleCenterHorizontalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/MiddleCenter/HorizontalText")
                .GetComponent<TextMeshProUGUI>();
            middleCenterVerticalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/MiddleCenter/VerticalText")
                .GetComponent<TextMeshProUGUI>();

            leftTopHorizontalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/LeftTop/HorizontalText")
                .GetComponent<TextMeshProUGUI>();
            leftTopVerticalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/LeftTop/VerticalText")
                .GetComponent<TextMeshProUGUI>();

            leftBottomHorizontalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/LeftBottom/HorizontalText")
                .GetComponent<TextMeshProUGUI>();
            leftBottomVerticalText = GameObjectTool.FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/LeftBottom/VerticalText")
                .GetComponent<TextMeshProUGUI>();

            rightTopHorizontalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/RightTop/HorizontalText")
                .GetComponent<TextMeshProUGUI>();
            rightTopVerticalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/RightTop/VerticalText")
                .GetComponent<TextMeshProUGUI>();

            rightBottomHorizontalText = GameObjectTool.FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/RightBottom/HorizontalText")
                .GetComponent<TextMeshProUGUI>();
            rightBottomVerticalText = GameObjectTool.FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/RightBottom/VerticalText")
                .GetComponent<TextMeshProUGUI>();

            avgHorizontalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/Avg/HorizontalText")
                .GetComponent<TextMeshProUGUI>();
            avgVerticalText = GameObjectTool
                .FindChildObj(Root,
                    "TopLayerContent/StepTwoDialog/DialogContent/ResultContent/ResultTable/Avg/VerticalText")
                .GetComponent<TextMeshProUGUI>();

            blueBoxTransform =
                GameObject.Find("TopLayerContent/ShowContent/InteractionLayer/BlueBox").GetComponent<Transform>();
            blueTransform =
                GameObject.Find("TopLayerContent/ShowContent/InteractionLayer/BlueBox/Blue")
                    .GetComponent<RectTransform>();
            redTransform = GameObject.Find("TopLayerContent/ShowContent/InteractionLayer/Red")
                .GetComponent<RectTransform>();


            finishButton = resultTransform.Find("FinishButton").GetComponent<Button>();

            confirmButton = GameObjectTool.FindChildObj(Root, "TopLayerContent/ConfirmButton").GetComponent<Button>();

            Directions = GameObjectTool.FindChildObj(Root, "TopLayerContent/Directions").gameObject;
            Debug.Log($"UserManager.Instance.UserPermission.IsShow=={SQSingleton<UserManager>.Instance.UserPermission.IsShow}");
            // When IsShow is 1 the check uses polarized materials on grey, otherwise plain
            // coloured sprites.
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            // uint.Parse throws if Eyepostype is not an unsigned integer string; bits 1 and 2
            // select the left and right eye.
            uint eyepostypeValue = uint.Parse(CurrentCheckArg.MEyepo.Eyepostype);
            // 获取指定位的值
            isSelectLeft = BitUtil.GetBit(eyepostypeValue, 1); 
            isSelectRight = BitUtil.GetBit(eyepostypeValue, 2);
            Logger.Log($"isSelectLeft==={isSelectLeft},isSelectRight=={isSelectRight},CurrentCheckArg.MEyepo.Eyechecktype:{CurrentCheckArg.MEyepo.Eyechecktype}");
            // Eyechecktype "1" makes each pass a single point at the centre instead of nine
            // points.
            mIsOne =  CurrentCheckArg.MEyepo.Eyechecktype.Equals("1");
            // isBoth is cleared after the first pass, while isSelectBoth keeps the original choice
            // so OnResetButton can restore it.
            if (isSelectLeft && isSelectRight)
            {
                isBoth = true;
                isSelectBoth = true;
            }
            else
            {
                isBoth = false;
            }

      
            if (!is3D)
            {
                if (isBoth)
                {
                    // For both eyes (right eye first) and for right-only, the red image gets the
                    // blue circle and the blue image gets the red cross; left-only uses the Red
                    // and Blue sprites.
                    redTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/blueCicle","png"));
                    blueTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/redAdd","png"));
                }else if (isSelectLeft)
                {
                    redTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Red","png"));
                    blueTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Blue","png"));
                }
                else
                {
                    redTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/blueCicle","png"));
                    blueTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/redAdd","png"));
                }
            }
            else
            {
                // 3D mode uses a grey background; the material for each mark depends on
                // Polarizedtype, and the pairing is flipped between right-first and left-only.
                Root.GetComponent<Image>().color = new Color(0.7882353f,0.7882353f,0.7882353f,1);
                SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel","mat"));
                
                DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel","mat"));
                if (isBoth||(isSelectRight))
                {
                    blueTransform.transform.GetComponent<Image>().material =  SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    redTransform.transform.GetComponent<Image>().material   = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }
                else
                {
                    redTransform.transform.GetComponent<Image>().material   = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    blueTransform.transform.GetComponent<Image>().material =  SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }

                redTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Red1","png"));
                blueTransform.transform.GetComponent<Image>().sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Blue1","png"));

            }

            // InitWithView creates normalList and redPosList, so Init must run before OnShow or
            // SetCheckData touch them.
            InitWithView();
            Resize();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            backButton.onClick.AddListener(OnBackButton);
            tipCloseButton.onClick.AddListener(OnHideTip);
            maskLayerButton.onClick.AddListener(OnHideTip);
            confirmButton.onClick.AddListener(SetCheckData);
        }

        public override void OnShow()
        {
            base.OnShow();
            isfinish = false;
            checkCount = 0;
            // Starting a view clears earlier points and centres the red target, mirroring the
            // reset in OnFinish.
            normalList.Clear();
            // 重置红键坐标
            redTransform.anchorMin = new Vector2(0.5f, 0.5f);
            redTransform.anchorMax = new Vector2(0.5f, 0.5f);
            redTransform.anchoredPosition = new Vector3(0, 0, 0);
            xOffset = 0;
            yOffset = 0;

            // Phones and tablets get the direction pads and a confirm button to record points; on
            // Windows both are hidden and clicks record instead; other platforms keep their
            // current state.
            switch (Application.platform)
            {
                case RuntimePlatform.Android: 
                case RuntimePlatform.IPhonePlayer:
                    Directions.SetActive(true);
                    confirmButton.gameObject.SetActive(true);
                    break;

                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    Directions.SetActive(false);
                    confirmButton.gameObject.SetActive(false);
                    break;
            }
        }

        /// <summary>
        /// Parsing here only logs the entries that split into exactly two comma fields; the strings
        /// are stored unchanged, e.g. "+3.50,1.20|0,-2.00".
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            EyePosition eyePosition = new EyePosition();
            // After InitWithView the strings are "" rather than null; splitting "" yields one
            // single-field entry, which the Length == 2 filter drops.
            if (horizontal != null)
            {
                // 使用LINQ解析水平和垂直位置
                var pairs = horizontal.Split('|')
                    .Select(s => s.Split(','))
                    .Where(parts => parts.Length == 2)
                    .Select(parts => new { Horizontal = parts[0], Vertical = parts[1] }).ToList();

                // 遍历解析后的对象列表
                foreach (var pair in pairs)
                {
                    Debug.Log($"Horizontal: {pair.Horizontal}, Vertical: {pair.Vertical}");
                }
            }

            if (vertical != null)
            {
                // 使用LINQ解析水平和垂直位置
                var pairs = vertical.Split('|')
                    .Select(s1 => s1.Split(','))
                    .Where(parts1 => parts1.Length == 2)
                    .Select(parts1 => new { Horizontal = parts1[0], Vertical = parts1[1] }).ToList();

                // 遍历解析后的对象列表
                foreach (var pair in pairs)
                {
                    Debug.Log($"vertical: {pair.Horizontal}, Vertical: {pair.Vertical}");
                }
            }

            eyePosition.HorizontalAnisometric = horizontal;
            eyePosition.VerticalAnisometric = vertical;
            CurCheckUpReq.MEyePosition = eyePosition;
        }

        /// <summary>
        /// Scale factor relative to a 1920x1080 design; a 1280x1080 canvas gives min(0.667, 1.0) =
        /// 0.667.
        /// </summary>
        private void Resize()
        {

            RectTransform parentRect1 = GameObject.Find("Canvas").GetComponent<RectTransform>();
            Vector2 parentSize = parentRect1.sizeDelta;
            // 设计尺寸
            float widthRatio = parentSize.x / 1920;
            float heightRatio = parentSize.y / 1080;
            float result = Mathf.Min(widthRatio, heightRatio);
        }
    
        private bool isSelectLeft;
        private bool isSelectRight;
        bool isBoth;
        bool isSelectBoth;

        /// <summary>
        /// Becomes 1 once the right-eye string is written, so the second pass of a both-eyes check
        /// fills the left-eye string.
        /// </summary>
        private int state = 0;
        private bool mIsOne;

        

        /// <summary>
        /// Prepares a fresh pass: builds the target list, clears both result strings and state,
        /// enables jitter and hides the result dialog.
        /// </summary>
        public void InitWithView()
        {
            redPosList = new List<Vector3>();
       

            
            // Index 0 is the centre, 1–4 are up, down, left and right, and 5–8 are the four
            // corners, each moved axis offset by 387 units.
            redPosList.Add(Vector3.zero);
            redPosList.Add(new Vector3(0,387f,0));
            redPosList.Add(new Vector3(0,-387f,0));
            redPosList.Add(new Vector3(-387f,0,0));
            redPosList.Add(new Vector3(387f,0,0));
            redPosList.Add(new Vector3(-387f,387f,0));
            redPosList.Add(new Vector3(-387f,-387f,0));
            redPosList.Add(new Vector3(387f,387f,0));
            redPosList.Add(new Vector3(387f,-387f,0));
            
            horizontal = "";
            vertical = "";
            state = 0;
            mIsStart = true;
            mIsStopFollow = false;
            // Needs a scene object named "Camera"; OnUpdate uses it to convert between screen and
            // world positions.
            camera = GameObject.Find("Camera").GetComponent<Camera>();
            ResetUI();
          
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform==RuntimePlatform.Android)
            {
                MouseMove = false;
            }
            normalList = new List<Vector2>();
        }

        private bool isfinish=false;

        public Transform GetBlue()
        {
            return blueBoxTransform;
        }

        /// <summary>
        /// On the first pass of a both-eyes check this resets points and the target and swaps
        /// visuals to the left-eye set, then returns. Otherwise it stops the check and calls
        /// CheckOver.
        /// </summary>
        public void OnFinish()
        {
            if (isBoth)
            {
                checkCount = 0;
                normalList.Clear();
                // 重置红键坐标
                redTransform.anchorMin = new Vector2(0.5f, 0.5f);
                redTransform.anchorMax = new Vector2(0.5f, 0.5f);
                redTransform.anchoredPosition = new Vector3(0, 0, 0);
                xOffset = 0;
                yOffset = 0;
                if (is3D)
                {
                    blueTransform.transform.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                    redTransform.transform.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                }
                else
                {
                    redTransform.transform.GetComponent<Image>().sprite =ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Red","png"));
                    blueTransform.transform.GetComponent<Image>().sprite =ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Blue","png"));
                   
                }

                // Clearing isBoth makes the next OnCompleteCheck set isfinish and end the check
                // here.
                isBoth = false;
                return;
            }

            stepTwotrTransform.gameObject.SetActive(false);
            checkCount = 0;
            normalList.Clear();
            // 重置红键坐标
            redTransform.anchorMin = new Vector2(0.5f, 0.5f);
            redTransform.anchorMax = new Vector2(0.5f, 0.5f);
            redTransform.anchoredPosition = new Vector3(0, 0, 0);
            xOffset = 0;
            yOffset = 0;
            mIsStart = false;
            mIsFollowe = false;
            CheckOver(false);
        }

        public override void OnBackButton()
        {
            base.OnBackButton();
        }

        public void OnHideTip()
        {
            SourceManager.Instance.PlayButtonAudio();
            tipDialogGameObject.SetActive(false);
        }

        /// <summary>
        /// Records one point, from a mouse click in OnUpdate or the confirm button; checkCount is
        /// the number of points in this pass and also indexes the next target.
        /// </summary>
        public void SetCheckData()
        {
            SourceManager.Instance.PlayButtonAudio();
            checkCount++;
            // Uses the box's own position rather than its jittering Blue child, while the red
            // position includes the current RedShake jitter.
            Vector3 position = blueBoxTransform.localPosition;
            Vector3 position1 = redTransform.localPosition;
            
            // 计算X差值
            float xDifference = (position.x - position1.x)/36 *1.75f;
            // 计算Y差值
            float yDifference = (position.y - position1.y)/36*1.75f;
            // Each axis is the local-position gap divided by 36 and times 1.75; a 72-unit gap
            // gives 72/36*1.75 = 3.5.
            normalList.Add(new Vector2(xDifference,yDifference));
            
            if (mIsOne ) //是否为正视分析
            {
                // Single-point mode ends the pass after the first point, which is always taken
                // with the target at the centre.
                if (checkCount == 1) 
                {
                    checkCount = 0; 
                    OnCompleteCheck();
                    return;
                }
                xOffset = redPosList[(int)checkCount].x;
                yOffset = redPosList[(int)checkCount].y;
                redTransform.anchoredPosition = new Vector3(xOffset, yOffset);
            }
            else
            {
                // In nine-point mode, counts 1–8 move the target to redPosList[1..8], and the
                // ninth point completes the pass; OnFinish later resets checkCount.
                if (checkCount == 9) 
                {
                    OnCompleteCheck();
                    return;
                }
                xOffset = redPosList[(int)checkCount].x;
                yOffset = redPosList[(int)checkCount].y;
                redTransform.anchoredPosition = new Vector3(xOffset, yOffset);
                
            }
        }
        /// <summary>
        /// Turns normalList into the string for the current eye, then OnFinish either starts the
        /// second pass or ends the check.
        /// </summary>
        public void OnCompleteCheck()
        {
            if (!isBoth)
            {
                isfinish = true;
                mIsFollowe = false;
                Cursor.visible = true;
            }

            // Right-eye data is written only while state is 0, so in a both-eyes check the second
            // pass falls through to the left-eye branch.
            if (isSelectRight&&state==0)
            {
                vertical = string.Join("|", normalList.Select(v => $"{GetHorizontalType(v.x)},{GetVerticalType(v.y)}"));
                state ++;
                Logger.Log($"vertical===={vertical},state:{state}");
            }else if (isSelectLeft)
            {
                // Both components are negated for the left eye, so (3.5, -1.2) becomes
                // "-3.50,1.20".
                horizontal = string.Join("|", normalList.Select(v => $"{GetHorizontalTypeLeft(-v.x)},{GetVerticalType(-v.y)}"));
                Logger.Log($"horizontal===={horizontal}");
            }

           // 重置红键坐标
            OnFinish();
        }

        /// <summary>
        /// Two decimals with an explicit sign: 3.5 gives "+3.50", -1.2 gives "-1.20" and an exact 0
        /// gives "0".
        /// </summary>
        private string GetHorizontalType(float x)
        {
            if (x==0)
            {
                return "0";
            }
            if (x>0)
            {
                return $"+{x:f2}";
            }
            return x.ToString("f2");
        }
        /// <summary>
        /// Same formatting as GetHorizontalType; it receives the already negated left-eye x.
        /// </summary>
        private string GetHorizontalTypeLeft(float x)
        {
            if (x==0)
            {
                return "0";
            }
            if (x>0)
            {
                return $"+{x:f2}";
            }
            return x.ToString("f2");
        }

        /// <summary>
        /// Two decimals with no plus sign, so 3.5 gives "3.50"; only an exact 0 gives "0".
        /// </summary>
        private string GetVerticalType(float y)
        {
            if (y==0)
            {
                return "0";
            }
            return y.ToString("f2");
        }

        public void ResetUI()
        {
            stepTwotrTransform.gameObject.SetActive(false);
        }
        List<Vector3> redPosList;

        /// <summary>
        /// When the base reports that it is not running, following is re-enabled and nothing else
        /// happens this frame.
        /// </summary>
        public override bool OnUpdate()
        {
            if (!base.OnUpdate())
            {
                mIsFollowe = true;
                return false;
            }

            if (!isfinish)
            {
                if(blueBoxTransform!=null)
                {
                    
                   Vector3 screenpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y,0);
                   camera.ScreenToWorldPoint(screenpos);
                   // Over a button the box stops following, the cursor reappears, and clicks do
                   // not record because mIsFollowe is false.
                   if (!IsOnMouseOnBtn())
                   {
                      // Reuses the box's current screen depth so ScreenToWorldPoint keeps it on
                      // the same plane while tracking the mouse.
                      Vector3 targetpos = camera.WorldToScreenPoint (blueBoxTransform.position);
                      Vector3 screenPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y,targetpos.z);
                      blueBoxTransform.position = camera.ScreenToWorldPoint (screenPos);//设备屏幕坐标转世界坐标系
                      mIsFollowe = true;
                      Cursor.visible = false;
                   }else{ 
                      mIsFollowe = false;
                      Cursor.visible = true;  
                   }
                }
            }
        
            if (mIsStart)
            {
                if (blueTransform != null)
                {
                    BlueShake(blueTransform);
                }

                if (redTransform != null)
                {
                    RedShake(redTransform);
                }
            }

            // Clicks record only while following and not paused; on mobile the confirm button is
            // the route shown.
            if (Input.GetMouseButtonDown(0))
            {
                if ( mIsFollowe && !IsPause)
                {
                    SetCheckData();
                }
            }

        
            return true;
        }

        /// <summary>
        /// random.Next(-5, 5) returns -5 to 4, so the target jitters horizontally around xOffset
        /// and stays fixed at yOffset.
        /// </summary>
        public void RedShake(RectTransform transform)
        {
            transform.anchoredPosition = new Vector3(random.Next(-5, 5) + xOffset, yOffset);
        }

        /// <summary>
        /// Jitters the Blue child horizontally inside the box, so the box's own position, which
        /// SetCheckData reads, is unaffected.
        /// </summary>
        public void BlueShake(RectTransform transform)
        {
            transform.anchoredPosition = new Vector3(random.Next(-5, 5), 0);
        }

        /// <summary>
        /// Ignored while paused; otherwise restores the starting visuals and pass flags and clears
        /// all points and results.
        /// </summary>
        public override void OnResetButton()
        {
            if (IsPause)
            {
                return;
            }
            
            base.OnResetButton();
            isfinish = false;

            if (!is3D)
            {
                if (isSelectBoth ||isSelectRight)
                {
                    redTransform.transform.GetComponent<Image>().sprite =ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/blueCicle","png"));
                    blueTransform.transform.GetComponent<Image>().sprite =ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/redAdd","png"));
                }else if (isSelectLeft)
                {
                    redTransform.transform.GetComponent<Image>().sprite =ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Red","png"));
                    blueTransform.transform.GetComponent<Image>().sprite =ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/Norml/Blue","png"));
                }
            
            
            }

            // Restores the both-eyes flag cleared by OnFinish; in 3D it also puts back the
            // materials used for the first pass.
            if (isSelectBoth)
            {
                isBoth = true;
                if (is3D)
                {
                    blueTransform.transform.GetComponent<Image>().material =  SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    redTransform.transform.GetComponent<Image>().material   = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }
            }

            // Lets the right-eye string be written again on the next completed pass.
            if (isSelectRight)
            {
                state = 0;
            }

            horizontal = "";
            vertical = "";
            checkCount = 0;
            normalList.Clear();

       
         
            // 重置红键坐标
            redTransform.anchorMin = new Vector2(0.5f, 0.5f);
            redTransform.anchorMax = new Vector2(0.5f, 0.5f);
            redTransform.anchoredPosition = new Vector3(0, 0, 0);
            xOffset = 0;
            yOffset = 0;
        }
    }
}
