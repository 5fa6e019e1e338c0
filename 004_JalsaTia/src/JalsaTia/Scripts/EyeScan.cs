/*
 * Runs a timed eye-tracking check in which two on-screen targets take turns as the active (red)
 * one each second and move down one row every two steps, while gaze samples from the Tobii tracker
 * are scored against the active target. OnShow resets the targets and results, sets Step to -1 and
 * starts a repeating 1 s timer that advances Step. Reaching step 10, or the check's time limit in
 * OnUpdateSecond, pauses the check and ends it. OnUpdate buffers gaze points, and every 16
 * buffered points are reduced to one outlier-trimmed mean in mTempTobiiList. StructureCheckUpData
 * packs those means and the count of hit steps into the request.
 */
using Tobii.Gaming;
using IxriTro.WinCheckup;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.EventSystems;
using Newtonsoft.Json;

namespace JalsaTia.Scripts
{
    public class EyeScan : CheckTypeUIBaseView
    {
        // UI相关
        private Image mLeft;
        private Image mRight;
        private Transform mPoint_NeedDel;
        private Transform mItem;
        private Camera mCamera;
        private Canvas mCanvas;
        private GazePoint gazePoint;
        private GameObject Gaze;

        // private
        private const float CIRCLE_RADIUS = 62.5f;
        /// <summary>
        /// Used twice: as the vertical spacing between target rows in the Step setter, and as the
        /// screen-space jump threshold that discards samples in OnUpdate.
        /// </summary>
        private const float EXCLUDE_Y = 150f;
        /// <summary>
        /// Seconds accumulated in OnUpdate since the last OnShow or reset; sampling starts only
        /// once this reaches 2.
        /// </summary>
        private float delayTime = 0;
        /// <summary>
        /// Handle to the repeating step timer, kept so SetIsPause can pause it and OnHide and
        /// OnResetButton can delete it.
        /// </summary>
        private TimeoutInfo m1sTimeoutInfo = null;
        private int mStep = 0;
        /// <summary>
        /// The setter recolours the targets: -1 and even steps make the left target red, and odd
        /// steps make the right one red. For example, step 3 turns the right target red and puts
        /// both targets at y 150.
        /// </summary>
        public int Step { get { return mStep; } set {
            mStep = value;
            if (mStep == -1 || mStep % 2 == 0)
            {
                mLeft.color = Color.red;
                mRight.color = Color.black;
            }
            else
            {
                mLeft.color = Color.black;
                mRight.color = Color.red;
            }
            // Step -1 only recolours and leaves the targets where ResetTargetsAndSamples
            // put them. Each pair of steps moves both targets 150 down: steps 0–1 sit at y 300,
            // 2–3 at 150, 4–5 at 0, and 8–9 at -300.
            if(mStep >= 0)
            {
                mLeft.transform.localPosition = new Vector3(mLeft.transform.localPosition.x, 300 - EXCLUDE_Y * (mStep / 2), 0);
                mRight.transform.localPosition = new Vector3(mRight.transform.localPosition.x, 300 - EXCLUDE_Y * (mStep / 2), 0);
            }
        } }

        // 当前进行的采集数据
        private XList<Vector3> mTempTobiiList = new XList<Vector3>();
        public int mNumSamples = 5;
        /// <summary>
        /// Buffer of Root-space gaze points that is flushed into one averaged point whenever it
        /// reaches 16 entries.
        /// </summary>
        private List<Vector3> mSamplePoints = new List<Vector3>(16);
        /// <summary>
        /// One flag per step 0–9. A flag is set the first time gaze falls on that step's active
        /// target and is never unset until a show or reset.
        /// </summary>
        private bool[] results = new bool[10];
        /// <summary>
        /// Previous screen gaze point. Vector2.zero means there is none yet, so the first sample
        /// after a show is never filtered.
        /// </summary>
        private Vector2 lastScreenPoint = Vector2.zero;
        // 用于回调测试结果的缓存显示图形
        private List<GameObject> mTempDelGOList = new List<GameObject>();

        public EyeScan() : base()
        {
            SetPanelPrefabPath("UI/Check/Tobii/EyeScan/EyeScan");
        }

        public override void Init()
        {
            // The GazePlot prefab is added under the scene object named Gaze at 0.3 scale, and
            // OnHide destroys Gaze's children again.
            Gaze = GameObject.Find("Gaze");
            GameObject gazePlot = ResTool.LoadNoInstantiate<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/GazePlot", "prefab"));
            GameObjectTool.AddChild(Gaze, gazePlot).transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            base.Init();
            mLeft = GameObjectTool.GetChildUIScript<Image>(Root, "Item/Left");
            mRight = GameObjectTool.GetChildUIScript<Image>(Root, "Item/Right");
            mPoint_NeedDel = GameObjectTool.FindChildTran(Root, "Point_NeedDel");
            mItem = GameObjectTool.FindChildTran(Root, "Item");
            mCamera = UICanvasManager.Instance.CameraCanvas;
            mCanvas = UICanvasManager.Instance.Canvas;
            // Point_NeedDel stays hidden; it is only a template that CreateCircle clones and then
            // activates.
            GameObjectTool.SetActiveSelf(mPoint_NeedDel.gameObject, false);
        }

        public override void InitEvent()
        {
            base.InitEvent();
        }

        public override void OnShow()
        {
            base.OnShow();
            ResetTargetsAndSamples();
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = false;
            }
            // At -1 the left target shows red at y 300 before the first timer tick moves the check
            // to step 0 one second later.
            Step = -1;
            delayTime = 0;
            // Fires every second, 11 times in all. Ticks 1–10 set steps 0–9, and tick 11 sets Step
            // to 10, which pauses the check and ends it with CheckOver(false).
            m1sTimeoutInfo = GlobalFunction.GTimer.InvokeRepeating((TimeoutInfo obj) =>
            {
                Step++;
                if (Step >= 10)
                {
                    SetIsPause(true);
                    CheckOver(false);
                }
            }, 1f, 10 + 1);
        }

        public override void OnUpdateSecond()
        {
            base.OnUpdateSecond();
            // Ends the check once the configured time has elapsed, whatever step has been reached.
            if(CurPassTotalTime >= CurrentCheckArg.Time)
            {
                SetIsPause(true);
                CheckOver(false);
            }
        }

        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);
            // Keeps the step timer paused in step with the base view, so steps don't advance while
            // the check is paused.
            if (m1sTimeoutInfo != null)
            {
                m1sTimeoutInfo.pause = v;
            }
        }

        private void ResetTargetsAndSamples()
        {
            // Both targets return to row y 300, at x -365 and 365. The null checks allow this to
            // run even if the images haven't been looked up.
            Vector3 leftScreenPoint = new Vector3(0, 300, 0);
            Vector3 rightScreenPoint = new Vector3(0, 300, 0);
            leftScreenPoint.x = -365;
            rightScreenPoint.x = 365;
            if (mLeft != null) {
                mLeft.transform.localPosition = leftScreenPoint;
            }
            if (mRight != null) {
                mRight.transform.localPosition = rightScreenPoint;
            }
            mSamplePoints?.Clear();
        }

        public override bool OnUpdate()
        {
            if (!base.OnUpdate())
                return false;

            delayTime += Time.deltaTime;
            // 等待2s后再开始采集
            if (delayTime < 2)
                return true;

            var tobiiData = TobiiAPI.GetGazePoint();
            // Stale gaze data is skipped entirely and leaves lastScreenPoint unchanged.
            if (tobiiData.IsRecent())
            {
                Vector2 screenPoint = tobiiData.Screen;
                // Vertical jump filter. With a last y of 500 and a new y of 300, the difference of
                // 200 exceeds 150, so the sample is dropped, but it becomes the new reference, and
                // a following sample near 300 is then accepted.
                if (lastScreenPoint != Vector2.zero) {
                    if (lastScreenPoint.y - screenPoint.y > EXCLUDE_Y || lastScreenPoint.y - screenPoint.y < -EXCLUDE_Y) {
                        lastScreenPoint = screenPoint;
                        return true;
                    }
                    lastScreenPoint = screenPoint;
                }
                else {
                    lastScreenPoint = screenPoint;
                }
                // 摄像头坐标转换为UI坐标
                Vector3 worldPoint = mCamera.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, mCamera.nearClipPlane));
                Vector3 uiPoint = Root.transform.InverseTransformPoint(worldPoint);
                // 转换为Item节点下的局部坐标
                Vector2 localPoint = mItem.InverseTransformPoint(worldPoint);
                if (Step < 10 )
                {
                    // Even steps test the left target and odd steps the right, matching the
                    // colours set by Step.
                    if (Vector2.Distance(localPoint, Step % 2 == 0 ? mLeft.transform.localPosition : mRight.transform.localPosition) < CIRCLE_RADIUS && !results[Step])
                    {
                        results[Step] = true;
                    }
                }
                mSamplePoints.Add(uiPoint);
                // Three single-outlier passes leave 13 of the 16 points. Each pass recomputes the
                // mean before dropping the farthest point, and the mean of the 13 survivors is
                // stored.
                if(mSamplePoints.Count >= 16)
                {
                    var points = RemoveFarthestPoint(mSamplePoints);
                    var points2 = RemoveFarthestPoint(points);
                    var points3 = RemoveFarthestPoint(points2);

                    Vector3 averagePos = Vector3.zero;
                    foreach (var pos in points3)
                    {
                        averagePos += pos;
                    }
                    averagePos /= points3.Count;
                    mTempTobiiList.Add(averagePos);
                    mSamplePoints.Clear();
                }
            }
            return true;
        }

        public override void OnHide()
        {
            // Removes the GazePlot added in Init. The timer is then deleted so Step stops
            // advancing while the view is hidden.
            GameObjectTool.DestoryAllChild(Gaze.transform, 0);
            base.OnHide();
            if (m1sTimeoutInfo != null)
            {
                GlobalFunction.GTimer.DelTimeout(m1sTimeoutInfo);
                m1sTimeoutInfo = null;
            }
        }

        /// <summary>
        /// Returns null when there are no points. Otherwise it keeps at most the first 60 points,
        /// giving up to 120 strings in x,y order, with each coordinate truncated toward zero by the
        /// int cast.
        /// </summary>
        private List<string> GetStringList(XList<Vector3> poss)
        {
            if(poss.Count == 0)
            {
                return null;
            }
            List<string> result = new List<string>();
            for(int i = 0; i < poss.Count; i++)
            {
                if (i >= 60)
                    break;
                result.Add(((int)poss[i].x).ToString());
                result.Add(((int)poss[i].y).ToString());
            }
            return result;
        }

        private int GetCorrectNum()
        {
            // Yields 0–10, one for each step whose active target was hit.
            int correctNum = 0;
            for (int i = 0; i < results.Length; i++)
            {
                if (results[i])
                {
                    correctNum++;
                }
            }
            return correctNum;
        }

        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            ScanningCheck data = new ScanningCheck();
            // An empty list is sent as an empty string; otherwise it is sent as a JSON array of
            // the coordinate strings.
            data.Smallresult = GetStringList(mTempTobiiList) == null ? "" : JsonConvert.SerializeObject(GetStringList(mTempTobiiList));
            data.Correctnum = GetCorrectNum();
            CurCheckUpReq.MScanning = data;
        }

        /// <summary>
        /// Returns a new list without the point farthest from the mean, so the input list is left
        /// unchanged. On ties the earliest index is removed, and if every point equals the mean,
        /// index 0 is removed. An empty input is returned as is.
        /// </summary>
        private List<Vector3> RemoveFarthestPoint(List<Vector3> points)
        {
            if(points.Count <= 0)
            {
                return points;
            }
            Vector3 averagePos = Vector3.zero;
            foreach (var pos in points)
            {
                averagePos += pos;
            }
            averagePos /= points.Count;

            float maxDistance = 0;
            int maxDisIndex = 0;
            for (int i = 0; i < points.Count; i++)
            {
                float distance = Vector3.Distance(points[i], averagePos);
                if(distance > maxDistance)
                {
                    maxDistance = distance;
                    maxDisIndex = i;
                }
            }
            List<Vector3> result = new List<Vector3>(points);
            result.RemoveAt(maxDisIndex);

            return result;
        }

        public override void OnResetButton()
        {
            // Resets are ignored while paused, and ending the check pauses it, so a finished check
            // cannot be restarted here.
            if (IsPause)
            {
                return;
            }
            base.OnResetButton();
            delayTime = 0;
            System.Array.Clear(results, 0, results.Length);
            Step = -1;

            // The old timer is deleted before a new one starts, so only one timer advances Step.
            if (m1sTimeoutInfo != null)
            {
                GlobalFunction.GTimer.DelTimeout(m1sTimeoutInfo);
                m1sTimeoutInfo = null;
            }
            // Samples already in mSamplePoints are cleared by ResetTargetsAndSamples
            // below.
            if (mTempTobiiList != null && mTempTobiiList.Count > 0)
            {
                mTempTobiiList.Clear();
            }
            ResetTargetsAndSamples();
            m1sTimeoutInfo = GlobalFunction.GTimer.InvokeRepeating((TimeoutInfo obj) =>
            {
                Step++;
                if (Step >= 10)
                {
                    SetIsPause(true);
                    CheckOver(false);
                }
            }, 1f, 10 + 1);
        }

        /// <summary>
        /// Unlike repeated RemoveFarthestPoint calls, distances here are measured against one mean
        /// computed once. A removed index is marked -1 so it isn't chosen again. The input is
        /// returned unchanged when delCount is not positive or not smaller than the count.
        /// </summary>
        private List<Vector3> RemoveFarthestPoints(List<Vector3> points, int delCount)
        {
            if(points.Count <= delCount || delCount <= 0)
            {
                return points;
            }
            Vector3 averagePos = Vector3.zero;
            foreach (var pos in points)
            {
                averagePos += pos;
            }
            averagePos /= points.Count;

            List<float> distances = new List<float>();
            for (int i = 0; i < points.Count; i++)
            {
                float distance = Vector3.Distance(points[i], averagePos);
                distances.Add(distance);
            }
            List<int> delIndexList = new List<int>();
            for(int i = 0; i < delCount; i++)
            {
                float maxValue = 0;
                int maxIndex = 0;
                for (int j = 0; j < distances.Count; j++)
                {
                    if (distances[j] > maxValue)
                    {
                        maxValue = distances[j];
                        maxIndex = j;
                    }
                }
                delIndexList.Add(maxIndex);
                distances[maxIndex] = -1;
            }
            List<Vector3> result = new List<Vector3>();
            for (int i = 0; i < points.Count; i++)
            {
                if (!delIndexList.Contains(i))
                {
                    result.Add(points[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Clusters the averaged points along the line from the leftmost to the rightmost point,
        /// marks both ends with circles labelled L and R, and draws a yellow P circle at the mean
        /// of each of the most populated clusters.
        /// </summary>
        private void DoDraw()
        {
            if (mTempTobiiList.Count > 0)
            {
                // 按区域聚类
                XDictionary<int, List<Vector2>> mVectorListSortByRange = new XDictionary<int, List<Vector2>>();
                Vector2 maxX = Vector2.zero;
                Vector2 minX = Vector2.zero;
                minX = mTempTobiiList[0];
                maxX = mTempTobiiList[0];
                foreach (Vector3 value in mTempTobiiList)
                {
                    Vector2 vec2Value = value;
                    if (vec2Value.x < minX.x)
                    {
                        minX = vec2Value;
                    }
                    if (vec2Value.x > maxX.x)
                    {
                        maxX = vec2Value;
                    }
                }
                mTempDelGOList.Add(CreateCircle(minX, Color.white, "L"));
                mTempDelGOList.Add(CreateCircle(maxX, Color.red, "R"));
                var normalizedVector = (maxX - minX).normalized; // 单位方向向量
                // Anchors sit at i·distance for i 0–9, so the last anchor lies nine tenths of the
                // way to maxX. A span of 1000 gives anchors at 0, 100, … 900.
                var distance = Vector2.Distance(maxX, minX) / 10;
                List<Vector2> tempTenPoint = new List<Vector2>();
                // 计算最近的点的下标
                int FindNearestIndex(Vector2 point)
                {
                    // Ties keep the lower anchor index, because only a strictly smaller distance
                    // replaces the current minimum.
                    float minDistance = Vector2.Distance(point, tempTenPoint[0]);
                    int minIndex = 0;

                    for (int i = 1; i < tempTenPoint.Count; i++)
                    {
                        float distance = Vector2.Distance(point, tempTenPoint[i]);

                        if (distance < minDistance)
                        {
                            minDistance = distance;
                            minIndex = i;
                        }
                    }

                    return minIndex;
                }
                for (int i = 0; i < 10; i++)
                {
                    tempTenPoint.Add(minX + normalizedVector * distance * i);
                }

                foreach (Vector3 value in mTempTobiiList)
                {
                    Vector2 vec2Value = value;
                    int index = FindNearestIndex(value);
                    if (!mVectorListSortByRange.ContainsKey(index))
                    {
                        mVectorListSortByRange[index] = new List<Vector2>();
                    }
                    mVectorListSortByRange[index].Add(vec2Value);
                }
                // 按每个区域里点数量降序
                List<Vector3> finalPointList = new List<Vector3>();
                // Buckets holding the most points come first.
                var orderList = mVectorListSortByRange.OrderByDescending(kv => kv.Value.Count);
                int loopCount = 0;
                int totalCount = mTempTobiiList.Count;
                // 下列算法是，每个区域各找出一个均值点。
                foreach (KeyValuePair<int, List<Vector2>> kv in orderList)
                {
                    // The first bucket is always drawn. Each later one needs more than 40% of all
                    // points; with 50 points it needs at least 21. Since buckets are sorted, a
                    // third can never qualify, because the first two would already hold over 80%.
                    if(loopCount >= 4)
                    {
                        return;
                    }
                    var vectors = kv.Value;
                    if(vectors.Count <= 0)
                    {
                        return;
                    }
                    if(loopCount > 0)
                    {
                        if (vectors.Count <= totalCount * 0.4f)
                        {
                            return;
                        }
                    }
                    Vector2 averagePoint = Vector2.zero;
                    foreach (Vector2 vec2 in vectors)
                    {
                        averagePoint += vec2;
                    }
                    averagePoint /= vectors.Count;
                    finalPointList.Add(averagePoint);
                    loopCount++;
                    CreateCircle(averagePoint, new Color(1, 1, 0, 1), "P");
                }
            }
        }

        /// <summary>
        /// Clones the hidden template under the template's own parent, sets its colour and its Text
        /// label, places it at pos and activates it. SetAsFirstSibling puts the circle first in its
        /// parent's draw order.
        /// </summary>
        private GameObject CreateCircle(Vector3 pos, Color color, string content = "")
        {
            GameObject newGO = GameObject.Instantiate(mPoint_NeedDel.gameObject);
            GameObjectTool.SetParentAndReset(newGO, mPoint_NeedDel.parent.gameObject);
            newGO.GetComponent<Image>().color = color;
            GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(newGO, "Text").SetText(content);
            newGO.transform.localPosition = pos;
            GameObjectTool.SetActiveSelf(newGO, true);
            newGO.transform.SetAsFirstSibling();
            return newGO;
        }
    }
}
