/*
 * Runs a timed reading test that shows either a random grid of digits or a Chinese passage,
 * records the reader's voice and follows their gaze through a Tobii eye tracker, then uploads
 * reading metrics. After the age group and microphone are chosen, OnStartCheck builds the grid and
 * starts recording. OnUpdate then waits 1.5 s, calibrates a gaze offset while the reader looks at
 * the first character, drops large vertical jumps, and groups samples into fixations, saccades and
 * regressions while drawing a trail. When time runs out or end is pressed, CheckOver sends the
 * audio for pronunciation evaluation, and only the success callback builds and sends the request
 * from the collected lists.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Numerics;
using DG.Tweening;
using Google.Protobuf;
using Newtonsoft.Json;
using IxriTro;
using IxriTro.WinCheckup;
using TMPro;
using Tobii.Gaming;
using Tobii.Gaming.Examples.GazePointData;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Camera = UnityEngine.Camera;
using Component = UnityEngine.Component;
using Debug = JalsaTia.Scripts.Logger;
using Directory = System.IO.Directory;
using File = System.IO.File;
using GameObject = UnityEngine.GameObject;
using Input = UnityEngine.Input;
using Object = UnityEngine.Object;
using Path = System.IO.Path;
using Quaternion = UnityEngine.Quaternion;
using Random = System.Random;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Vector4 = UnityEngine.Vector4;
using Application = UnityEngine.Application;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// One check view whose per-run state lives in the fields below. ReserData resets that state on
    /// init and on reset, and OnStartCheck picks the mode before any gaze is processed.
    /// </summary>
    public class ReadingAbility : CheckTypeUIBaseView
    {
        /// <summary>
        /// 每个字的长度
        /// </summary>
        private const float WORD_WIDTH = 60f;
        /// <summary>
        /// 数字的长度
        /// </summary>
        private const float NUMBER_WIDTH = 120f;
        /// <summary>
        /// Seconds OnUpdate ignores gaze after start or reset, giving the reader time to settle;
        /// OnEndBt is also ignored until it elapses.
        /// </summary>
        private const float WAITING_TIME = 1.5f;
        /// <summary>
        /// Seconds of on-target gaze that HandleCalibration needs on the first character; Init also
        /// reuses the value as the uniform scale of the gaze plot.
        /// </summary>
        private const float GAZE_TIME = 0.3f;
        /// <summary>
        /// Stride over the flat x,y float list in GetLineDataStr. 8 floats are 4 points, so only
        /// every fourth trail point is uploaded.
        /// </summary>
        private const int DATA_SEGMENT = 8;
        /// <summary>
        /// Test length in seconds. OnShow copies it into CurrentCheckArg.Time, which OnUpdateSecond
        /// compares against the elapsed time to end the check.
        /// </summary>
        private const int MAX_CHECK_TIME = 90;
        /// <summary>
        /// Gaze samples within this many pixels of the first sample of a segment count as jitter of
        /// the same fixation; anything farther ends the segment.
        /// </summary>
        private const float FIXATION_DISTANCE_THRESHOLD = 50f; // 注视点抖动阈值（像素）
        /// <summary>
        /// A segment must last at least this long (0.1 s) before it is recorded as a fixation;
        /// shorter segments are dropped as saccade samples.
        /// </summary>
        private const float FIXATION_TIME_THRESHOLD = 0.1f; // 注视延续时间（秒）
        
        /// <summary>
        /// 测试模式 0 数字表 1 文字
        /// </summary>
        private int checkMode = 1;

        private Camera mCamera;
        private Canvas mCanvas;
        private Transform parentLine;
        private GameObject trailPrefab;
        private GameObject mCharItem;
        private GameObject mCharRoot;
        private GridLayoutGroup mCharRootGrid;
        private Button mEndBtn;
        private GazePlotter Gaze;
        private GameObject mLineGo;
        private GameObject redPoint;
        private GameObject pointRoot;
        private GazePlotTracker mGazePlotTracker;
        private CopyDrawLine curCopyDrawLine;
        private GameObject selectModeView;
        private Toggle sixDownToggle;
        private GameObject sixDownSelectGo;
        private Toggle sixUpToggle;
        private GameObject sixUpSelectGo;
        private TMP_Dropdown selectDeviceDp;
        private Button startCheckBtn;
        private TextMeshProUGUI timeLeftTx;
        private AudioClip audioClip;

        /// <summary>
        /// Countdown from WAITING_TIME; gaze processing starts only once it reaches zero.
        /// </summary>
        private float waitTime;
        /// <summary>
        /// Remaining on-target calibration time. Once it is zero or below, HandleCalibration stops
        /// intercepting samples.
        /// </summary>
        private float gazeTime;
        private Vector2 firstCharScreenPos;
        /// <summary>
        /// Per-frame differences between the first character's screen position and the gaze point,
        /// collected during calibration and averaged into offsetPos.
        /// </summary>
        private List<Vector2> offsetPositons;
        /// <summary>
        /// Screen-space correction added to every gaze point. It holds positiveInfinity until
        /// calibration finishes, and samples only reach the code that adds it after that.
        /// </summary>
        private Vector2 offsetPos;
        private List<GameObject> mCharGos;
        private string acDeviceName;
        private int curReadTextIndex;
        private string curReadTextStr;
        private List<string> curReadText;
        /// <summary>
        /// Trail points as a flat list of alternating x and y world coordinates rounded to 2
        /// decimals, so its length is always even.
        /// </summary>
        private XList<float> lineDatas;
        private List<Vector2> fixationPositions = new(); // 缓存注视点
        private List<int> fixationDurations = new();     // 每个注视的持续时间（毫秒）
        private List<int> jumpDistanceList = new();      // 眼跳距离
        private List<float> backDistanceList = new();    // 回视距离
        private List<int> acCheckStatus; // 发音结果
        private string saveDirectory;
        private string acFileName;

        /// <summary>
        /// Holds the raw gaze screen point during OnUpdate, then UpdatePosition overwrites it with
        /// the corrected world point used for drawing.
        /// </summary>
        private Vector2 pos = Vector3.zero;
        private Vector2 prePos = Vector3.zero;
        /// <summary>
        /// float.MaxValue marks "no accepted sample yet", so IsJumpingTooMuch lets the first sample
        /// through without a comparison.
        /// </summary>
        private float prePosY = float.MaxValue;
        private GazePoint gazePoint;
        /// <summary>
        /// True while samples are being gathered into the current fixation segment. It is false
        /// only before the first sample and after FlushCurrentFixation.
        /// </summary>
        private bool inCandidateFixation;
        /// <summary>
        /// First sample of the current segment. Distances are measured from it rather than from the
        /// running average, so slow drift eventually ends the segment.
        /// </summary>
        private Vector2 fixationBasePoint = Vector2.zero;
        /// <summary>
        /// Accumulated frame time of the current segment in seconds, started with the frame that
        /// opened it.
        /// </summary>
        private float fixationElapsed;
        /// <summary>
        /// Raw screen samples of the current segment, averaged into the fixation position when the
        /// segment closes.
        /// </summary>
        private List<Vector2> fixationPointBuffer = new();
        /// <summary>
        /// 是否处于眼跳中
        /// </summary>
        private bool inCandidateJump;
        /// <summary>
        /// 眼跳距离
        /// </summary>
        private float jumpDistance;
        /// <summary>
        /// 回视距离
        /// </summary>
        private float backDistance;
        /// <summary>
        /// The passages for text mode (13 of them). Only the chosen index is uploaded as
        /// ReadingContent, so reordering or removing entries changes what stored indices refer to.
        /// </summary>
        public static readonly string[] READ_TEXT = new[]
        {
            "花儿喜欢太阳，花儿在阳光下开放。鸟儿喜欢蓝天，鸟儿在天空中飞翔。我们热爱中国共产党，" +
            "我们在党的怀抱里幸福成长。党的温暖像阳光和蓝天，让我们像花朵一样快乐绽放，像小鸟一样自由飞翔。" +
            "我们唱着歌、跳着舞，感谢党的关怀。我们努力学习，将来要为祖国贡献力量，让五星红旗永远高高飘扬！",
            "一会儿，浪花又唱着笑着跑来了。这次，它给我捧来雪白的贝壳、青青的小虾。我的小篮子都装不下啦！" +
            "浪花在我身边转来转去，好像在说：“这些礼物都是给你的，喜欢吗？”我点点头，浪花又哗哗地笑了，" +
            "转身跑回大海。沙滩上留下了许多美丽的脚印，还有我和浪花一起玩耍的快乐回忆。浪花真是个可爱的小伙伴！",
            "后来，这里种了好多好多树，每棵树上都有鸟窝，每个鸟窝里都有喜鹊。树有了邻居，喜鹊也有了邻居。" +
            "每天天一亮，喜鹊们叽叽喳喳叫几声，打着招呼一起飞出去了。天一黑，他们又叽叽喳喳地一起飞回窝里，" +
            "安安静静地睡觉了。树很快乐，喜鹊也很快乐。现在，这里成了热闹的森林，充满了欢声笑语。",
            "小燕子从他头上飞过。小白兔大声喊：“燕子，燕子，你为什么飞得这么低呀？”燕子边飞边说：“要下雨了，" +
            "空气很潮湿，虫子的翅膀沾了小水珠，飞不高。我正忙着捉虫子呢！”小白兔听了，连忙挎起篮子往家跑。" +
            "他看见路边有一大群蚂蚁，就把要下雨的消息告诉了蚂蚁。蚂蚁们排着队，忙着往高处搬家，准备迎接大雨的到来。",
            "山山的家乡在山里。他画的山那么高，水那么清。房前屋后都是又高又大的树。画上的山山，提着小竹篮，正要到树林里去采蘑菇呢。" +
            "山山的家乡还有许多可爱的小动物，有活泼的小兔子，有灵巧的小松鼠，它们在山林里快乐地生活。山脚下的小溪里，" +
            "小鱼游来游去，溪水叮咚叮咚地唱着歌，好像在欢迎客人。",
            "平平的家乡在平原。她画的平原那么平坦，那么宽广。有金黄的稻子，雪白的棉花，还有一大片一大片碧绿的菜地。" +
            "屋前有鸡、鸭，屋后有翠竹。正在田野上奔跑的小女孩就是平平。秋天到了，平原上一片丰收的景象，农民伯伯笑得合不拢嘴。" +
            "他们忙着采摘果实，一辆辆卡车装满了粮食和蔬菜，运往城市里的千家万户。",
            "青青的家乡在草原。她画的草原一眼望不到边。草长得又绿又密，羊群在草原上走来走去，像一朵朵白色的云。" +
            "一匹骏马从远处奔来，青青正骑在马上赶着羊群。草原上还有许多美丽的野花，红的、黄的、紫的，像给大地铺上了彩色的地毯。" +
            "微风吹过，花儿点头，草儿弯腰，草原就像一幅会动的画。",
            "京京的家乡在城市。他画的城市那么美。宽宽的街道，高高的楼房，还有一座座街心公园。那个跑向科技馆的小男孩，就是京京。" +
            "城市里有很多好玩的地方，有图书馆、博物馆，还有游乐园。京京最喜欢去科技馆，那里有各种有趣的实验和科技展品，" +
            "让他学到了很多知识。夜晚的城市，灯光闪烁，像银河落在了人间。",
            "乌鸦看见旁边有许多小石子，想出办法来了。它叼起小石子，一颗一颗地放进瓶子里。瓶子里的水渐渐升高，乌鸦就喝着水了。" +
            "乌鸦喝完水，高兴地拍拍翅膀，说：“只要动脑筋，没有什么困难解决不了。”然后，它又继续赶路了。" +
            "这个故事告诉我们，遇到问题要仔细观察，认真思考，就一定能找到解决的办法。",
            "元元叹了口气，说：“要是早一分钟就好了。”他等了一会儿，才走过十字路口。他向停在车站的公共汽车跑去，眼看就要到了，" +
            "车子开了。他又叹了口气，说：“要是早一分钟就好了。”元元非常后悔，决定以后再也不贪睡了。第二天早上，" +
            "元元早早地起床，按时来到学校，他再也没有迟到过。",
            "小猴子走到一块玉米地里。他看见玉米结得又大又多，非常高兴，就掰了一个，扛着往前走。小猴子扛着玉米，" +
            "走到一棵桃树下。他看见满树的桃子又大又红，非常高兴，就扔了玉米，去摘桃子。小猴子捧着桃子，继续往前走，" +
            "心里想：“今天的收获可真大呀！”可是，他不知道后面还有更诱人的东西在等着他。",
            "睡莲弯弯腰，让小蚂蚁爬了上来。她睁开眼睛一看，是一只小蚂蚁趴在她的叶子上。睡莲问：“小蚂蚁，你怎么啦？”" +
            "小蚂蚁说：“我不小心掉进池塘，上不了岸啦！”睡莲说：“别着急，我来帮你。”她让小蚂蚁坐在自己的叶子上，" +
            "把他送到了岸边。小蚂蚁感激地说：“谢谢你，睡莲姐姐！”睡莲笑着说：“不用谢，这是我应该做的。”",
            "小水珠说：“荷叶是我的摇篮。”小水珠躺在荷叶上，眨着亮晶晶的眼睛。小蜻蜓说：“荷叶是我的停机坪。”" +
            "小蜻蜓立在荷叶上，展开透明的翅膀。小青蛙说：“荷叶是我的歌台。”小青蛙蹲在荷叶上，呱呱地放声歌唱。" +
            "小鱼儿在荷叶下游来游去，说：“荷叶是我的凉伞。” 荷叶圆圆，荷叶绿绿，荷叶是大家的乐园。"
        };

        public ReadingAbility()
        {
            // The panel prefab path must be set here, before the base class loads the panel.
            SetPanelPrefabPath("UI/Check/Tobii/ReadingAbility/ReadingAbility");
        }

        public override void Init()
        {
            // The gaze plot is attached as a child of the scene object named "Gaze". OnHide and
            // CheckOver destroy every child of that object, so this plot lasts only until one of
            // them runs.
            GameObject trail = GameObjectTool.AddChild(GameObject.Find("Gaze"),
                ResTool.LoadNoInstantiate<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/GazePlot",
                    "prefab")));
            trail.transform.localScale = new Vector3(GAZE_TIME, GAZE_TIME, GAZE_TIME);
            Gaze = trail.GetComponent<GazePlotter>();
            mGazePlotTracker = GameObjectTool.GetOrAddComponent<GazePlotTracker>(trail);
            // Runs after the gaze plot exists and before any field lookups below; MInitView needs
            // Root, which is available once the panel has loaded.
            base.Init();
            mCamera = VSingleton<UICanvasManager>.Instance.CameraCanvas;
            mCanvas = VSingleton<UICanvasManager>.Instance.Canvas;
            // Recorded wav files are written under persistent data in "AC"; the folder is created
            // once so WavUtility.SaveToWav has a target.
            saveDirectory = Path.Combine(Application.persistentDataPath, "AC");
            if (!Directory.Exists(saveDirectory))
            {
                Directory.CreateDirectory(saveDirectory);
            }
            // Finds UI references first, then resets run data. The order matters because ReserData
            // itself does not touch UI.
            MInitMGame();
        }

        private void MInitMGame()
        {
            MInitView();
            MInitData();
        }

        private void MInitView()
        {
            // All lookups are by child path in the panel prefab; renaming a node there leaves the
            // matching field null.
            parentLine = GameObjectTool.FindChildTran(Root, "parentLine");
            trailPrefab = GameObjectTool.FindChildObj(Root, "line");
            mCharItem = GameObjectTool.FindChildObj(Root, "CharItem");
            pointRoot = GameObjectTool.FindChildObj(Root, "PointRoot");
            redPoint = GameObjectTool.FindChildObj(Root, "redPoint");
            mCharRoot = GameObjectTool.FindChildObj(Root, "ReadTextView");
            mCharRootGrid = GameObjectTool.GetChildUIScript<GridLayoutGroup>(Root, "ReadTextView");
            mEndBtn = GameObjectTool.GetChildUIScript<Button>(Root, "endBt");
            selectModeView = GameObjectTool.FindChildObj(Root, "SelectModeView");
            sixDownToggle = GameObjectTool.GetChildUIScript<Toggle>(selectModeView, "SelectModes/SixDown");
            sixDownSelectGo =
                GameObjectTool.FindChildObj(selectModeView, "SelectModes/SixDown/Background/Checkmark");
            sixUpToggle = GameObjectTool.GetChildUIScript<Toggle>(selectModeView, "SelectModes/SixUp");
            sixUpSelectGo = GameObjectTool.FindChildObj(selectModeView, "SelectModes/SixUp/Background/Checkmark");
            selectDeviceDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(selectModeView, "SelectDevice");
            startCheckBtn = GameObjectTool.GetChildUIScript<Button>(selectModeView, "StartCheckBtn");
            timeLeftTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "timeLeft");
        }

        private void MInitData()
        {
            mCharGos = new List<GameObject>();
            // The character pool is created once here and never cleared, so RefreshReadText can
            // reuse its objects across runs.
            ReserData();
        }

        private void ReserData()
        {
            // Restores every per-run value to its start state. This re-arms the 1.5 s wait and the
            // 0.3 s calibration, resets elapsed time and replaces every metric list.
            pos = Vector3.zero;
            prePos = Vector3.zero;
            prePosY = float.MaxValue;
            waitTime = WAITING_TIME;
            offsetPositons = new List<Vector2>();
            // positiveInfinity also makes calibration visibly unfinished until HandleCalibration
            // assigns the averaged offset.
            offsetPos = Vector2.positiveInfinity;
            CurPassTotalTime = 0;
            gazeTime = GAZE_TIME;
            lineDatas = new XList<float>();
            fixationPositions = new List<Vector2>(); // 缓存注视点
            fixationDurations = new List<int>();     // 每个注视的持续时间（毫秒）
            jumpDistanceList = new List<int>();      // 眼跳距离
            backDistanceList = new List<float>();    // 回视距离
            acCheckStatus = new List<int>(); // 发音结果
            inCandidateFixation = false;
            fixationBasePoint = Vector2.zero;
            fixationElapsed = 0;
            fixationPointBuffer = new List<Vector2>();
            inCandidateJump = false;
            jumpDistance = 0;
            backDistance = 0;
        }

        private void MInitControl()
        {
            // Lays out the grid for the chosen mode. Both modes use a 1200x680 area, and
            // RefreshReadText must run after the layout values are set.
            switch (checkMode)
            {
                case 0:
                    // Number mode: 50 random digits or spaces in 120x60 cells, 10 per row, so 5
                    // rows with 60 px between rows.
                    curReadText = GenerateNumberList();
                    curReadTextStr = string.Concat(curReadText);
                    mCharRootGrid.cellSize = new Vector2(NUMBER_WIDTH, WORD_WIDTH);
                    mCharRootGrid.spacing = new Vector2(0, WORD_WIDTH);
                    mCharRootGrid.constraintCount = 10;
                    mCharRoot.GetComponent<RectTransform>().sizeDelta = new Vector2(1200, 680);
                    break;
                case 1:
                    // Text mode picks a random passage, shows one character per 60x60 cell, 20 per
                    // row with 30 px row spacing.
                    curReadTextIndex = UnityEngine.Random.Range(0, READ_TEXT.Length);
                    curReadTextStr = READ_TEXT[curReadTextIndex];
                    curReadText = SplitToCharacters(curReadTextStr);
                    mCharRootGrid.cellSize = new Vector2(WORD_WIDTH, WORD_WIDTH);
                    mCharRootGrid.spacing = new Vector2(0, 30);
                    mCharRootGrid.constraintCount = 20;
                    mCharRoot.GetComponent<RectTransform>().sizeDelta = new Vector2(1200, 680);
                    break;
            }

            RefreshReadText();
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // Both toggles share one handler, which simply mirrors their state onto the checkmark
            // objects.
            mEndBtn.onClick.AddListener(OnEndBt);
            sixDownToggle.onValueChanged.AddListener(OnModeToggleChanged);
            sixUpToggle.onValueChanged.AddListener(OnModeToggleChanged);
            startCheckBtn.onClick.AddListener(OnStartCheck);
        }

        public override void OnShow()
        {
            base.OnShow();
            // Sets the limit before pausing, so the timer cannot advance while the mode view is
            // open.
            CurrentCheckArg.Time = MAX_CHECK_TIME;
            SetIsPause(true);
            ShowSelectModeView();
        }

        public override void OnHide()
        {
            base.OnHide();
            GameObjectTool.DestoryAllChild(GameObject.Find("Gaze").transform);
        }

        /// <summary>
        /// Called once per second. When elapsed time reaches the limit, it pauses first so OnUpdate
        /// stops collecting before CheckOver sends data.
        /// </summary>
        public override void OnUpdateSecond()
        {
            base.OnUpdateSecond();
            RefreshTimeLeftTx();
            if (CurPassTotalTime >= CurrentCheckArg.Time)
            {
                SetIsPause(true);
                CheckOver();
            }
        }

        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);
            // The gaze trail container is shown only while the check is running.
            GameObjectTool.SetActiveSelf(parentLine.gameObject, !v);
        }

        public override bool OnUpdate()
        {
            // The frame handler walks through stages, and each one returns early: base handling,
            // pause, the start wait, tracker data, calibration, the vertical-jump filter, then
            // fixation grouping and drawing.
            if (!base.OnUpdate())
            {
                return false;
            }
            if (IsPause)
            {
                return true;
            }
            if (waitTime > 0)
            {
                waitTime -= Time.deltaTime;
                return true;
            }
            gazePoint = TobiiAPI.GetGazePoint();
            // Skips stale tracker samples and frames before the text grid is shown.
            if (!gazePoint.IsRecent() || !mCharRoot.activeSelf)
            {
                return true;
            }
            pos = gazePoint.Screen;
            // While calibration is running, every sample is consumed by it and none reaches
            // fixation detection.
            if (HandleCalibration(pos))
            {
                return true;
            }

            // A rejected sample changes no state here, so the current fixation segment just
            // continues when later samples come back in range.
            if (IsJumpingTooMuch(pos))
            {
                return true;
            }

            Vector2 currentPoint = pos;

            // The first sample after start, reset or flush opens a new segment.
            if (!inCandidateFixation)
            {
                inCandidateFixation = true;
                fixationBasePoint = currentPoint;
                fixationElapsed = Time.deltaTime;
                fixationPointBuffer.Clear();
                fixationPointBuffer.Add(currentPoint);
            }
            else
            {
                // Compared with the segment's first sample, not its average. With a 50 px
                // threshold, a point 40 px away stays in the segment and one 60 px away closes it.
                float distance = Vector2.Distance(currentPoint, fixationBasePoint);
                if (distance <= FIXATION_DISTANCE_THRESHOLD)
                {
                    // 在注视范围内（抖动）
                    fixationPointBuffer.Add(currentPoint);
                    fixationElapsed += Time.deltaTime;
                }
                else
                {
                    // Closing a segment of at least 0.1 s stores its average, corrected by
                    // offsetPos and converted into pointRoot local coordinates, along with its
                    // duration in milliseconds, and draws a bubble.
                    if (fixationElapsed >= FIXATION_TIME_THRESHOLD)
                    {
                        // 上一段为有效注视点
                        Vector2 averagePos = GetAverageVector(fixationPointBuffer);
                        RectTransformUtility.ScreenPointToLocalPointInRectangle(pointRoot.GetComponent<RectTransform>(),averagePos + offsetPos, mCamera, out averagePos);
                        fixationPositions.Add(averagePos);
                        fixationDurations.Add((int)(fixationElapsed * 1000));
                        CreatRedPoint(averagePos, (int)(fixationElapsed * 1000));
                        if (jumpDistance > 0)
                        {
                            // Converts the accumulated rightward travel into character cells,
                            // rounded up. For example, 130 px in text mode gives ceil(130/60)=3,
                            // and in number mode ceil(130/120)=2.
                            int jumpWordNumber = Mathf.CeilToInt(jumpDistance / (checkMode == 0 ? NUMBER_WIDTH : WORD_WIDTH));
                            jumpDistanceList.Add(jumpWordNumber);
                        }
                        
                        jumpDistance = 0;
                    }

                    // A rightward move adds to the saccade length and ends any regression. A
                    // regression is stored only when its total leftward travel is between 0 and
                    // 240 px, so larger leftward moves are not counted.
                    if (currentPoint.x > fixationBasePoint.x)
                    {
                        jumpDistance += distance;
                        if (backDistance > 0 && backDistance<240)
                        {
                            backDistanceList.Add(backDistance);
                        }
                        backDistance = 0;
                    }
                    else
                    {
                        // A leftward move ends the rightward run, storing it in cells, and adds
                        // its pixel distance to the regression total.
                        if (jumpDistance > 0)
                        {
                            int jumpWordNumber = Mathf.CeilToInt(jumpDistance / (checkMode == 0 ? NUMBER_WIDTH : WORD_WIDTH));
                            jumpDistanceList.Add(jumpWordNumber);
                        }
                        jumpDistance = 0;
                        backDistance += distance;
                    }

                    // 重启新注视段
                    inCandidateFixation = true;
                    // The sample that broke the old segment becomes the base of the new one, so no
                    // sample is lost between segments.
                    fixationBasePoint = currentPoint;
                    fixationElapsed = Time.deltaTime;
                    fixationPointBuffer.Clear();
                    fixationPointBuffer.Add(currentPoint);
                }
            }
            // Converts to a corrected world point and extends the trail; this runs for every
            // accepted sample, fixation or not.
            UpdatePosition(pos);
            DrawLine(pos);
            return true;
        }

        /// <summary>
        /// 构建上传数据
        /// </summary>
        /// <param name="isForceStop"></param>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            // Called only from the recognition success callback, after acCheckStatus is filled;
            // the misreading, accuracy and speed values depend on it.
            base.StructureCheckUpData(isForceStop);

            ReadingAbilityCheck checkData = new ReadingAbilityCheck();
            checkData.ReadingMode = checkMode;
            // Number mode uploads the generated digit string itself, because it is random. Text
            // mode uploads only the passage index into READ_TEXT.
            checkData.ReadingContent = checkMode==0?curReadTextStr:curReadTextIndex.ToString();
            checkData.UnderlinePoints = GetLineDataStr();
            checkData.FixationPoints = GetGazePointsDataStr();
            Debug.Log($"ReadingAbility：注视点={checkData.FixationPoints.Length}==>{checkData.FixationPoints}");
            checkData.FixationTime = GetGazeTimeDataStr();
            checkData.SaccadeDistance = GetJumpDistanceDataStr();
            checkData.SaccadeCount = GetJumpWordNumber();
            checkData.RegressionCount = GetBackWatchNumber();
            checkData.PronunciationSituation = GetAcCheckStatusDataStr();
            Debug.Log($"ReadingAbility：语音识别情况===>{checkData.PronunciationSituation}");
            checkData.TotalReadingTime = GetReadTime();
            Debug.Log($"ReadingAbility：阅读总时长===>{checkData.TotalReadingTime}");
            checkData.TotalWordCount = GetWordNumber();
            Debug.Log($"ReadingAbility：总字数===>{checkData.TotalWordCount}");
            checkData.AvgFixationTimeMs = GetAverageGazeTime();
            Debug.Log($"ReadingAbility：平均注视时间===>{checkData.AvgFixationTimeMs}ms");
            // The average is truncated to int here, after being rounded to 2 decimals.
            checkData.AvgSaccadeShortDistance = (int)GteAverageJumpWordNumber();
            Debug.Log($"ReadingAbility：平均眼跳距离===>{checkData.AvgSaccadeShortDistance}");
            checkData.SaccadeRatePercent = GetJumpWordPercentage();
            Debug.Log($"ReadingAbility：眼跳率===>{checkData.SaccadeRatePercent}%");
            checkData.RegressionRatePer50Words = GetBackWatchPercentage();
            Debug.Log($"ReadingAbility：回视率===>{checkData.RegressionRatePer50Words}/50");
            checkData.ReadingSpeed = GetReadSpeed();
            Debug.Log($"ReadingAbility：阅读速度===>{checkData.ReadingSpeed}");
            checkData.MisreadingCount = GetMisstakeWordNumber();
            Debug.Log($"ReadingAbility：错误次数===>{checkData.MisreadingCount}");
            checkData.AccuracyPercent = GetAccuracy();
            Debug.Log($"ReadingAbility：正确率===>{checkData.AccuracyPercent}");
            checkData.VoiceNumber = acFileName;
            // Attaches the filled data to the shared request that EndCheckAc sends.
            CurCheckUpReq.MReading = checkData;
        }

        public override void CheckOver(bool isForceStop = false)
        {
            // Stops audio, pauses collection and opens a loading panel, then hands off to
            // recognition. The panel is closed by the recognition success or error callback.
            VSingleton<AudioManager>.Instance.StopAudio();
            SetIsPause(true);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_OPEN,
                LoadingPanelParam.Get().Init("正在结算中，请稍后", 999f, float.MaxValue, 0f, false));
            EndCheckAc(isForceStop);
            // Removes the gaze plot created in Init.
            GameObjectTool.DestoryAllChild(GameObject.Find("Gaze").transform);
        }

        private void OnStartCheck()
        {
            // An age group must be chosen. SixDown selects number mode (0) and SixUp selects text
            // mode (1).
            if (!sixDownToggle.isOn && !sixUpToggle.isOn)
            {
                CommonTools.OneBtnTip("请先选择检查年龄组！！！");
                return;
            }
            checkMode = sixDownToggle.isOn ? 0 : 1;
            // The device name is stored because the start, stop and reset calls all look up the
            // microphone by name.
            acDeviceName = selectDeviceDp.options[selectDeviceDp.value].text;
            // The grid is built before unpausing, so the first gaze frame has mCharGos[0] to
            // calibrate against.
            MInitControl();
            selectModeView.SetActive(false);
            SetIsPause(false);
            StartCheckAc();
            
        }

        public override void OnResetButton()
        {
            // Reset is ignored before start and after the check ends, while the view is paused.
            if (IsPause)
            {
                return;
            }
            base.OnResetButton();
            // Clears all visuals and the tracker, restarts the microphone, then ReserData replaces
            // the lists and re-arms the wait and calibration.
            FlushCurrentFixation();
            ClearCurrentLine();
            ClearGazePoints();
            mGazePlotTracker.Clear();
            MicrophoneTools.StopMic(acDeviceName);
            StartCheckAc();
            ReserData();
        }

        private void OnEndBt()
        {
            if (IsPause)
            {
                return;
            }

            // Ending is blocked during the start wait, before any gaze has been collected.
            if (waitTime > 0)
            {
                return;
            }

            CheckOver();
        }
        private void OnModeToggleChanged(bool value)
        {
            sixDownSelectGo.SetActive(sixDownToggle.isOn);
            sixUpSelectGo.SetActive(sixUpToggle.isOn);
        }


        private void ShowSelectModeView()
        {
            // Clears both toggles so a group must be chosen again each time the view opens.
            sixDownToggle.isOn = false;
            sixDownSelectGo.SetActive(false);
            sixUpToggle.isOn = false;
            sixUpSelectGo.SetActive(false);
            string[] deviceArr = MicrophoneTools.GetMicrophones();
            // With no microphone found, a tip is shown and the selection view stays hidden, so the
            // check cannot start.
            if (deviceArr.Length == 0)
            {
                CommonTools.OneBtnTip("未检测到录音设备！！");
                return;
            }
            List<TMP_Dropdown.OptionData> optionDatas = new List<TMP_Dropdown.OptionData>();
            for (int i = 0; i < deviceArr.Length; i++)
            {
                optionDatas.Add(new TMP_Dropdown.OptionData(deviceArr[i]));
            }
            selectDeviceDp.options = optionDatas;
            selectDeviceDp.value = 0;
            selectModeView.SetActive(true);
        }

        private void RefreshReadText()
        {
            mCharRoot.SetActive(true);
            GameObject charItem;
            for (int i = 0; i < curReadText.Count; i++)
            {
                // Reuses pooled character objects, creating one only when the pool is shorter than
                // the text, and hides any extra pooled objects afterwards.
                if (mCharGos.Count <= i)
                {
                    charItem = GameObjectTool.AddChild(mCharRoot,mCharItem);
                    mCharGos.Add(charItem);
                }
                else
                {
                    charItem = mCharGos[i];
                }
                charItem.SetActive(true);
                charItem.GetComponent<TextMeshProUGUI>().text = curReadText[i];
                // Digits use 80 pt in their wider cells and characters use 48 pt.
                charItem.GetComponent<TextMeshProUGUI>().fontSize = checkMode == 0 ? 80 : 48;
            }
            for (int i = curReadText.Count; i < mCharGos.Count; i++)
            {
                mCharGos[i].SetActive(false);
            }
        }

        private void CreatRedPoint(Vector3 pos,int tm)
        {
            // The bubble is a copy of the redPoint template placed under pointRoot; its side
            // length grows with fixation duration.
            GameObject point = GameObjectTool.AddChild(pointRoot,redPoint);
            float scale = CalculateLogarithmicScale(tm);
            point.GetComponent<RectTransform>().sizeDelta = new Vector2(20 * scale,20 * scale);
            point.transform.localPosition = pos;
        }

        /// <summary>
        /// 绘制凝视线
        /// </summary>
        /// <param name="worldPos"></param>
        private void DrawLine(Vector3 worldPos)
        {
            // The trail object is created lazily on the first point after start or
            // ClearCurrentLine; sortingOrder 1 draws it above default-order renderers.
            if (mLineGo == null)
            {
                var line = Object.Instantiate(trailPrefab,parentLine);
                line.GetComponent<LineRenderer>().sortingOrder = 1;
                curCopyDrawLine = GameObjectTool.GetOrAddComponent<CopyDrawLine>(line);
                mLineGo = line;
            }
            lineDatas.Add((float)Math.Round(worldPos.x,2));
            lineDatas.Add((float)Math.Round(worldPos.y,2));
            curCopyDrawLine.OnDraw(worldPos);
        }

        private void RefreshTimeLeftTx()
        {
            // Elapsed seconds are counted against MAX_CHECK_TIME directly; the text turns red at 3
            // seconds or less.
            var secondLeft = MAX_CHECK_TIME - CurPassTotalTime;
            if (secondLeft > 3)
            {
                timeLeftTx.text = $"剩余时间：{Tool.ConvertSecondsToTimeString(secondLeft)}";
            }
            else
            {
                timeLeftTx.text = $"剩余时间：<color=red>{Tool.ConvertSecondsToTimeString(secondLeft)}</color>";
            }
        }

        private void ClearCurrentLine()
        {
            if (mLineGo != null)
            {
                // The references are nulled so DrawLine creates a fresh trail next time.
                Object.Destroy(mLineGo);
                mLineGo = null;
                curCopyDrawLine = null;
            }
            lineDatas.Clear();
        }

        /// <summary>
        /// 清除注视泡
        /// </summary>
        private void ClearGazePoints()
        {
            // Removes every fixation bubble under pointRoot.
            GameObjectTool.DestoryAllChild(pointRoot.transform);
            lineDatas.Clear();
        }

        private void StartCheckAc()
        {
            // The returned clip is kept in audioClip; EndCheckAc later saves it and sends it for
            // recognition.
            audioClip = MicrophoneTools.StartMic(acDeviceName, true, 120, 16000);
        }

        private void EndCheckAc(bool isForceStop)
        {
            MicrophoneTools.StopMic(acDeviceName);
            // Number mode sends the digits as Chinese numerals, so the reference text matches what
            // the reader speaks aloud.
            string mReferenceText = checkMode == 0 ? NumberListToStr() : curReadTextStr;
            // The file name is built from the person id and the current time in seconds, and is
            // uploaded as VoiceNumber so the saved wav can be matched to the record.
            acFileName = $"{CurrentCheckArg.Peopleid}_{Tool.GetSecondByDateTime(DateTime.Now)}.wav";
            WavUtility.SaveToWav(audioClip,saveDirectory,acFileName,true,0.001f,0.05f);
            VSingleton<ISE_New>.Instance.ISE_SA(mReferenceText, audioClip, (List<string> words,
                List<int> status,
                string content) =>
            {
                Debug.Log($"ReadingAbility:语音识别结果=====>{content}");
                // The status list from recognition is stored before StructureCheckUpData runs,
                // because the misreading and accuracy values count entries in it.
                acCheckStatus = status;
                try
                {
                    StructureCheckUpData(isForceStop);
                    BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)CheckUpCmd.CmdWinCheckupReq,
                        (ushort)WinCheckupChildCmd.ChildCmdReadingAbilityReq, CurCheckUpReq);
                    PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    // The exception is logged and rethrown, and the loading panel close call after
                    // the failing line does not run.
                    throw;
                }
            }, (err) =>
            {
                // On recognition failure, nothing is built or sent; only the loading panel is
                // closed and a tip is shown.
                Debug.LogError($"ReadingAbility:语音识别失败================================>");
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE);
                CommonTools.OneBtnTip("语音识别失败，请重新检查！！");
            }, (pro) =>
            {
                PanelEventsCenter.sNotifier.DispatchCmdFloat(PanelEvents.PANEL_LOADING_CHANGE,pro);
            });
        }
        private Vector2 GetAverageVector(List<Vector2> vectors)
        {
            // An empty or null list gives zero instead of dividing by zero.
            if (vectors == null || vectors.Count == 0)
            {
                return Vector2.zero;
            }
            Vector2 sum = Vector2.zero;
            foreach (var v in vectors)
            {
                sum += v;
            }
            return sum / vectors.Count;
        }

        private List<string> GenerateNumberList()
        {
            List<string> resultList = new List<string>(50);
            int spaceMaxNumberCount = 2; // 允许的最多连续空格个数
            int currentSpaceCount = 0; // 当前已经连续空格数
            var random = new System.Random();
            for (int i = 0; i < 50; i++)
            {
                // The first entry is always a digit, and at most 2 spaces appear in a row.
                // Otherwise Next(14) yields 10–13 with probability 4/14, and each of those becomes
                // a space.
                bool canBeSpace = i != 0 && currentSpaceCount < spaceMaxNumberCount;            
                int curResult = random.Next(canBeSpace ? 14 : 10);
                if (curResult >= 10)
                {
                    resultList.Add(" ");
                    currentSpaceCount++;
                }
                else
                {
                    resultList.Add(curResult.ToString());
                    currentSpaceCount = 0;
                }
            }
            return resultList;
        }

        /// <summary>
        /// Maps each digit string to its Chinese numeral; spaces and anything else pass through
        /// unchanged.
        /// </summary>
        private string NumberListToStr()
        {
            List<string> stringList = new List<string>();
            for (int i = 0; i < curReadText.Count; i++)
            {
                if (curReadText[i] == "0")
                {
                    stringList.Add("零");
                }
                else if(curReadText[i] ==  "1")
                {
                    stringList.Add("一");
                }
                else if(curReadText[i] == "2")
                {
                    stringList.Add("二");
                }
                else if(curReadText[i] == "3")
                {
                    stringList.Add("三");
                }
                else if(curReadText[i] == "4")
                {
                    stringList.Add("四");
                }
                else if(curReadText[i] == "5")
                {
                    stringList.Add("五");
                }
                else if(curReadText[i] == "6")
                {
                    stringList.Add("六");
                }
                else if(curReadText[i] == "7")
                {
                    stringList.Add("七");
                }
                else if(curReadText[i] == "8")
                {
                    stringList.Add("八");
                }
                else if(curReadText[i] == "9")
                {
                    stringList.Add("九");
                }
                else
                {
                    stringList.Add(curReadText[i]);
                }
            }
            return string.Concat(stringList);
        }

        /// <summary>
        /// 校正
        /// </summary>
        /// <param name="gazeScreenPos"></param>
        /// <returns></returns>
        private bool HandleCalibration(Vector2 gazeScreenPos)
        {
            // Calibration is done once gazeTime drops to zero; after that, samples pass through.
            if (gazeTime <= 0)
            {
                return false;
            }
            // Only frames with gaze within 100 px of the first character count down the timer and
            // record an offset. At 60 fps that takes about 18 such frames.
            Vector2 correctPos = mCamera.WorldToScreenPoint(mCharGos[0].transform.position);
            float dist = Vector2.Distance(gazeScreenPos, correctPos);
            if(dist < 100f)
            {
                gazeTime -= Time.deltaTime;
                if (offsetPositons == null)
                {
                    offsetPositons = new List<Vector2>();
                }
                offsetPositons.Add(correctPos-gazeScreenPos);
            }
            if (gazeTime <= 0)
            {
                // The offset is the mean of target minus gaze, so adding it to later gaze points
                // shifts them onto the target. It is also given to the gaze plot.
                offsetPos = GetAverageVector(offsetPositons);
                Gaze.Offset = offsetPos;
            }
            return true;
        }

        /// <summary>
        /// 是否在处理跳行
        /// </summary>
        /// <param name="gazeScreenPos"></param>
        /// <returns></returns>
        private bool IsJumpingTooMuch(Vector2 gazeScreenPos)
        {
            // The vertical limit is 200 px in number mode, with its wider row spacing, and 150 px
            // in text mode.
            float yabuzi = checkMode == 0 ? 200f : 150f;
            if (prePosY != float.MaxValue)
            {
                // A rejected sample does not update prePosY, so later samples are still compared
                // with the last accepted height. Gaze must come back within the limit before
                // samples are accepted again.
                if (Mathf.Abs(prePosY - gazeScreenPos.y) > yabuzi)
                {
                    return true;
                }
            }
            prePos = gazeScreenPos;
            prePosY = gazeScreenPos.y;
            return false;
        }

        /// <summary>
        /// 更新坐标
        /// </summary>
        /// <param name="screenPos"></param>
        private void UpdatePosition(Vector2 screenPos)
        {
            screenPos += offsetPos;
            // A z of 10 places the point 10 units in front of the camera when ScreenToWorldPoint
            // converts it.
            screenPos = new Vector3(screenPos.x, screenPos.y, 10);
            pos = mCamera.ScreenToWorldPoint(screenPos);
        }

        private List<string> SplitToCharacters(string text)
        {
            List<string> characters = new List<string>();
            // Splits per UTF-16 char, so each passage character, including punctuation, gets its
            // own cell.
            foreach (char c in text) 
            {
                characters.Add(c.ToString());
            }
            return characters;
        }

        public void FlushCurrentFixation()
        {
            // Records an open segment of at least 0.1 s. This stores the raw screen-space average,
            // without the offset and local conversion OnUpdate applies, then clears the segment so
            // the next sample opens a new one.
            if (inCandidateFixation)
            {
                if (fixationElapsed >= FIXATION_TIME_THRESHOLD)
                {
                    Vector2 averagePos = GetAverageVector(fixationPointBuffer);
                    fixationPositions.Add(averagePos);
                    fixationDurations.Add((int)(fixationElapsed * 1000));
                    UnityEngine.Debug.Log($"[Fixation Flushed] pos={averagePos} duration={fixationElapsed:F3}s");
                }
                inCandidateFixation = false;
                fixationPointBuffer.Clear();
                fixationElapsed = 0;
                fixationBasePoint = Vector2.zero;
            }
        }
        private float CalculateLogarithmicScale(int tm)
        {
            // Divides duration in ms by 60, then scale = 1 + ln(1 + ratio), capped at 6. For
            // example, 300 ms gives 1 + ln 6 ≈ 2.79, a 56 px bubble. The cap is reached at about
            // 8.8 s.
            float timeRatio = tm / WORD_WIDTH;
            return Mathf.Min(1 + Mathf.Log(1 + timeRatio) , 6);
        }

        /// <summary>
        /// 获取轨迹数据
        /// </summary>
        /// <returns></returns>
        private string GetLineDataStr()
        {
            List<float> sendLineDatas = new List<float>();
            // Above 8 floats, only indices that are multiples of 8 (always x values) are kept,
            // each with its y. For example, 20 floats (10 points) keep points 0, 4 and 8, giving 6
            // floats. At 8 floats or fewer, all are sent.
            if (lineDatas.Count > DATA_SEGMENT)
            {
                for (int i = 0; i < lineDatas.Count; i++)
                {
                    if (i % DATA_SEGMENT == 0)
                    {
                        sendLineDatas.Add(lineDatas[i]);
                        sendLineDatas.Add(lineDatas[i + 1]);
                    }
                }
                return JsonConvert.SerializeObject(sendLineDatas);
            }
            else
            {
                return JsonConvert.SerializeObject(lineDatas);
            }
        }

        private string GetGazePointsDataStr()
        {
            XList<float> gazePoints = new();
            Debug.Log($"ReadingAbility：注视点个数===========================================》{fixationPositions.Count}");
            // Flattened to alternating x,y values rounded to 2 decimals, in pointRoot local
            // coordinates for fixations closed in OnUpdate.
            for (int i = 0; i < fixationPositions.Count; i++)
            {
                Vector2 gazePoint = fixationPositions[i];
                gazePoints.Add((float)Math.Round(gazePoint.x,2));
                gazePoints.Add((float)Math.Round(gazePoint.y,2));
            }

            return JsonConvert.SerializeObject(gazePoints);
        }

        private string GetGazeTimeDataStr()
        {
            return JsonConvert.SerializeObject(fixationDurations);
        }

        private string GetJumpDistanceDataStr()
        {
            return JsonConvert.SerializeObject(jumpDistanceList);
        }

        private string GetAcCheckStatusDataStr()
        {
            return JsonConvert.SerializeObject(acCheckStatus);
        }

        /// <summary>
        /// 字数
        /// </summary>
        /// <returns></returns>
        private int GetWordNumber()
        {
            // Spaces in number mode are not counted. In text mode every character counts,
            // punctuation included.
            int result = 0;
            foreach (var text in curReadText)
            {
                if (text != " ")
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 平均注视时间
        /// </summary>
        /// <returns></returns>
        private int GetAverageGazeTime()
        {
            if (fixationDurations == null || fixationDurations.Count == 0)
            {
                return 0;
            }
            // Mean fixation length in ms, truncated to int.
            return (int)fixationDurations.Average();
        }

        /// <summary>
        /// 平均眼跳距离
        /// </summary>
        /// <returns></returns>
        private float GteAverageJumpWordNumber()
        {
            if (jumpDistanceList == null || jumpDistanceList.Count == 0)
            {
                return 0;
            }
            // Mean saccade length in character cells, rounded to 2 decimals.
            return (float)Math.Round( jumpDistanceList.Average(),2);
        }

        /// <summary>
        /// 眼条数
        /// </summary>
        /// <returns></returns>
        private int GetJumpWordNumber()
        {
            // Total count minus the count reported by the gaze plot tracker; this value is
            // uploaded as SaccadeCount.
            return GetWordNumber()- mGazePlotTracker.GetReadedWordNumer();
        }

        /// <summary>
        /// 眼跳率
        /// </summary>
        /// <returns></returns>
        private int GetJumpWordPercentage()
        {
            // Skipped count as a rounded percent of the total. For example, 30 of 150 gives 20.
            return (int)Math.Round(GetJumpWordNumber()*1f / GetWordNumber() * 100);
        }

        /// <summary>
        /// 回视距离或者回视个数
        /// </summary>
        /// <returns></returns>
        private int GetBackWatchNumber()
        {
            // The number of stored regressions; their distances themselves are not uploaded.
            return backDistanceList.Count;
        }

        /// <summary>
        /// 回视率
        /// </summary>
        /// <returns></returns>
        private float GetBackWatchPercentage()
        {
            // Regressions per 50 counted characters. For example, 12 regressions over 150
            // characters gives 4.0.
            return (float)Math.Round(GetBackWatchNumber() * 1f / GetWordNumber() * 50, 2);
        }

        /// <summary>
        /// 阅读时间
        /// </summary>
        /// <returns></returns>
        private int GetReadTime()
        {
            // Elapsed whole seconds of the run, the same counter the time limit uses.
            return CurPassTotalTime;
        }

        /// <summary>
        /// 阅读速度
        /// </summary>
        private float GetReadSpeed()
        {
            // Correctly read count times 60, divided by elapsed seconds, gives a per-minute rate.
            // For example, (150-6)*60/90 = 96.0.
            return (float)Math.Round((GetWordNumber() - GetMisstakeWordNumber()) * 1f* WORD_WIDTH / GetReadTime(), 2);
        }

        /// <summary>
        /// 误读个数
        /// </summary>
        /// <returns></returns>
        private int GetMisstakeWordNumber()
        {
            int result = 0;
            foreach (var value in acCheckStatus)
            {
                // Any status above zero from the pronunciation evaluation counts as one misread.
                if (value > 0)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 正确率
        /// </summary>
        /// <returns></returns>
        private int GetAccuracy()
        {
            // For example, 6 misreads in 150 characters gives 100 - 4 = 96.
            return (100 - (int)Math.Round((GetMisstakeWordNumber() * 1f / GetWordNumber() * 100)));
        }
    }
}
