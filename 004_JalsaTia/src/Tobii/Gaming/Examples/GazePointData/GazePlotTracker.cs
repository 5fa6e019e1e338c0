using System.Collections.Generic;
using JalsaTia.Scripts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Tobii.Gaming.Examples.GazePointData
{
    /// <summary>
    /// Counts the characters of the reading check's text that the gaze has passed over. Each frame
    /// the gaze point, shifted by the plotter's Offset, is placed on the cells of the text grid
    /// (ReadTextView, its GridLayoutGroup filled row by row from the top-left corner); a cell under
    /// it that holds a character, not a blank, counts as read.
    /// </summary>
    public class GazePlotTracker : MonoBehaviour
    {
        private readonly HashSet<int> mReadCells = new HashSet<int>();

        public int GetReadedWordNumer()
        {
            return mReadCells.Count;
        }

        public void Clear()
        {
            mReadCells.Clear();
        }

        void Update()
        {
            var gazePoint = TobiiAPI.GetGazePoint();
            var textView = GameObject.Find("ReadTextView");
            if (!gazePoint.IsRecent() || textView == null)
            {
                return;
            }

            var grid = textView.GetComponent<GridLayoutGroup>();
            var rect = textView.GetComponent<RectTransform>();
            var plotter = GetComponent<GazePlotter>();
            Vector2 screen = gazePoint.Screen + (plotter != null ? plotter.Offset : Vector2.zero);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screen, VSingleton<UICanvasManager>.Instance.CameraCanvas, out var local);

            // From the grid's top-left corner, right and down.
            float x = local.x + rect.sizeDelta.x / 2;
            float y = rect.sizeDelta.y / 2 - local.y;
            float strideX = grid.cellSize.x + grid.spacing.x;
            float strideY = grid.cellSize.y + grid.spacing.y;
            if (x < 0 || y < 0 || x % strideX >= grid.cellSize.x || y % strideY >= grid.cellSize.y)
            {
                return;
            }

            int column = (int)(x / strideX);
            int index = (int)(y / strideY) * grid.constraintCount + column;
            if (column >= grid.constraintCount || index >= textView.transform.childCount)
            {
                return;
            }

            var cell = textView.transform.GetChild(index);
            var text = cell.GetComponent<TextMeshProUGUI>();
            if (cell.gameObject.activeSelf && text != null && text.text != " ")
            {
                mReadCells.Add(index);
            }
        }
    }
}
