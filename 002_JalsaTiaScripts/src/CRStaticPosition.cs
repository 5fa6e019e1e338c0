/*
 * Builds a record panel for one eye's multi-point static position check. It instantiates an
 * on-screen or print prefab under the given parent and fills setting labels from the
 * MultiPointCheck. It then decodes the JSON float list stored for the chosen eye into the result
 * labels, the plotted points and the arrows. The constructor runs Init, which caches child objects
 * and creates the lists, and then OnShow, which leads to ShowEyeStareRecordView and DealData.
 * DealData splits the list into per-size deviation pairs, queue numbers, arrow offsets and point
 * coordinates. SetPosition places markers, draws closed red outlines of up to twelve points each
 * and calls SetArrowDirection, which rotates and stretches arrow images from the offsets.
 */
using Newtonsoft.Json;
using IxriTro;
using IxriTro.Record;
using IxriTro.WinCheckup;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
namespace JalsaTia.Scripts
{
    /// <summary>
    /// All work happens once, from the constructor; the other IPanel hooks here do nothing.
    /// </summary>
    public class CRStaticPosition : IPanel
    {
        /// <summary>
        /// Setting labels, filled in ShowEyeStareRecordView by mapping MultiPointCheck codes to
        /// fixed texts.
        /// </summary>
        private TextMeshProUGUI Distance;
        private TextMeshProUGUI BadEye;
        private TextMeshProUGUI IconSize;
        private TextMeshProUGUI CheckMode;
        private TextMeshProUGUI IconStatue;
        private TextMeshProUGUI BadEyeFlash;

        /// <summary>
        /// Per-size horizontal result labels: "-" when that size's SpaceRange bit is clear,
        /// otherwise a signed value with two decimals and a △ suffix.
        /// </summary>
        private TextMeshProUGUI small_hor;
        private TextMeshProUGUI med_hor;
        private TextMeshProUGUI big_hor;

        /// <summary>
        /// Per-size vertical result labels, filled through GetVerticalType or set to "-" when the
        /// size is not enabled.
        /// </summary>
        private TextMeshProUGUI small_ver;
        private TextMeshProUGUI med_ver;
        private TextMeshProUGUI big_ver;

        public GameObject Parent { get; private set; }
        /// <summary>
        /// //根节点
        /// </summary>
        public GameObject Root { get; private set; }
        /// <summary>
        /// Source record: its SpaceRange bits select which target sizes are shown, and Result or
        /// Rightresult holds the measured data as a JSON float list.
        /// </summary>
        private MultiPointCheck _staticPointCheck;

        /// <summary>
        /// //current Position Index
        /// </summary>
        private int mPosIndex;
        /// <summary>
        /// //left
        /// </summary>
        private GameObject mLeft;

        /// <summary>
        /// //left初始位置
        /// </summary>
        private Vector3 mInitPos_L;

        /// <summary>
        /// //yuan
        /// </summary>
        private GameObject mYuan;

        /// <summary>
        /// //被检者点列表
        /// </summary>
        private List<Vector3> mPos_Point;

        /// <summary>
        /// //Line
        /// </summary>
        private GameObject parentLine;
        /// <summary>
        /// //队列号
        /// </summary>
        private List<int> mQueList;

        /// <summary>
        /// //队列号个数
        /// </summary>
        private int mQueCount = 0;

        /// <summary>
        /// //图片6点水平垂直偏移信息
        /// </summary>
        private List<float> mPos_;

        /// <summary>
        /// True for the print layout, which uses the print prefab, rescales coordinates from
        /// 740x580 to 970x760 and gives the eye image a 0.92 scale instead of 0.7.
        /// </summary>
        private bool isPrint;

        /// <summary>
        /// Arrow groups under ArrowCircle, one per target size; a group is activated only when its
        /// SpaceRange bit is set, and its children are picked by queue number.
        /// </summary>
        private GameObject mArrow_small;
        private GameObject mArrow_med;
        private GameObject mArrow_big;

        /// <summary>
        /// Selects the right-eye data, label, line layer and RawImage_1, and makes the arrow sign
        /// +1 instead of -1.
        /// </summary>
        private bool mIsRight;

        /// <summary>
        /// Order matters: Root must be instantiated and parented before Init looks up its children,
        /// and Init must create the lists before OnShow fills them.
        /// </summary>
        public CRStaticPosition(GameObject parent, MultiPointCheck cm, bool print = false, bool right = false)
        {
            Parent = parent;
            _staticPointCheck = cm;
            isPrint = print;
            mIsRight = right;
            Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/StaticPointCheck" : "UI/CheckRecord/Items/StaticPointCheck"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }

        public void Init()
        {
            Distance = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Distance");
            BadEye = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "BadEye");
            IconSize = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "IconSize");
            CheckMode = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "CheckMode");
            IconStatue = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "IconStatue");
            BadEyeFlash = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "BadEyeFlash");

            small_hor = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "small_hor");
            med_hor = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "med_hor");
            big_hor = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "big_hor");

            small_ver = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "small_ver");
            med_ver = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "med_ver");
            big_ver = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "big_ver");

            parentLine = GameObjectTool.FindChildObj(Root, "parentLine");
            mLeft = GameObjectTool.FindChildObj(Root, "left");
            mYuan = GameObjectTool.FindChildObj(Root, "yuan");

            mArrow_small = GameObjectTool.FindChildObj(Root, "ArrowCircle/small");
            mArrow_med = GameObjectTool.FindChildObj(Root, "ArrowCircle/med");
            mArrow_big = GameObjectTool.FindChildObj(Root, "ArrowCircle/big");

            // Saved before SetPosition moves this object to the origin, so it can be put back
            // afterwards.
            mInitPos_L = mLeft.transform.localPosition;
            mPos_Point = new List<Vector3>();
            mQueList = new List<int>();
            mPos_ = new List<float>();
        }
        public void InitEvent()
        {
        }

        public void OnShow()
        {
            OnRefresh();
        }

        private void OnRefresh()
        {
            ShowEyeStareRecordView();
        }
        /// <summary>
        /// Fills the setting labels, lays out print arrows, adds 12 to mQueCount per enabled size
        /// and decodes the result only when the chosen eye's string is not null.
        /// </summary>
        private void ShowEyeStareRecordView()
        {
            // Distance 0 shows 0.4 m and any other value 0.8 m; size 0, 1 and other show small,
            // medium and large; mode 0 is one point at a time and any other value several points;
            // status 0 is still and any other value shaking.
            Distance.text = _staticPointCheck.CheckDistance == 0 ? "(0.4m)" : "(0.8m)";
            BadEye.text = mIsRight ? "右眼" : "左眼";
            IconSize.text = _staticPointCheck.TargetSize == 0 ? "小" : (_staticPointCheck.TargetSize == 1 ? "中" : "大");
            CheckMode.text = _staticPointCheck.CheckMode == 0 ? "逐个点" : "多个点";
            IconStatue.text = _staticPointCheck.TargetStatus == 0 ? "静止" : "抖动";
            // Blink code 0 means no blink, 1 is 300 ms, 2 is 200 ms and any other value 100 ms.
            BadEyeFlash.text = _staticPointCheck.WorseEyeBlink == 0 ? "不闪" : (_staticPointCheck.WorseEyeBlink == 1 ? "300ms" : (_staticPointCheck.WorseEyeBlink == 2 ? "200ms" : "100ms"));

            // Print layout only: arrow children get fixed positions given for a 740x580 layout,
            // scaled to 970x760 by MapPointToNewResolution.
            if (isPrint)
            {
                List<Vector3> med_p =new List<Vector3>()
                {
                   new Vector3( 305.9f,-0.2f,0f),
                   new Vector3(252.4f,-119f,0f),
                   new Vector3(141.6f,-191.3f,0f),
                   new Vector3(14.1f,-213.3f,0f),
                   new Vector3(-118.9f,-193f,0f),
                   new Vector3(-227.3f,-120.1f,0f),
                   new Vector3(-277.4f ,0.5f,0f),
                   new Vector3( -230.4f,115.2f,0f),
                   new Vector3(-118.4f ,189.7f,0f),
                   new Vector3( 14.6f ,213.5f,0f),
                   new Vector3(141.5f ,189.4f ,0f),
                   new Vector3 (256.3f ,115.9f,0f),
                };
                List<Vector3> big_p = new List<Vector3>()
                {
                    new Vector3(249,1.1f,0),
                    new Vector3( 209.3f,-94.9f,0f),
                    new Vector3(119.3f,-150.8f,0f),
                    new Vector3(13f,-168.6f,0f),
                    new Vector3(-93.1f,-151f,0f),
                    new Vector3(-182.9f,-94.9f,0f),
                    new Vector3(-223.2f ,0.8f,0f),
                    new Vector3( -180.9f ,93.8f,0f),
                    new Vector3(-92.9f ,148.9f,0f),
                    new Vector3( 13f,167.8f,0f),
                    new Vector3(118f,149f,0f),
                    new Vector3 (206.1f ,94.2f,0f),
                };
                List<Vector3> small_p = new List<Vector3>()
                {
                    new Vector3( 357.2f, 1.7f,0f),
                    new Vector3( 303.4f, -139.9f,0f),
                    new Vector3( 167.0f, -233.0f,0f),
                    new Vector3( 15.5f, -260.9f,0f),
                    new Vector3( -142.5f, -232.2f,0f),
                    new Vector3( -272.8f, -140.3f,0f),
                    new Vector3( -324.4f, 0.4f,0f),
                    new Vector3( -276.1f, 135.3f,0f),
                    new Vector3( -142.3f, 229.1f,0f),
                    new Vector3( 15.1f, 257.7f,0f),
                    new Vector3( 167.9f, 229.7f,0f),
                    new Vector3( 304.8f, 136.3f,0f ),
                };
                // The loop count comes from the small group's children while each table has 12
                // entries, so all three groups need the same child count, at most 12.
                for (int i = 0; i < mArrow_small.transform.childCount; i++)
                {
                    mArrow_small.transform.GetChild(i).transform.localPosition = MapPointToNewResolution(new Vector2(740, 580), new Vector2(970, 760), big_p[i]);
                    mArrow_med.transform.GetChild(i).transform.localPosition = MapPointToNewResolution(new Vector2(740, 580), new Vector2(970, 760), med_p[i]);
                    mArrow_big.transform.GetChild(i).transform.localPosition = MapPointToNewResolution(new Vector2(740, 580), new Vector2(970, 760), small_p[i]);
                }
            }

            // Bits 1, 2 and 3, as tested by GetBit, stand for the small, medium and large targets.
            // Each set bit adds 12 queue entries and shows its arrow group; each clear bit puts
            // "-" in that size's labels. With bits 1 and 3 set, mQueCount becomes 24.
            uint spaceRange = (uint)_staticPointCheck.SpaceRange;

            if (!spaceRange.GetBit(1))
            {
                small_hor.text = "-";
                small_ver.text = "-";
            }
            else
            {
                mQueCount += 12;
                GameObjectTool.SetActiveSelf(mArrow_small, true);
            }

            if (!spaceRange.GetBit(2))
            {

                med_hor.text = "-";
                med_ver.text = "-";
            }
            else
            {
                mQueCount += 12;
                GameObjectTool.SetActiveSelf(mArrow_med, true);
            }

            if (!spaceRange.GetBit(3))
            {
                big_hor.text = "-";
                big_ver.text = "-";
            }
            else
            {
                mQueCount += 12;
                GameObjectTool.SetActiveSelf(mArrow_big, true);
            }

            if (mIsRight)
            {
                if (_staticPointCheck != null && _staticPointCheck.Rightresult != null)
                {
                    DealData(spaceRange);
                }
            }
            else
            {
                if (_staticPointCheck != null && _staticPointCheck.Result != null)
                {
                    DealData(spaceRange);
                }
            }

        }

        /// <summary>
        /// The list holds two leading values, then a (vertical, horizontal) pair for each enabled
        /// size in small, medium, large order. After these come mQueCount queue numbers, then
        /// mQueCount offset pairs, then point coordinates. A list shorter than this layout makes
        /// the List indexer throw.
        /// </summary>
        private void DealData(uint spaceRange)
        {
            List<float> tempResult = new List<float>();
            if (mIsRight)
            {
                tempResult = JsonConvert.DeserializeObject<List<float>>(_staticPointCheck.Rightresult);
            }
            else
            {
                tempResult = JsonConvert.DeserializeObject<List<float>>(_staticPointCheck.Result);
            }

            // Enabled sizes take consecutive pairs from index 2, so a size's indices depend on
            // which sizes come before it; mPosIndex ends at 2 plus twice the enabled count.
            if (spaceRange.GetBit(1))
            {
                small_ver.SetText(GetVerticalType(tempResult[2]));
                // Positive values get an explicit "+", negative ones keep the minus from
                // formatting, and zero prints as 0.00△.
                small_hor.SetText(tempResult[3] > 0 ? "+" + tempResult[3].ToString("f2") + "△" : tempResult[3].ToString("f2") + "△");

                if (spaceRange.GetBit(2))
                {
                    med_ver.SetText(GetVerticalType(tempResult[4]));
                    med_hor.SetText(tempResult[5] > 0 ? "+" + tempResult[5].ToString("f2") + "△" : tempResult[5].ToString("f2") + "△");
                    if (spaceRange.GetBit(3))
                    {
                        big_ver.SetText(GetVerticalType(tempResult[6]));
                        big_hor.SetText(tempResult[7] > 0 ? "+" + tempResult[7].ToString("f2") + "△" : tempResult[7].ToString("f2") + "△");
                        mPosIndex = 8;
                    }
                    else
                    {
                        mPosIndex = 6;
                    }
                }
                else
                {
                    if (spaceRange.GetBit(3))
                    {
                        big_ver.SetText(GetVerticalType(tempResult[4]));
                        big_hor.SetText(tempResult[5] > 0 ? "+" + tempResult[5].ToString("f2") + "△" : tempResult[5].ToString("f2") + "△");
                        mPosIndex = 6;
                    }
                    else
                    {
                        mPosIndex = 4;
                    }
                }
            }
            else
            {
                if (spaceRange.GetBit(2))
                {
                    med_ver.SetText(GetVerticalType(tempResult[2]));
                    med_hor.SetText(tempResult[3] > 0 ? "+" + tempResult[3].ToString("f2") + "△" : tempResult[3].ToString("f2") + "△");

                    if (spaceRange.GetBit(3))
                    {
                        big_ver.SetText(GetVerticalType(tempResult[4]));
                        big_hor.SetText(tempResult[5] > 0 ? "+" + tempResult[5].ToString("f2") + "△" : tempResult[5].ToString("f2") + "△");
                        mPosIndex = 6;
                    }
                    else
                    {
                        mPosIndex = 4;
                    }
                }
                else
                {
                    if (spaceRange.GetBit(3))
                    {
                        // With only the large size enabled, its pair sits at indices 2 and 3 and
                        // the queue numbers start at 4.
                        big_ver.SetText(GetVerticalType(tempResult[2]));
                        big_hor.SetText(tempResult[3] > 0 ? "+" + tempResult[3].ToString("f2") + "△" : tempResult[3].ToString("f2") + "△");
                        mPosIndex = 4;
                    }

                }
            }

            // Example: bits 1 and 3 set give mPosIndex 6 and mQueCount 24, so entries 6 to 29 are
            // queue numbers, 30 to 77 are offsets and 78 onward are points. Queue numbers are
            // truncated to int.
            for (int i = mPosIndex; i < mQueCount + mPosIndex; i++)
            {
                mQueList.Add((int)tempResult[i]);
            }
            for (int i = mQueCount + mPosIndex; i < mQueCount * 3 + mPosIndex; i++)
            {
                mPos_.Add(tempResult[i]);
            }

            // The two leading entries stay at the front because SetPosition skips the first two
            // and reads coordinates from index 2.
            List<float> pos = new List<float>();
            pos.Add(tempResult[0]);
            pos.Add(tempResult[1]);
            for (int i = mQueCount * 3 + mPosIndex; i < tempResult.Count; i++)
            {
                pos.Add(tempResult[i]);
            }
            SetPosition(pos);
        }
        /// <summary>
        /// Positive values read L/R and negative values R/L, each with the magnitude to two
        /// decimals; -1.5 gives R/L1.50△, and exactly zero gives 0.00△ with no prefix.
        /// </summary>
        private string GetVerticalType(float y)
        {
            if (y > 0)
            {
                return "L/R" + Mathf.Abs(y).ToString("f2") + "△";
            }
            else if (y == 0)
            {
                return "0.00△";
            }
            else
            {
                return "R/L" + Mathf.Abs(y).ToString("f2") + "△";
            }
        }
        /// <summary>
        /// Entries from index 2 on are read as (x, y) pairs, one marker per pair. The left object
        /// is moved to the origin and the marker template activated while markers are built. The
        /// template is then hidden and the left object returned to its saved position.
        /// </summary>
        public void SetPosition(List<float> temp)
        {
            mPos_Point.Clear();

            mLeft.transform.localPosition = Vector3.zero;



            // Activated so the clones made in CreatPoint start active, and deactivated after the
            // loop so the template itself stays hidden.
            GameObjectTool.SetActiveSelf(mYuan.gameObject, true);
            for (int i = 2; i < temp.Count; i++)
            {
                // Only even indices start a pair, so temp must hold an even count for temp[i + 1]
                // to exist.
                if (i % 2 == 0)
                {
                    CreatPoint(new Vector2(temp[i], temp[i + 1]));
                }
            }

            GameObjectTool.SetActiveSelf(mYuan.gameObject, false);

            // The markers now sit under the left object, so restoring its saved position moves
            // them with it; the points already in mPos_Point stay as they are.
            mLeft.transform.localPosition = mInitPos_L;
            // The right eye uses RawImage_1 and hides RawImage, and the left eye the reverse; the
            // shown image moves to the left object's saved position.
            if (mIsRight)
            {
                GameObjectTool.FindChildObj(Root, "RawImage_1").transform.localPosition = mInitPos_L;
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(Root, "RawImage"), false);
            }
            else
            {
                GameObjectTool.FindChildObj(Root, "RawImage").transform.localPosition = mInitPos_L;
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(Root, "RawImage_1"), false);
            }

            // Points are split into consecutive groups of 12, one closed outline per group, and
            // the third group takes any remainder; 30 points give outlines of 12, 12 and 6.
            if (mPos_Point.Count <= 12)
            {
                // The whole of mPos_Point is passed here, which is why CreatLine restores the list
                // it receives.
                CreatLine(mPos_Point);
            }
            else if (mPos_Point.Count <= 24)
            {
                List<Vector3> first = new List<Vector3>();
                for (int i = 0; i < 12; i++)
                {
                    first.Add(mPos_Point[i]);
                }
                CreatLine(first);

                first.Clear();
                for (int i = 12; i < mPos_Point.Count; i++)
                {
                    first.Add(mPos_Point[i]);
                }
                CreatLine(first);
            }
            else
            {
                List<Vector3> first = new List<Vector3>();
                for (int i = 0; i < 12; i++)
                {
                    first.Add(mPos_Point[i]);
                }
                CreatLine(first);

                first.Clear();
                for (int i = 12; i < 24; i++)
                {
                    first.Add(mPos_Point[i]);
                }
                CreatLine(first);

                first.Clear();
                for (int i = 24; i < mPos_Point.Count; i++)
                {
                    first.Add(mPos_Point[i]);
                }
                CreatLine(first);
            }
            // Arrows are set after the outlines; the scaling below comes last and shrinks the
            // markers, the eye image and the arrows.
            SetArrowDirection();

            mLeft.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            // The print image is scaled to 0.92, the on-screen one to 0.7.
            if (isPrint)
            {
                if (mIsRight)
                {
                    GameObjectTool.FindChildObj(Root, "RawImage_1").transform.localScale = new Vector3(0.92f, 0.92f, 0.92f);
                }
                else
                {
                    GameObjectTool.FindChildObj(Root, "RawImage").transform.localScale = new Vector3(0.92f, 0.92f, 0.92f);
                }
            }
            else
            {
                if (mIsRight)
                {
                    GameObjectTool.FindChildObj(Root, "RawImage_1").transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                }
                else
                {
                    GameObjectTool.FindChildObj(Root, "RawImage").transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                }
            }
            GameObjectTool.FindChildObj(Root, "ArrowCircle").transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
        /// <summary>
        /// Clones the Line template under parentLine and draws the points as a closed red loop 0.02
        /// wide, on layer StaticPoint for the left eye or StaticPoint1 for the right. Each call
        /// adds a new line object.
        /// </summary>
        private void CreatLine(List<Vector3> tempVet)
        {
            var line = GameObject.Instantiate(GameObjectTool.FindChildObj(Root, "Line"));
            GameObjectTool.SetParentAndReset(line, parentLine);
            line.layer = !mIsRight? LayerMask.NameToLayer("StaticPoint"): LayerMask.NameToLayer("StaticPoint1");
            LineRenderer lineRenderer = line.GetComponent<LineRenderer>();
            lineRenderer.startColor = Color.red;
            lineRenderer.endColor = Color.red;
            lineRenderer.startWidth = 0.02f;
            lineRenderer.endWidth = 0.02f;
            // The first point is appended to close the loop, then removed after the array is
            // built, so the caller's list comes back unchanged; 12 points give 13 positions.
            tempVet.Add(tempVet[0]);
            lineRenderer.positionCount = tempVet.Count;
            lineRenderer.SetPositions(tempVet.ToArray());
            tempVet.RemoveAt(tempVet.Count - 1);
        }
        /// <summary>
        /// Clones the marker template, positions it under Root and scales the position in print
        /// mode only. It then moves the marker under the left object and records its world point
        /// for the outlines.
        /// </summary>
        private void CreatPoint(Vector2 vector)
        {
            var yuan = GameObject.Instantiate(mYuan);
            GameObjectTool.SetParentAndReset(yuan, Root);

            Vector3 tempV = Vector3.zero;

            if (isPrint)
            {
                tempV = yuan.transform.localPosition = MapPointToNewResolution(new Vector2(740f, 580f), new Vector2(970f, 760f), vector);
            }
            else
            {
                tempV = yuan.transform.localPosition = vector;
            }

            // SetParent keeps the world position by default, so the marker stays where it was
            // placed and then follows the left object when that moves.
            yuan.transform.SetParent(mLeft.transform);
            //将局部坐标系中的坐标转为世界坐标
            mPos_Point.Add(Parent.transform.parent.parent.parent.TransformPoint(tempV));
        }

        /// <summary>
        /// mPos_ holds one (y, x) offset pair per queue entry, 24 floats for each enabled size in
        /// small, medium, large order. For each even index i the pair number is i / 2, and every
        /// branch's index expression reduces to mQueList[i / 2]. Example: i = 26 is pair 13, the
        /// second pair of the middle group, and drives the child at mQueList[13].
        /// </summary>
        private void SetArrowDirection()
        {
            uint spaceRange = (uint)_staticPointCheck.SpaceRange;

            // Offsets are kept as stored for the right eye; the left eye negates both components,
            // which turns each arrow by 180 degrees.
            int sign = mIsRight ? 1 : -1;

            // All three sizes are enabled: offsets 0-23 drive small arrows, 24-47 medium and 48-71
            // large.
            if (mQueCount == 36)
            {
                for (int i = 0; i < mPos_.Count; i++)
                {
                    if (spaceRange.GetBit(1) && i < 24)
                    {
                        if (i % 2 == 0)
                        {
                            if (i == 0)
                            {
                                UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_small.transform.GetChild(mQueList[i]).GetComponent<Image>(), mQueList[i]);
                            }
                            else
                            {
                                UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_small.transform.GetChild(mQueList[i - i / 2]).GetComponent<Image>(), mQueList[i - i / 2]);
                            }
                        }
                    }
                    else if (spaceRange.GetBit(2) && i < 48)
                    {
                        if (i % 2 == 0)
                        {
                            if (i == 24)
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i - 12]).GetComponent<Image>());
                            }
                            else
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i - i / 2]).GetComponent<Image>());
                            }

                        }
                    }
                    else if (spaceRange.GetBit(3) && i < 72)
                    {
                        if (i % 2 == 0)
                        {
                            if (i == 48)
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i - 24]).GetComponent<Image>());
                            }
                            else
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i - i / 2]).GetComponent<Image>());
                            }
                        }
                    }
                }
            }
            else if (mQueCount == 24)
            {
                // Two sizes are enabled: the first 24 offsets go to the smaller enabled size and
                // the rest to the other; when bit 1 is clear the two are medium and large.
                for (int i = 0; i < mPos_.Count; i++)
                {
                    if (spaceRange.GetBit(1))
                    {
                        if (i < 24)
                        {
                            if (i % 2 == 0)
                            {
                                if (i == 0)
                                {
                                    UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_small.transform.GetChild(mQueList[i]).GetComponent<Image>(), mQueList[i]);

                                }
                                else
                                {
                                    UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_small.transform.GetChild(mQueList[i - i / 2]).GetComponent<Image>(), mQueList[i - i / 2]);
                                }
                            }
                        }
                        else if (i < 48)
                        {
                            if (spaceRange.GetBit(2))
                            {
                                if (i % 2 == 0)
                                {
                                    if (i == 24)
                                    {
                                        UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i - 12]).GetComponent<Image>(), mQueList[i - 12]);
                                    }
                                    else
                                    {
                                        UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i - i / 2]).GetComponent<Image>(), mQueList[i - i / 2]);
                                    }
                                }
                            }
                            else
                            {

                                if (i % 2 == 0)
                                {
                                    if (i == 24)
                                    {
                                        UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i - 12]).GetComponent<Image>(), mQueList[i - 12]);
                                    }
                                    else
                                    {
                                        UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i - i / 2]).GetComponent<Image>(), mQueList[i - i / 2]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (i < 24)
                        {
                            if (i % 2 == 0)
                            {
                                if (i == 0)
                                {
                                    UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i]).GetComponent<Image>(), mQueList[i]);

                                }
                                else
                                {
                                    UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i / 2]).GetComponent<Image>(), mQueList[i / 2]);
                                }
                            }
                        }
                        else
                        {
                            if (i % 2 == 0)
                            {
                                if (i == 24)
                                {
                                    UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i - 12]).GetComponent<Image>(), mQueList[i - 12]);
                                }
                                else
                                {
                                    UpdateArrow_test(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i / 2]).GetComponent<Image>(), mQueList[i / 2]);
                                }
                            }
                        }
                    }
                }
            }
            else if (mQueCount == 12)
            {
                // One size is enabled: all offsets go to its group, and large is used when neither
                // bit 1 nor bit 2 is set.
                for (int i = 0; i < mPos_.Count; i++)
                {
                    if (spaceRange.GetBit(1))
                    {
                        //小图片
                        if (i % 2 == 0)
                        {
                            if (i == 0)
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_small.transform.GetChild(mQueList[i]).GetComponent<Image>());
                            }
                            else
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_small.transform.GetChild(mQueList[i / 2]).GetComponent<Image>());
                            }
                        }
                    }
                    else if (spaceRange.GetBit(2))
                    {
                        if (i % 2 == 0)
                        {
                            if (i == 0)
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i]).GetComponent<Image>());
                            }
                            else
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_med.transform.GetChild(mQueList[i / 2]).GetComponent<Image>());
                            }
                        }
                    }
                    else
                    {
                        if (i % 2 == 0)
                        {
                            if (i == 0)
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i]).GetComponent<Image>());
                            }
                            else
                            {
                                UpdateArrow(mPos_[i + 1] * sign, mPos_[i] * sign, mArrow_big.transform.GetChild(mQueList[i / 2]).GetComponent<Image>());
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Points the arrow along (x, y) by setting its world z-rotation to atan2(y, x) in degrees,
        /// and sets its width to the vector's length while keeping its height. Example: x 3 and y 4
        /// give about 53.13 degrees and width 5. A zero vector leaves the arrow as it was.
        /// </summary>
        private void UpdateArrow(float x, float y, Image arrowImage)
        {
            if (x == 0 && y == 0)
            {
                return;
            }

            RectTransform rectTransform = arrowImage.rectTransform;


            float angle = Mathf.Atan2(y, x) * Mathf.Rad2Deg;
            rectTransform.rotation = Quaternion.Euler(0, 0, angle);


            float length = Mathf.Sqrt(x * x + y * y);
            rectTransform.sizeDelta = new Vector2(length, rectTransform.sizeDelta.y);
        }
        /// <summary>
        /// Applies the same rotation and width rule as UpdateArrow, including the early return for
        /// a zero vector.
        /// </summary>
        private void UpdateArrow_test(float x, float y, Image arrowImage, int index)
        {
            if (x == 0 && y == 0)
            {
                return;
            }

            RectTransform rectTransform = arrowImage.rectTransform;

            float angle = Mathf.Atan2(y, x) * Mathf.Rad2Deg;
            rectTransform.rotation = Quaternion.Euler(0, 0, angle);

            float length = Mathf.Sqrt(x * x + y * y);
            rectTransform.sizeDelta = new Vector2(length, rectTransform.sizeDelta.y);
        }


        /// <summary>
        /// Scales each axis by target over source size; from 740x580 to 970x760, (100, -50) becomes
        /// about (131.08, -65.52). This is float division, so a zero source dimension gives
        /// infinity or NaN instead of an exception.
        /// </summary>
        public static Vector2 MapPointToNewResolution(Vector2 sourceSize, Vector2 targetSize, Vector2 pointInSource)
        {
            float scaleX = targetSize.x / sourceSize.x;
            float scaleY = targetSize.y / sourceSize.y;
            return new Vector2(pointInSource.x * scaleX, pointInSource.y * scaleY);
        }

        /// <summary>
        /// Nothing here is torn down or refreshed, and Update always returns false.
        /// </summary>
        public void OnHide()
        {

        }

        public void OnBack()
        {

        }

        public void OnDestroy()
        {

        }

        public bool Update()
        {
            return false;
        }

        public void Dispose()
        {
        }

    }
}
