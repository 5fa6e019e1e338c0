/*
 * Renders the follow check as three table rows plus script data for four traced paths. GeneralHTML
 * writes the title, the level mapped from Result, an optional suggestion cell and four chart cells
 * from GeneralChart. GeneralScript turns four JSON point lists into entries keyed by the same
 * followTheInspectionCheckLine_N ids that GeneralChart puts on each chart. Charts 1 to 4 take
 * Horizontalresult, Verticalresult, Left and Right in that order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxriTro.WinCheckup;

namespace JalsaTia.Scripts
{
    // 跟随检查 生成html
    public class GenSuiHTML : BaseHTML
    {
        // 传入布尔值，判断是哪个参照眼
        public GenSuiHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        // 生成检查的图示情况 html
        public string GeneralChart(FollowTheInspectionCheck followTheInspectionCheck, int type)
        {
            // 每个图示的colspan不同，所以需要用数字判断样式
            var label = type is 1 or 3 ? "" : "colspan='3'";
            // 配置正方形方向样式
            string direction;
            // Types 2, 3 and 4 add a rectangle rotation class, while type 1 and any other value
            // add none. Types 1 and 3 take one column and types 2 and 4 take three, so each chart
            // row is one narrow plus one wide cell: four columns, like the result row.
            switch (type)
            {
                case 1: direction = ""; break;
                case 2: direction = "rectangle-90"; break;
                case 3: direction = "rectangle-45"; break;
                case 4: direction = "rectangle-135"; break;
                default: direction = ""; break;
            }

            // The container and the svg share one data-id, which GeneralScript uses as the key for
            // that chart's points.
            string htmlStr = $@"
            <td class='image-cell' {label}>
                <div class='image-container' data-type='grid' data-id='followTheInspectionCheckLine_{type}'>
                    <div class='crosshair' style='width: 60px; height: 60px;'>
                        <div class='crosshair-vertical'></div>
                        <div class='crosshair-horizontal'></div>
                    </div>
                    <div class='rectangle {direction}'></div>
                    <!-- 点位数据会在JavaScript中生成 -->
                    <svg class='polyline' data-id='followTheInspectionCheckLine_{type}'></svg>
                </div>
            </td>";

            return htmlStr;
        }

        public string GeneralScript(FollowTheInspectionCheck followTheInspectionCheck)
        {
            // Each list holds alternating x and y strings, and only even indexes start a point, so
            // [x0, y0, x1, y1] gives two points. A pair maps to 96 + x·10.7 across and 54 - y·10.7
            // down: ["1","2"] gives x 106.7, y 32.6.
            var sizeConvert = 10.7f;
            string arrow = @"
             'followTheInspectionCheckLine_1': [
             ";
            var temp = JsonConvert.DeserializeObject<List<string>>(followTheInspectionCheck.Horizontalresult);
            for (int idx = 0; idx < temp.Count; idx++)
            {
                if (idx % 2 == 0)
                {
                    arrow += $@"{{x: {96 + float.Parse(temp[idx]) * sizeConvert}, y: {54 - float.Parse(temp[idx + 1]) * sizeConvert}, isGivenPoint: false}},
                    ";
                }
            }

            arrow += @"
            ],
             'followTheInspectionCheckLine_2': [
             ";
            temp = JsonConvert.DeserializeObject<List<string>>(followTheInspectionCheck.Verticalresult);
            for (int idx = 0; idx < temp.Count; idx++)
            {
                if (idx % 2 == 0)
                {
                    arrow += $@"{{x: {96 + float.Parse(temp[idx]) * sizeConvert}, y: {54 - float.Parse(temp[idx + 1]) * sizeConvert}, isGivenPoint: false}},
                    ";
                }
            }

            arrow += @"
            ],
             'followTheInspectionCheckLine_3': [
             ";
            temp = JsonConvert.DeserializeObject<List<string>>(followTheInspectionCheck.Left);
            for (int idx = 0; idx < temp.Count; idx++)
            {
                if (idx % 2 == 0)
                {
                    arrow += $@"{{x: {96 + float.Parse(temp[idx]) * sizeConvert}, y: {54 - float.Parse(temp[idx + 1]) * sizeConvert}, isGivenPoint: false}},
                    ";
                }
            }

            arrow += @"
            ],
             'followTheInspectionCheckLine_4': [
             ";
            temp = JsonConvert.DeserializeObject<List<string>>(followTheInspectionCheck.Right);
            for (int idx = 0; idx < temp.Count; idx++)
            {
                if (idx % 2 == 0)
                {
                    arrow += $@"{{x: {96 + float.Parse(temp[idx]) * sizeConvert}, y: {54 - float.Parse(temp[idx + 1]) * sizeConvert}, isGivenPoint: false}},
                    ";
                }
            }

            // Like the eye position arrows, every entry and list ends with a comma, so the result
            // must sit inside an enclosing object literal.
            arrow += @"
            ],";

            return arrow;
        }

        public string GeneralHTML(FollowTheInspectionCheck followTheInspectionCheck)
        {
            // Result is parsed as an integer: values below 2 show in black, and 2 or higher in
            // red.
            var chooseColor = int.Parse(followTheInspectionCheck.Result) < 2 ? "text-black" : "text-red";
            var levelMapping = new Dictionary<int, string>
            {
                { 0, "4+" },
                { 1, "3+" },
                { 2, "2+" }
            };
            // 0 maps to "4+", 1 to "3+" and 2 to "2+", and any other number shows 异常. Example:
            // Result "2" gives "2+" in red.
            var level = levelMapping.TryGetValue(int.Parse(followTheInspectionCheck.Result), out var value)
                ? value
                : "异常";
            // The title cell spans all three rows and two columns, and the suggestion cell below
            // also spans three rows.
            string GenSuiTable = @"
            <tr>
                <td rowspan='3' colspan='2'><b>跟随检查</b></td>";
            // With isLeftReference the "2+以上" reference cell comes before the result; otherwise it
            // comes after.
            if (isLeftReference)
            {
                GenSuiTable += $@"
                    <td>2+以上</td>
                    <td colspan='3'><span class='{chooseColor}'>结果: {level}</span></td>";
            }
            else
            {
                GenSuiTable += $@"
                    <td colspan='3'><span class='{chooseColor}'>结果: {level}</span></td>
                    <td>2+以上</td>";
            }

            if (isSuggest)
            {
                GenSuiTable += $@"
                    <td rowspan='3'>{Tool.SafeValue(followTheInspectionCheck.FollowSug)}</td>";
            }

            GenSuiTable += @"
                </tr>
                <tr>";
            // The chart order swaps together with the reference cell, so the narrow chart (1 or 3)
            // always sits on the same side as the one-column reference cell.
            if (isLeftReference)
            {
                GenSuiTable +=
                    $@"
                    {GeneralChart(followTheInspectionCheck, 1)}
                    {GeneralChart(followTheInspectionCheck, 2)}";
            }
            else
            {
                GenSuiTable +=
                    $@"
                    {GeneralChart(followTheInspectionCheck, 2)}
                    {GeneralChart(followTheInspectionCheck, 1)}";
            }

            GenSuiTable += @"
                </tr>
                <tr>";
            if (isLeftReference)
            {
                GenSuiTable += $@"
                    {GeneralChart(followTheInspectionCheck, 3)}
                    {GeneralChart(followTheInspectionCheck, 4)}
                    </tr>";
            }
            else
            {
                GenSuiTable += $@"
                    {GeneralChart(followTheInspectionCheck, 4)}
                    {GeneralChart(followTheInspectionCheck, 3)}
                    </tr>";
            }

            return GenSuiTable;
        }
    }
}
