/*
 * Sorts screen points into a square grid of cells and packs each occupied cell's index and point
 * count into one int, then turns that packed list back into scaled positions for display.
 * CountPointsInGrid builds a list headed by width, height and cells per side, followed by one
 * packed value per occupied cell. GetIndexKeyNumValue unpacks one value. DrawImage reads the same
 * layout, resizes an image and maps each cell to its scaled corner position and count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public static class TobiiCellTool
    {

        /// <summary>
        /// Defaults to the current screen size and a 10 by 10 grid.
        /// </summary>
        public static List<int> CountPointsInGrid(List<Vector2> points, int ld = 10)
        {
            int width = Screen.width;
            int height = Screen.height;
            return CountPointsInGrid(points, ld, width, height);
        }
        public static List<int> CountPointsInGrid(List<Vector2> points, int ld, int width, int height )
        {
            // The first three entries are a header that DrawImage reads back; packed cells start
            // at index 3.
            List<int> resList = new List<int>();
            resList.Add(width);
            resList.Add(height);
            resList.Add(ld);

            // 使用字典来存储每个网格的点数 key1-- cellIndexNum   value count
            Dictionary<int, int> gridCounts = new Dictionary<int, int>();

            // Integer division happens before the float conversion: 1920 / 10 = 192 and 1080 / 10
            // = 108.
            float cellWidth = width /ld ;
            float cellHeight = height / ld ;

            foreach (var point in points)
            {
                int cellIndexX = Mathf.FloorToInt(point.x / cellWidth);
                int cellIndexY = Mathf.FloorToInt(point.y / cellHeight);
                // Row-major numbering: point (500, 300) on a 1920 by 1080 screen falls in column
                // 2, row 2, so cell 22.
                int cellIndex = cellIndexY * ld + cellIndexX;
                Logger.Log($"CountPointsInGrid x:{point.x},y:{point.y},cellIndexX:{cellIndexX},cellIndexY:{cellIndexY},cellIndex:{cellIndex}");

                if (gridCounts.ContainsKey(cellIndex))
                {
                    gridCounts[cellIndex]++;
                }
                else
                {
                    gridCounts[cellIndex] = 1;
                }
            }

            // Packed cells follow dictionary enumeration order, not cell order.
            foreach (var pair in gridCounts)
            {
                // Packs the cell index above 9 bits and the count below, e.g. cell 23 with 5
                // points gives 23<<9|5 = 11781; counts above 511 are stored as 511.
                int num = pair.Key << 9 | Mathf.Min(pair.Value, 0b111111111);
                Logger.Log($"CountPointsInGrid key:{pair.Key},value:{pair.Value},v:{num}");
                Logger.Log($"GetIndexKeyNumValue:key:{GetIndexKeyNumValue(num).Item1},value:{GetIndexKeyNumValue(num).Item2}");
                resList.Add(num);
            }
            Logger.Log($"CountPointsInGrid count:{resList.Count}");
            return resList;
        }


        public static (int, int) GetIndexKeyNumValue(int v)
        {
            // Reverses the packing: cell 22 with 3 points is 11267, and 11267 >> 9 = 22, 11267 &
            // 511 = 3.
            int key = v >> 9;

            int value = v & 0b111111111;

            return (key, value);
        }

        public static Dictionary<Vector2, int> DrawImage(List<int> list, Image image, int perCeil)
        {
            Dictionary<Vector2, int> d = new Dictionary<Vector2, int>();

            //第一个为哪个框的宽度  第二个为哪个框的高度  第三个为分辨率/多少个格子 （当前宽为10*10） 
            int w2 = list[0];
            int h2 = list[1];
            // Cell size after scaling: ld 10 with perCeil 2 gives 5.
            int perOriginalSquare = (int)(list[2] * 1.0f / (perCeil * 1.0f));
            // The image is resized to the header size divided by perCeil, e.g. 1920 by 1080 with
            // perCeil 2 gives 960 by 540.
            int imageW = (int)(w2 * 1.0f / (perCeil * 1.0f));//width/perCeil
            int imageH = (int)(h2 * 1.0f / (perCeil * 1.0f));
            // Cells per row, as used by CountPointsInGrid when packing the keys.
            int numW = list[2];//需要赋的值的格子数量 
            //重置大小
            image.GetComponent<RectTransform>().sizeDelta = new Vector2(imageW, imageH);
            for (int i = 3; i < list.Count; i++)
            {
                var t = GetIndexKeyNumValue(list[i]);
                var key = t.Item1;
                // Column and row times the integer cell size, scaled down by perCeil: cell 22 on
                // 1920 by 1080 with perCeil 2 gives x = 2 * 192 / 2 = 192 and y = 2 * 108 / 2 =
                // 108.
                float x = (key % numW) * (w2 / numW) / (perCeil * 1.0f);
                float y = (key / numW) * (h2 / numW) / (perCeil * 1.0f);
                Debug.Log($"hahahakey:{key},numWidth:{numW},");
                var value = t.Item2;
                Vector2 v = new Vector2(x, y);
                // Packed keys come from distinct cells, so each position is added once; the value
                // is the point count, capped at 511.
                d.Add(v, value);
            }
            return d;
        }
    }
}
