/*
 * Runs a point-placement test in which, for each configured range group, the player moves a cross
 * that follows the mouse onto twelve targets shown one after another and clicks each one, and the
 * offset of every click from its target is recorded. InitData reads CurrentCheckArg.MMulti into
 * fields and calls SetRangeImage, which chains into SetImage and SetActiveCircleChild to load
 * sprites and pick the first target. OnUpdate drives flashing, cursor following and click
 * detection, and SetPosition records each click and advances through targets and range groups.
 * When the last group is done, StepOver serializes the data to JSON in mResult or mResult_right,
 * and StructureCheckUpData copies both into the check-up request. With WorseEye 2 the whole
 * sequence runs twice, first with mIsBadLeftEye false and then with it true.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using Newtonsoft.Json;
using TMPro;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Holds all per-check state in fields; InitData and OnResetButton both rebuild most of it
    /// before the first target is shown.
    /// </summary>
    public class StaticPositionCheckView : CheckTypeUIBaseView
    {
        private GameObject mBig;
        private GameObject mSmall;
        private GameObject mMed;
        private GameObject mClick;
        private GameObject mCross;
        private int mDistance;
        private bool mIsBadLeftEye;
        /// <summary>
        /// TargetStatus from the config; the value 1 makes the current target shake and turns off
        /// target flashing.
        /// </summary>
        private int mIconState;
        /// <summary>
        /// TargetSize from the config; 0 and 1 pick the xiao and zhong sprite names, and any other
        /// value picks the da names.
        /// </summary>
        private int mIconSize;
        /// <summary>
        /// CheckMode from the config; 1 shows every target of the group at once, and 0 shows only
        /// the current one.
        /// </summary>
        private int mCheckMode;
        /// <summary>
        /// WorseEyeBlink from the config; 1, 2 or 3 toggles the click object every 0.33, 0.2 or 0.1
        /// seconds, and any other value leaves it steady.
        /// </summary>
        private int mBadEyeFlash;
        /// <summary>
        /// Targets of the current group not yet clicked; SetPosition removes each clicked target,
        /// so the list shrinks from the group's child count.
        /// </summary>
        private List<GameObject> mCircleList = new List<GameObject>();
        /// <summary>
        /// Index into mCircleList of the current target, drawn at random.
        /// </summary>
        private int mCurIndexCircle;
        private bool mCircleFlash = false;
        private bool mShake = false;
        private float mCircleFlashTm;
        private bool mCrossFlash = false;
        private float mCrossFlashTm;
        private Camera camera;
        private bool mIsFinish;
        private bool mIsFollowe = false;
        /// <summary>
        /// Click positions truncated to integers, ordered by queue value 0 to 11 within each batch
        /// of twelve and copied from dic.
        /// </summary>
        private List<Vector3> mPos_Click = new List<Vector3>();

        private List<Vector3> mInitPos_Circle = new List<Vector3>();
        private int mClickCount = 0;

        /// <summary>
        /// Range indices 0, 1 and 2 taken from the bits of SpaceRange; it must hold at least one
        /// entry, because mCurRange indexes it directly.
        /// </summary>
        private List<int> mRangeList = new List<int>();
        /// <summary>
        /// Position in mRangeList; advanced after every twelve clicks.
        /// </summary>
        private int mCurRange;

        /// <summary>
        /// JSON of the pass run with mIsBadLeftEye true; sent as Result.
        /// </summary>
        private string mResult;
        /// <summary>
        /// JSON of the pass run with mIsBadLeftEye false; sent as Rightresult.
        /// </summary>
        private string mResult_right = "";

        /// <summary>
        /// Per-click offsets scaled by 1.75/36 and truncated; StepOver averages them per range
        /// group.
        /// </summary>
        private List<float> mVerticlePos = new List<float>();
        private List<float> mHorizPos = new List<float>();
        /// <summary>
        /// Per-click offsets without scaling, truncated to integers and written to the JSON one by
        /// one.
        /// </summary>
        private List<float> mVerticlePos_real = new List<float>();
        private List<float> mHorizPos_real = new List<float>();

        /// <summary>
        /// Tween of the current target's shake; each shake leg reassigns it, so Pause, Play and
        /// Kill act on the leg that is running.
        /// </summary>
        private Tweener moveTw;
        private Tweener moveTw_Cross;
        /// <summary>
        /// Queue value of every target shown, in order; written to the JSON.
        /// </summary>
        private List<int> mQueList = new List<int>();
        /// <summary>
        /// Queue values 0 to 11 not yet used in the current group; one is removed per target, and
        /// the list is refilled once it is empty.
        /// </summary>
        private List<int> mCircleQue = new List<int>();
        /// <summary>
        /// Click position per queue value for the current batch; Dictionary.Add throws if the same
        /// queue value is recorded twice before the batch is cleared.
        /// </summary>
        private Dictionary<int, Vector3> dic = new Dictionary<int, Vector3>();

        private bool mIsTwice;//是否为双眼检查
        private bool mIsOver;

        private string[] fontStrs;
        private GameObject animTx;
        private Image animPanel;
        private bool openAnima = false;
        /// <summary>
        /// Timer for the notice panel; OnUpdate disables the panel's Image after two seconds.
        /// </summary>
        private float cd = 0;
        private Material SingleMaterial;
        private Material DoubleMaterial;
        /// <summary>
        /// True when UserPermission.IsShow is 1; selects the _pz sprites, a grey root tint and the
        /// pixel materials.
        /// </summary>
        private bool is3D;

        public StaticPositionCheckView()
        {
            SetPanelPrefabPath("UI/Check/StaticPositionCheck/StaticPositionCheck");
        }

        /// <summary>
        /// InitData uses the group objects, the click objects and animTx, so they must be looked up
        /// first.
        /// </summary>
        public override void Init()
        {
            base.Init();
            mBig = GameObjectTool.FindChildObj(Root, "Big");
            mSmall = GameObjectTool.FindChildObj(Root, "Small");
            mMed = GameObjectTool.FindChildObj(Root, "Med");
            mClick = GameObjectTool.FindChildObj(Root, "click");
            mCross = GameObjectTool.FindChildObj(Root, "click/cross");
            animPanel = GameObjectTool.FindChildObj(Root, "fontPanel").GetComponent<Image>();
            animTx = GameObjectTool.FindChildObj(Root, "fontPanel/Text").gameObject;
            InitData();
        }

        /// <summary>
        /// Copies the check configuration unchanged, plus the two JSON strings, into the request;
        /// until StepOver stores a result, the matching string stays empty.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            IxriTro.WinCheckup.MultiPointCheck multiCheck = new IxriTro.WinCheckup.MultiPointCheck
            { 
                CheckDistance = CurrentCheckArg.MMulti.CheckDistance,
                CheckMode = CurrentCheckArg.MMulti.CheckMode,
                SpaceRange = CurrentCheckArg.MMulti.SpaceRange,
                TargetSize = CurrentCheckArg.MMulti.TargetSize,
                TargetStatus = CurrentCheckArg.MMulti.TargetStatus,
                WorseEye = CurrentCheckArg.MMulti.WorseEye,
                WorseEyeBlink = CurrentCheckArg.MMulti.WorseEyeBlink,
                Result = mResult,
                Rightresult = mResult_right
            };
            CurCheckUpReq.MMultipoint = multiCheck;
        }

        private void InitData()
        {
            // 3D mode tints the root Image grey (201/255 per channel) and changes the sprite and
            // material choices in SetImage.
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            if (is3D)
            {
                Root.GetComponent<Image>().color = new Color(201 / 255f, 201 / 255f, 201 / 255f, 255 / 255f);
            }
            // GameObject.Find returns null when no active object named Camera exists, and
            // GetComponent would then throw.
            camera = GameObject.Find("Camera").GetComponent<Camera>();
            fontStrs = new string[] { "当前为右眼检查。", "当前为左眼检查。" };
            mQueList = new List<int>();
            mCircleQue = new List<int>();
            // Queue values 0 to 11 for the first group.
            for (int i = 0; i < 12; i++)
            {
                mCircleQue.Add(i);
            }
            mIsOver = false;
            mResult = "";
            mResult_right = "";
            mCircleFlash = false;
            mCrossFlash = false;
            mCircleList = new List<GameObject>();
            mPos_Click = new List<Vector3>();
            mInitPos_Circle = new List<Vector3>();
            mRangeList = new List<int>();
            mVerticlePos = new List<float>();
            mHorizPos = new List<float>();
            mVerticlePos_real = new List<float>();
            mHorizPos_real = new List<float>();

            // Bits 1, 2 and 3, as BitUtil.GetBit numbers them, add range indices 0, 1 and 2 in
            // that order; for example, bits 1 and 3 set give [0, 2], so the Small and Big groups
            // run and Med is skipped.
            int i_range = CurrentCheckArg.MMulti.SpaceRange;
            if (BitUtil.GetBit((uint)i_range, 1))
            {
                mRangeList.Add(0);
            }
            if (BitUtil.GetBit((uint)i_range, 2))
            {
                mRangeList.Add(1);
            }
            if (BitUtil.GetBit((uint)i_range, 3))
            {
                mRangeList.Add(2);
            }
            // WorseEye 2 runs two passes, starting with mIsBadLeftEye false; 1 runs a single pass
            // with it false; any other value runs a single pass with it true.
            if (CurrentCheckArg.MMulti.WorseEye == 2)
            {
                mIsBadLeftEye = false;
                mIsTwice = true;
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[0];
            }
            else if (CurrentCheckArg.MMulti.WorseEye == 1)
            {
                mIsBadLeftEye = false;
                mIsTwice = false;
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[0];
            }
            else
            {
                mIsBadLeftEye = true;
                mIsTwice = false;
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[1];
            }

            // Shows the notice text for two seconds, counted in OnUpdate.
            openAnima = true;
            cd = 0;

            mIconState = CurrentCheckArg.MMulti.TargetStatus;
            mIconSize = CurrentCheckArg.MMulti.TargetSize;
            mCheckMode = CurrentCheckArg.MMulti.CheckMode;
            mBadEyeFlash = CurrentCheckArg.MMulti.WorseEyeBlink;
            // Only these three values start the click object blinking; OnUpdate picks the interval
            // from mBadEyeFlash.
            if (mBadEyeFlash == 1 || mBadEyeFlash == 2 || mBadEyeFlash == 3)
            {
                mCrossFlash = true;
            }
            SetRangeImage();
        }
        /// <summary>
        /// 设置范围
        /// </summary>
        private void SetRangeImage()
        {
            // Range index 0 uses the Small children, 1 uses Med and 2 uses Big; the chosen group's
            // children fill mCircleList in hierarchy order, and queue values 0 to 11 refer to that
            // order.
            mCircleList.Clear();
            SetActiveOfCircle();
            int n = mRangeList[mCurRange] == 0 ? mSmall.transform.childCount : mRangeList[mCurRange] == 1 ? mMed.transform.childCount : mBig.transform.childCount;
            GameObject obForCircle = mRangeList[mCurRange] == 0 ? mSmall : mRangeList[mCurRange] == 1 ? mMed : mBig;
            for (int i = 0; i < n; i++)
            {
                mCircleList.Add(obForCircle.transform.GetChild(i).gameObject);
                mInitPos_Circle.Add(obForCircle.transform.GetChild(i).localPosition);
            }
            SetImage();
        }
        private void SetActiveOfCircle()
        {
            GameObjectTool.SetActiveSelf(mSmall, mRangeList[mCurRange] == 0);
            GameObjectTool.SetActiveSelf(mMed, mRangeList[mCurRange] == 1);
            GameObjectTool.SetActiveSelf(mBig, mRangeList[mCurRange] == 2);
        }
        /// <summary>
        /// Picks sprite names from the eye flag and mIconSize: outside 3D, mIsBadLeftEye true adds
        /// the _2 suffix, and in 3D both eyes use the _pz names. For example, mIconSize 1 outside
        /// 3D with mIsBadLeftEye false gives yuan_zhong and shi_zhong.
        /// </summary>
        private void SetImage()
        {
            string str_circle = "";
            string str_cross = "";
            if (mIsBadLeftEye)
            {
                if (mIconSize == 0)
                {
                    if (is3D)
                    {
                        str_circle = "yuan_xiao_pz";
                        str_cross = "shi_xiao_pz";
                    }
                    else
                    {
                        str_circle = "yuan_xiao_2";
                        str_cross = "shi_xiao_2";
                    }
                }
                else if (mIconSize == 1)
                {
                    if (is3D)
                    {
                        str_circle = "yuan_zhong_pz";
                        str_cross = "shi_zhong_pz";
                    }
                    else
                    {
                        str_circle = "yuan_zhong_2";
                        str_cross = "shi_zhong_2";
                    }
                }
                else
                {
                    if (is3D)
                    {
                        str_circle = "yuan_da_pz";
                        str_cross = "shi_da_pz";
                    }
                    else
                    {
                        str_circle = "yuan_da_2";
                        str_cross = "shi_da_2";
                    }
                }
            }
            else
            {
                if (mIconSize == 0)
                {
                    if (is3D)
                    {
                        str_circle = "yuan_xiao_pz";
                        str_cross = "shi_xiao_pz";
                    }
                    else
                    {
                        str_circle = "yuan_xiao";
                        str_cross = "shi_xiao";
                    }
                }
                else if (mIconSize == 1)
                {
                    if (is3D)
                    {
                        str_circle = "yuan_zhong_pz";
                        str_cross = "shi_zhong_pz";
                    }
                    else
                    {
                        str_circle = "yuan_zhong";
                        str_cross = "shi_zhong";
                    }
                }
                else
                {
                    if (is3D)
                    {
                        str_circle = "yuan_da_pz";
                        str_cross = "shi_da_pz";
                    }
                    else
                    {
                        str_circle = "yuan_da";
                        str_cross = "shi_da";
                    }
                }
            }
            mCross.GetComponent<Image>().sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/Check/StaticPositionCheck/{0}", str_cross), "png"));

            for (int i = 0; i < mCircleList.Count; i++)
            {
                mCircleList[i].GetComponent<Image>().sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/Check/StaticPositionCheck/{0}", str_circle), "png"));
                GameObjectTool.SetNativeSizeSelf(mCircleList[i].GetComponent<Image>());//图片原始大小
                // Mode 1 shows every target now; mode 0 hides them all, and SetActiveCircleChild
                // then shows only the chosen one.
                GameObjectTool.SetActiveSelf(mCircleList[i], mCheckMode == 1);
            }

            // In 3D the cross and the targets always get different materials, and the choice flips
            // with both Polarizedtype and the eye flag: Polarizedtype 0 with mIsBadLeftEye true
            // gives the cross DoublePixel and the targets SinglePixel, and with mIsBadLeftEye
            // false the reverse.
            if (is3D)
            {
                SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel","mat"));
                DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));
                if (mIsBadLeftEye)
                {
                    mCross.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    for (int i = 0; i < mCircleList.Count; i++)
                    {
                        mCircleList[i].GetComponent<Image>().sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/Check/StaticPositionCheck/{0}", str_circle), "png"));
                        GameObjectTool.SetNativeSizeSelf(mCircleList[i].GetComponent<Image>());//图片原始大小
                        GameObjectTool.SetActiveSelf(mCircleList[i], mCheckMode == 1);
                        mCircleList[i].GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                    }
                }
                else
                {
                    mCross.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                    for (int i = 0; i < mCircleList.Count; i++)
                    {
                        mCircleList[i].GetComponent<Image>().sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/Check/StaticPositionCheck/{0}", str_circle), "png"));
                        GameObjectTool.SetNativeSizeSelf(mCircleList[i].GetComponent<Image>());//图片原始大小
                        GameObjectTool.SetActiveSelf(mCircleList[i], mCheckMode == 1);
                        mCircleList[i].GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    }
                }
            }
            SetActiveCircleChild();
        }

        /// <summary>
        /// Queue value of the current target; used as its dic key when it is clicked.
        /// </summary>
        private int mCurQueIndex;
        /// <summary>
        /// 随机，激活光圈
        /// </summary>
        private void SetActiveCircleChild()
        {
            // The same random index is later removed from mCircleList in SetPosition and here from
            // mCircleQue, so both lists shrink in step, and for a group of twelve children the
            // queue value is the target's original child index. For example, picking index 5 first
            // records 5; picking index 5 again next records 6.
            mCurIndexCircle = UnityEngine.Random.Range(0, mCircleList.Count);
            // Refilling here covers the start of a new group or pass, after the previous twelve
            // removals emptied the queue.
            if (mCircleQue.Count <= 0)
            {
                for (int i = 0; i < 12; i++)
                {
                    mCircleQue.Add(i);
                }
            }
            mCurQueIndex = mCircleQue[mCurIndexCircle];
            mQueList.Add(mCircleQue[mCurIndexCircle]);
            mCircleQue.RemoveAt(mCurIndexCircle);

            // In mode 0 only the chosen target becomes visible; in mode 1 every target is already
            // shown and the chosen one flashes unless it shakes.
            if (mCheckMode == 0)
            {
                GameObjectTool.SetActiveSelf(mCircleList[mCurIndexCircle], true);
                mCircleFlash = false;
            }
            else
            {
                mCircleFlash = mIconState != 1;//为1时不闪烁
            }

            // The shake tweens restart themselves forever and StopShake only pauses them: the
            // last target's is killed before the next target's starts, and the cross keeps its
            // one shake.
            if (mIconState == 1)//摇晃
            {
                mShake = true;
                if (moveTw != null)
                {
                    moveTw.Kill();
                }
                ShakeCross(mCircleList[mCurIndexCircle], 0);
                if (moveTw_Cross == null)
                {
                    ShakeCross(mCross, 1);
                }
                StartShake(0);
                StartShake(1);
            }
            else
            {
                mShake = false;
            }
        }

        private bool mIsForbidClick = false;

        /// <summary>
        /// Each call moves the object 10 units left over 0.2 seconds, then 10 units right from
        /// where it ended, then calls itself again, so the object swings between its start x and
        /// start x minus 10 until its tween is killed. Index 0 stores the tween in moveTw and any
        /// other index in moveTw_Cross.
        /// </summary>
        private void ShakeCross(GameObject go, int i)
        {
            if (i == 0)
            {
                moveTw = go.transform.DOLocalMoveX(go.transform.localPosition.x - 10, 0.2f, false);
                moveTw.onComplete = () =>
                {
                    moveTw = go.transform.DOLocalMoveX(go.transform.localPosition.x + 10, 0.2f, false);
                    moveTw.onComplete = () =>
                    {
                        ShakeCross(go, i);
                    };
                };
            }
            else
            {
                moveTw_Cross = go.transform.DOLocalMoveX(go.transform.localPosition.x - 10, 0.2f, false);
                moveTw_Cross.onComplete = () =>
                {
                    moveTw_Cross = go.transform.DOLocalMoveX(go.transform.localPosition.x + 10, 0.2f, false);
                    moveTw_Cross.onComplete = () =>
                    {
                        ShakeCross(go, i);
                    };
                };
            }
        }
        /// <summary>
        /// Resumes the stored leg of the target shake (0) or the cross shake (other); does nothing
        /// if that shake was never created.
        /// </summary>
        private void StartShake(int index)
        {
            if (index == 0)
            {
                if (moveTw != null)
                {
                    moveTw.Play();
                }
            }
            else
            {
                if (moveTw_Cross != null)
                {
                    moveTw_Cross.Play();
                }
            }
        }
        /// <summary>
        /// Pauses the stored leg without killing it, so StartShake can resume it from where it
        /// stopped.
        /// </summary>
        private void StopShake(int index)
        {
            if (index == 0)
            {
                if (moveTw != null)
                {
                    moveTw.Pause();
                }
            }
            else
            {
                if (moveTw_Cross != null)
                {
                    moveTw_Cross.Pause();
                }
            }
        }
        /// <summary>
        /// Runs nothing when the base update returns false; otherwise, each frame it advances the
        /// flash and notice timers, moves the cross and handles a click.
        /// </summary>
        public override bool OnUpdate()
        {
            if (!base.OnUpdate())
            {
                return false;
            }
            // While target flashing is on, the current target toggles its visibility whenever more
            // than one second has built up.
            if (mCircleFlash)
            {
                mCircleFlashTm += Time.deltaTime;
                if (mCircleFlashTm > 1)
                {
                    GameObjectTool.SetActiveSelf(mCircleList[mCurIndexCircle], !mCircleList[mCurIndexCircle].activeSelf);
                    mCircleFlashTm = 0;
                }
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
            // The whole click object is toggled, not just the cross; WorseEyeBlink values other
            // than 1 or 2 use 0.1 seconds.
            if (mCrossFlash)
            {
                mCrossFlashTm += Time.deltaTime;
                float time;
                if (mBadEyeFlash == 1)
                {
                    time = 0.33f;
                }
                else if (mBadEyeFlash == 2)
                {
                    time = 0.2f;
                }
                else
                {
                    time = 0.1f;
                }
                if (mCrossFlashTm > time)
                {
                    GameObjectTool.SetActiveSelf(mClick, !mClick.activeSelf);
                    mCrossFlashTm = 0;
                }
            }

            //保证单位Player坐标不变的情况下，鼠标位置可以和单位对应
            if (!mIsFinish)
            {
                // The cross is converted to screen space only to keep its depth, then placed at
                // the mouse x and y at that depth, so it follows the pointer without moving toward
                // or away from the camera.
                if (!IsOnMouseOnBtn())
                {
                    Vector3 temp1 = camera.WorldToScreenPoint(mClick.transform.position);
                    Vector3 temp2 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, temp1.z);
                    mClick.transform.position = camera.ScreenToWorldPoint(temp2);
                    Cursor.visible = false;
                    mIsFollowe = true;
                }
                else
                {
                    Cursor.visible = true;
                    mIsFollowe = false;
                }
            }

            // A click counts only while the cross is following and the check is not paused, so
            // clicks made while IsOnMouseOnBtn returns true are ignored.
            if (Input.GetMouseButtonDown(0) && mIsFollowe && !IsPause)
            {
                SetPosition();
            }

            return true;
        }
        /// <summary>
        /// Records one click: pauses the target shake, stores the click position and offsets, then
        /// either moves on to the next range group, or to the next pass or the end, or removes the
        /// clicked target and picks another.
        /// </summary>
        private void SetPosition()
        {
            StopShake(0);
            mClickCount++;
            Vector3 temp_click = mClick.transform.localPosition;
            dic.Add(mCurQueIndex,temp_click);
            // When the twelfth click of a group arrives, the batch is copied into mPos_Click in
            // queue order 0 to 11, truncated to integers, and dic is emptied.
            if(mClickCount==12 || mClickCount == 24 || mClickCount == 36)
            {
                for (int i = 0; i < 12; i++)
                {
                    Vector3 v;
                    if (dic.TryGetValue(i, out v))
                    {
                        mPos_Click.Add(new Vector3((int)v.x,(int)v.y));
                    }
                }
                dic.Clear();
            }

            float verticalOffset = 0;
            float horizontalOffset = 0;
            float verticalOffsetRaw = 0;
            float horizontalOffsetRaw = 0;
            // The sign of the offset depends on the eye flag: target minus click with
            // mIsBadLeftEye true, click minus target otherwise. For example, a click 72 units
            // right of the target with the flag false gives horizontalOffset 72/36*1.75 = 3.5 and
            // horizontalOffsetRaw 72.
            if (mIsBadLeftEye)
            {
                verticalOffset = (mCircleList[mCurIndexCircle].transform.localPosition.y - temp_click.y)/36*1.75f;
                horizontalOffset = (mCircleList[mCurIndexCircle].transform.localPosition.x - temp_click.x)/36*1.75f;
                verticalOffsetRaw = mCircleList[mCurIndexCircle].transform.localPosition.y - temp_click.y;
                horizontalOffsetRaw = mCircleList[mCurIndexCircle].transform.localPosition.x - temp_click.x;
            }
            else
            {
                verticalOffset = (temp_click.y - mCircleList[mCurIndexCircle].transform.localPosition.y)/36*1.75f;
                horizontalOffset = (temp_click.x - mCircleList[mCurIndexCircle].transform.localPosition.x)/36*1.75f;
                verticalOffsetRaw = temp_click.y - mCircleList[mCurIndexCircle].transform.localPosition.y;
                horizontalOffsetRaw = temp_click.x - mCircleList[mCurIndexCircle].transform.localPosition.x;
            }
            // The int casts truncate toward zero, so the 3.5 above is stored as 3.
            mVerticlePos.Add((int)verticalOffset);
            mHorizPos.Add((int)horizontalOffset);
            mVerticlePos_real.Add((int)verticalOffsetRaw);
            mHorizPos_real.Add((int)horizontalOffsetRaw);

            // After twelve clicks the group is finished; running past the last entry of mRangeList
            // ends the pass through StepOver.
            if (mClickCount >= 12)
            {
                mCurRange++;
                if (mCurRange >= mRangeList.Count)
                {
                    StopShake(1);
                    mIsFinish = true;
                    Cursor.visible = true;
                    mIsFollowe = false;
                    StepOver();
                }
                mClickCount = 0;
                // In a two-pass check, StepOver resets mCurRange to 0 without setting mIsOver, so
                // this rebuilds the first group for the second pass; after the final pass the
                // rebuild is skipped.
                if (!mIsOver)
                {
                    SetRangeImage();
                }
            }
            else
            {
                // In mode 0 the clicked target is hidden; in mode 1 every remaining target is made
                // visible again, which restores one that flashing had turned off.
                if (mCheckMode == 0)
                {
                    GameObjectTool.SetActiveSelf(mCircleList[mCurIndexCircle], false);
                }
                else
                {
                    for (int i = 0; i < mCircleList.Count; i++)
                    {
                        GameObjectTool.SetActiveSelf(mCircleList[i], true);
                    }
                }
                // Removing the clicked target keeps it from being drawn again and keeps
                // mCircleList in step with mCircleQue.
                mCircleList.RemoveAt(mCurIndexCircle);
                SetActiveCircleChild();
            }
        }

        /// <summary>
        /// Averages each consecutive block of twelve values and emits one average per full block,
        /// for up to three blocks; a partial block emits nothing. For example, a first twelve that
        /// sum to 30 give 2.5, even though each value was already truncated.
        /// </summary>
        private List<float> GetListData(List<float> list)
        {
            List<float> listResult = new List<float>();
            float temp = 0;
            int index = 0;
            foreach (float n in list)
            {
                index++;
                if (index <= 12)
                {
                    temp += n;
                    if (index == 12)
                    {
                        temp /= 12;
                        listResult.Add(temp);
                        temp = 0;
                    }
                }
                else if (index <= 24)
                {
                    temp += n;
                    if (index == 24)
                    {
                        temp /= 12;
                        listResult.Add(temp);
                        temp = 0;
                    }
                }
                else
                {
                    temp += n;
                    if (index == 36)
                    {
                        temp /= 12;
                        listResult.Add(temp);
                    }
                }
            }
            return listResult;
        }
        /// <summary>
        /// Builds one flat float list: screen width and height, one vertical and horizontal average
        /// pair per range group, every queue value, every unscaled offset pair, then every click x
        /// and y. With two groups that is 2 + 4 + 24 + 48 + 48 = 126 entries.
        /// </summary>
        private void StepOver()
        {
            List<float> list_Vertical = GetListData(mVerticlePos);
            List<float> list_Hor = GetListData(mHorizPos);
            List<float> jsonList = new List<float>();
            jsonList.Add(Screen.width);
            jsonList.Add(Screen.height);
            // Averages are taken only for as many groups as mRangeList holds, matching the blocks
            // of twelve that GetListData returns.
            if (mRangeList.Count < 2)
            {
                jsonList.Add(list_Vertical[0]);
                jsonList.Add(list_Hor[0]);
            }
            else if (mRangeList.Count < 3)
            {
                jsonList.Add(list_Vertical[0]);
                jsonList.Add(list_Hor[0]);
                jsonList.Add(list_Vertical[1]);
                jsonList.Add(list_Hor[1]);
            }
            else
            {
                jsonList.Add(list_Vertical[0]);
                jsonList.Add(list_Hor[0]);
                jsonList.Add(list_Vertical[1]);
                jsonList.Add(list_Hor[1]);
                jsonList.Add(list_Vertical[2]);
                jsonList.Add(list_Hor[2]);
            }

            for (int i = 0; i < mQueList.Count; i++)
            {
                jsonList.Add(mQueList[i]);
            }
            for (int i = 0; i < mVerticlePos_real.Count; i++)
            {
                jsonList.Add(mVerticlePos_real[i]);
                jsonList.Add(mHorizPos_real[i]);
            }
            for (int i = 0; i < mPos_Click.Count; i++)
            {
                jsonList.Add(mPos_Click[i].x);
                jsonList.Add(mPos_Click[i].y);
            }
            // At the end of the first of two passes, the JSON goes to mResult_right, the per-pass
            // lists are cleared, the eye flag switches to true and following resumes; returning
            // here lets SetPosition rebuild the first group for the second pass.
            if (mIsTwice)
            {
                mResult_right = JsonConvert.SerializeObject(jsonList);
                mIsTwice = false;
                mVerticlePos.Clear();
                mHorizPos.Clear();
                mVerticlePos_real.Clear();
                mHorizPos_real.Clear();
                mIsFinish = false;
                Cursor.visible = false;
                mIsFollowe = true;
                mIsBadLeftEye = true;
                mCurRange = 0;
                // Deactivates and then reactivates the notice panel's GameObject, and sets its
                // text for the second pass.
                if (animPanel.gameObject.activeInHierarchy)
                {
                    animPanel.gameObject.SetActive(false);
                }
                if (!animPanel.gameObject.activeInHierarchy)
                {
                    animPanel.gameObject.SetActive(true);
                }
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[1];
                mQueList.Clear();
                mPos_Click.Clear();
                return;
            }
            else if (mIsBadLeftEye)
            {
                mResult = JsonConvert.SerializeObject(jsonList);
            }
            else
            {
                mResult_right = JsonConvert.SerializeObject(jsonList);
            }
            // Setting mIsOver stops SetPosition from rebuilding a group after the check ends.
            mIsOver = true;
            CheckOver(false);
        }

        /// <summary>
        /// Pauses or resumes both shake tweens alongside the base pause, but only when the current
        /// target shakes.
        /// </summary>
        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);
            if (v)
            {
                if (mShake)
                {
                    StopShake(0);
                    StopShake(1);
                }
            }
            else
            {
                if (mShake)
                {
                    StartShake(0);
                    StartShake(1);
                }
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public override void OnResetButton()
        {
            base.OnResetButton();
            mClickCount = 0;
            if (CurrentCheckArg.MMulti.WorseEye == 2)
            {
                mIsBadLeftEye = false;
                mIsTwice = true;
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[0];
                mResult_right = "";
            }
            else if (CurrentCheckArg.MMulti.WorseEye == 1)
            {
                mIsBadLeftEye = false;
                mIsTwice = false;
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[0];
            }
            else
            {
                mIsBadLeftEye = true;
                mIsTwice = false;
                animTx.GetComponent<TextMeshProUGUI>().text = fontStrs[1];
            }
            dic.Clear();
            mQueList.Clear();
            mPos_Click.Clear();
            // Emptying mCircleQue makes SetActiveCircleChild refill it with 0 to 11 when
            // SetRangeImage runs below.
            mCircleQue.Clear();
            mVerticlePos.Clear();
            mHorizPos.Clear();
            mVerticlePos_real.Clear();
            mHorizPos_real.Clear();
            mCurRange = 0;
            SetRangeImage();
        }
    }
}
