using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Holds the items of a list laid out in slots, row by row, and lets the user drag one item onto
    /// another: the two change places (position and sibling order) and the change callback gets the
    /// dragged item and the one it was dropped on. The slot under the drop point is counted from the
    /// dragged item's slot in item sizes: the row holds as many items as the panel is wide.
    /// </summary>
    public class SwapPanel : MonoBehaviour
    {
        private readonly List<RectTransform> mItems = new List<RectTransform>();

        private Action<GameObject, GameObject> mChangeSucAct;

        public void SetChangeSucAct(Action<GameObject, GameObject> changeSucAct)
        {
            mChangeSucAct = changeSucAct;
        }

        /// <summary>
        /// Adds an item in the next slot and makes it draggable.
        /// </summary>
        public void AddItem(RectTransform item)
        {
            mItems.Add(item);
            item.gameObject.AddComponent<SwapItem>().Panel = this;
        }

        public void ClearItem()
        {
            mItems.Clear();
        }

        private void OnDrop(RectTransform item, Vector2 delta)
        {
            int start = mItems.IndexOf(item);
            if (start < 0)
            {
                return;
            }
            Vector2 cell = item.sizeDelta;
            float width = GetComponent<RectTransform>().sizeDelta.x;
            int columns = Mathf.Max(1, (int)(width / cell.x));
            int end = start + (int)Mathf.Round(delta.x / cell.x) + (int)Mathf.Round(-delta.y / cell.y) * columns;
            if (end == start || end < 0 || end >= mItems.Count)
            {
                return;
            }
            RectTransform other = mItems[end];
            mItems[start] = other;
            mItems[end] = item;
            Vector2 position = item.anchoredPosition;
            item.anchoredPosition = other.anchoredPosition;
            other.anchoredPosition = position;
            int sibling = item.GetSiblingIndex();
            item.SetSiblingIndex(other.GetSiblingIndex());
            other.SetSiblingIndex(sibling);
            mChangeSucAct?.Invoke(item.gameObject, other.gameObject);
        }

        /// <summary>
        /// The drag handler put on each item; it adds up the pointer's moves and hands the drop to
        /// the panel.
        /// </summary>
        private class SwapItem : EventTrigger
        {
            public SwapPanel Panel;

            private Vector2 mDelta;

            public override void OnBeginDrag(PointerEventData eventData)
            {
                mDelta = Vector2.zero;
            }

            public override void OnDrag(PointerEventData eventData)
            {
                mDelta += eventData.delta;
            }

            public override void OnEndDrag(PointerEventData eventData)
            {
                Panel.OnDrop(GetComponent<RectTransform>(), mDelta);
            }
        }
    }
}
