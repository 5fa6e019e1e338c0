/*
 * Tracks the vertical direction of a drag on this element and, when the drag ends, gives the
 * nearest parent ScrollRect a fling velocity. OnDrag records the time and pointer position of the
 * latest direction reversal. OnEndDrag turns the movement since that point into a velocity. The
 * ScrollRect is looked up in Start or OnEnable if it hasn't been found yet.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class DragScrollViewCheck : EventTrigger
    {
        /// <summary>
        /// -1 means no direction yet, 1 upward and 0 downward; OnEndDrag resets it to -1 so the
        /// next drag records a fresh starting point.
        /// </summary>
        private int lastForward = -1;   // 拖动方向
        private ScrollRect scrollViewMy = null;
        private float lastTime;     // 内部参数,记录最后一次方向改变的时间
        private Vector3 lastPos;    // 内部参数,记录最后一次方向改变的位置

        private void Start()
        {
            if (scrollViewMy == null)
            {
                FindScrollView();
            }
        }
        private void OnEnable()
        {
            if (scrollViewMy == null)
            {
                FindScrollView();
            }
        }

        private void FindScrollView()
        {
            scrollViewMy = transform.GetComponentInParent<ScrollRect>();
        }
        public override void OnDrag(PointerEventData eventData)
        {
            bool directionChange = false;

            if (eventData.delta.y > 0f) // 向上拖动
            {
                if (lastForward != 1)   // 如果上一次方向不是向上
                {
                    directionChange = true;
                    lastForward = 1;
                    Debug.Log(" 方向变了 > 0");
                }
            }
            else if (eventData.delta.y < 0f)    // 向下拖动
            {
                if (lastForward != 0)
                {
                    directionChange = true;
                    lastForward = 0;
                    Debug.Log(" 方向变了 < 0");
                }
            }

            // Only a reversal, or the first movement of a drag, moves the reference point, so a
            // steady drag keeps measuring from where it began; a zero vertical delta changes
            // nothing.
            if (directionChange)
            {
                lastTime = Time.time;
                lastPos = eventData.position;
            }
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            lastForward = -1;   // 重置方向
            float timeSub = Time.time - lastTime;
            Vector2 posSub = eventData.position - (Vector2)lastPos;
            // This reduces to 2 * distance / time, twice the average speed since the last
            // reversal: 100 px up in 0.5 s gives 2 * 100 / 0.25 * 0.5 = 400 px/s.
            Vector2 vel = 2.0f * posSub / (timeSub * timeSub) * timeSub;
            scrollViewMy.velocity = vel;    // 给滚动列表赋值
        }

    }
}
