/*
 * Renders eye position results as HTML table rows and as script data for arrows drawn on a 3×3
 * grid. Each result arrives as "h,v" pairs separated by "|" and is parsed by GetFloatList;
 * VerticalAnisometric feeds the right-eye output and HorizontalAnisometric feeds the left-eye
 * output. When every non-empty string holds at least nine valid pairs, GeneralHTML(EyePosition)
 * builds the nine-position layout, whose image cells come from GeneralHTML(bool), and
 * generateArrowHTML emits matching arrow entries. Otherwise the table shows only the first pair
 * per eye and generateArrowHTML returns an empty string. isLeftReference and isSuggest, inherited
 * from BaseHTML, set column order and whether a suggestion column appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IxriTro.WinCheckup;

namespace JalsaTia.Scripts
{
    // 眼位检查 生成html
    public class EyePosHTML : BaseHTML
    {
        /// <summary>
        /// Nine grid slots in reading order, from index 0 at top-left to index 8 at bottom-right,
        /// with y pointing up. Both the drawn points and the arrow origins are taken from this
        /// list.
        /// </summary>
        private readonly List<Vector2> EyePosVectors;

        // 传入布尔值，判断是哪个参照眼
        public EyePosHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
            // 点状标志
            List<Vector2> pts = new()
            {
                new Vector2(-38.7f, 38.7f),
                new Vector2(0,      38.7f),
                new Vector2(38.7f,  38.7f),
                new Vector2(-38.7f, 0),
                new Vector2(0,      0),
                new Vector2(38.7f,  0),
                new Vector2(-38.7f, -38.7f),
                new Vector2(0,      -38.7f),
                new Vector2(38.7f,  -38.7f)
            };
            // The list is set once per instance and only read afterwards.
            EyePosVectors = pts;
        }

        /// <summary>
        /// Segments that do not split into exactly two parseable numbers are dropped silently, so
        /// the count can be lower than the number of "|" segments, and an empty string gives an
        /// empty list. Each kept number is parsed twice, once to test it and once to keep it.
        /// </summary>
        private List<(float, float)> GetFloatList(string str)
        {
            // string 是 "float,float|float,float" 的格式 可能有中间有" "格式的错误
            // 利用|分割 先进行初步的格式过滤  只留下合规的
            // 再利用,分割出结果
            return str.Split('|')
                .Select(s1 => s1.Split(','))
                .Where(parts1 => parts1.Length == 2 && float.TryParse(parts1[0], out _) &&
                                 float.TryParse(parts1[1], out _))
                .Select(parts1 => (float.Parse(parts1[0]), float.Parse(parts1[1]))).ToList();
        }


        /// <summary>
        /// Example: 0.5 gives "L/R0.50" and -0.5 gives "R/L0.50". Only the sign picks the prefix,
        /// and the magnitude is always printed with two decimals.
        /// </summary>
        private string GetVerticalType(float y)
        {
            // 可能为0情况
            if (y == 0)
            {
                return "0";
            }

            return y > 0 ? "L/R" + Mathf.Abs(y).ToString("f2") : "R/L" + Mathf.Abs(y).ToString("f2");
        }

        /// <summary>
        /// Formats one pair for a table cell. h gets an explicit "+" when positive, v goes through
        /// GetVerticalType, and each part is wrapped in a span whose class comes from
        /// Tool.ColorByRange with the bounds shown in the reference cell, -6 to 3 for h and -1 to 1
        /// for v. Example: h -3, v 0.25 gives "-3" followed by " L/R0.25".
        /// </summary>
        private string getStr(float h, float v)
        {
            // 特判
            if (h == 0 && v == 0)
            {
                // When both values are zero a plain black 0 is printed and ColorByRange is not
                // called.
                return $@"<span class='text-black'>0</span>";
            }

            // 只有h为0的情况
            if (h == 0)
            {
                string tv = Tool.ColorByRange(v, -1, 1);
                return $@"<span class='{tv}'>{this.GetVerticalType(v)}</span>";
            }

            // 只有v为0的情况
            if (v == 0)
            {
                string th = Tool.ColorByRange(h, -6, 3);
                if (h > 0) return $@"<span class='{th}'>+{h}</span>";
                return $@"<span class='{th}'>{h}</span>";
            }

            // h v都不为0
            string v1 = Tool.ColorByRange(v, -1, 1);
            string h1 = Tool.ColorByRange(h, -6, 3);
            // h uses default float formatting, while v is fixed to two decimals by
            // GetVerticalType.
            string h2 = h > 0 ? "+" + h.ToString() : h.ToString(); // 带上正负号的字符串形式
            return $@"<span class='{h1}'>{h2}</span><span class='{v1}'> {this.GetVerticalType(v)}</span>";
        }

        // 生成九方位响应区域的html 显示图片区域用的
        private string GeneralHTML(bool isRight)
        {
            // The data-id is eyePosArrow_right or eyePosArrow_left, the same key that
            // generateArrowHTML writes, which ties this cell to its arrow list.
            var eye = isRight ? "right" : "left";
            string htmlStr = $@"
            <td class='image-cell' colspan='3'>
                <div class='image-container' data-type='arrow' data-id='eyePosArrow_{eye}'>";


            // Converts grid coordinates to pixel offsets inside the container: left is x + 96 and
            // top is 54 - y, with y flipped because top grows downward. Example: slot 0 at (-38.7,
            // 38.7) lands at top 15.3px, left 57.3px.
            for (int idx = 0; idx < EyePosVectors.Count; idx++)
            {
                // 先绘制点
                htmlStr +=
                    $@"
                    <div class='grid-point' style='top: {54f - EyePosVectors[idx].y}px; left: {EyePosVectors[idx].x + 96f}px;'></div>";
            }

            htmlStr += @"    
                </div>
            </td>";

            return htmlStr;
        }

        // 生成 html 传输给html的脚本中的内容
        public string generateArrowHTML(EyePosition eyePosition)
        {
            // err becomes true when any non-empty string has fewer than nine valid pairs. An empty
            // string is skipped rather than counted as an error.
            bool err = false;

            if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
            {
                err = GetFloatList(eyePosition.HorizontalAnisometric).Count < 9;
            }

            if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
            {
                err = err || GetFloatList(eyePosition.VerticalAnisometric).Count < 9;
            }

            if (err)
            {
                // An empty result means no arrows, which matches the first-position table that
                // GeneralHTML(EyePosition) builds in the same case.
                return "";
            }

            string arrow = "";
            // Data index i is drawn at grid slot permutation[i]: index 0 at the centre, 1 above, 2
            // below, 3 left, 4 right, and 5, 7, 6 and 8 at top-left, top-right, bottom-left and
            // bottom-right. The nine-position table uses the same placement.
            int[] permutation = { 4, 1, 7, 3, 5, 0, 6, 2, 8 }; // 9方位顺序修改

            if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
            {
                arrow += @"
             'eyePosArrow_right': [
             ";
                List<(float, float)> floats = GetFloatList(eyePosition.VerticalAnisometric);

                for (int name = 0; name < floats.Count; name++)
                {
                    var h = floats[name].Item1;
                    var v = floats[name].Item2;
                    bool thg = h >= -6f && h <= 3f;
                    bool tvg = v >= -1f && v <= 1f;
                    // Green only when both components fall inside the reference ranges printed in
                    // the table.
                    string color = thg && tvg ? "green" : "red"; // 变量颜色
                    // Both components are scaled by 36/(1.75·10). Example: h 3.5, v 0 gives x 7.2,
                    // y 0, angle 0 and length 7.2. The angle is 360 minus the atan2 angle, so it
                    // turns the way screen y grows; v 1.75 alone gives y 3.6 and angle 270.
                    float x = h / 1.75f * 36f / 10f;
                    float y = v / 1.75f * 36f / 10f;
                    float angle = (360f - Mathf.Atan2(y, x) * Mathf.Rad2Deg) % 360f;
                    float length = Mathf.Sqrt(x * x + y * y);

                    // x and y are the pixel position of the pair's grid slot, computed as for the
                    // points in GeneralHTML(bool). Every entry and list ends with a comma, so the
                    // whole result is a fragment that must be placed inside an enclosing object
                    // literal.
                    arrow += $@"{{x: {EyePosVectors[permutation[name]].x + 96}, y: {54f - EyePosVectors[permutation[name]].y},  length: {length},angle: {angle},color: '{color}'}},
                    ";
                }

                arrow += @"
            ],";
            }

            if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
            {
                arrow += @"
             'eyePosArrow_left': [
             ";
                List<(float, float)> floats = GetFloatList(eyePosition.HorizontalAnisometric);

                for (int name = 0; name < floats.Count; name++)
                {
                    var h = floats[name].Item1;
                    var v = floats[name].Item2;
                    bool thg = h >= -6f && h <= 3f;
                    bool tvg = v >= -1f && v <= 1f;
                    string color = thg && tvg ? "green" : "red"; // 变量颜色
                    // The left-eye vector is negated, so the same pair points the opposite way: h
                    // 3.5 gives x -7.2 and angle 180.
                    float x = h / 1.75f * 36f / 10f * -1;
                    float y = v / 1.75f * 36f / 10f * -1;
                    float angle = (360f - Mathf.Atan2(y, x) * Mathf.Rad2Deg) % 360f;
                    float length = Mathf.Sqrt(x * x + y * y);

                    arrow += $@"{{x: {EyePosVectors[permutation[name]].x + 96}, y: {54f - EyePosVectors[permutation[name]].y},  length: {length},angle: {angle},color: '{color}'}},
                    ";
                }

                arrow += @"
            ],";
            }

            return arrow;
        }

        // 生成检查的结果html 中间表格内部分
        public string GeneralHTML(EyePosition eyePosition)
        {
            // Repeats the validity test from generateArrowHTML, so the table layout and the arrow
            // output agree for the same input.
            bool err = false;

            // 开始检查传入数据的正确性
            if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
            {
                err = GetFloatList(eyePosition.HorizontalAnisometric).Count < 9;
            }

            if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
            {
                err = err || GetFloatList(eyePosition.VerticalAnisometric).Count < 9;
            }


            string eyePosTable;

            if (err)
            {
                // First-position layout with one row per non-empty string, so the title cell spans
                // one or two rows.
                var rowspan = 0;
                // first records that the right-eye block opened the shared <tr>. The left-eye
                // block then starts its own <tr> and leaves out the reference and suggestion
                // cells, which already span both rows.
                var first = false;
                if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
                {
                    rowspan++;
                }

                if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
                {
                    rowspan++;
                }

                var title = "眼位(Pn)-第一眼位";
                eyePosTable = $@"
                    <tr>
                     <td rowspan='{rowspan}'><b>{title}</b></td>";
                var suggestion = eyePosition.Eyesug;

                if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
                {
                    var allinfo = GetFloatList(eyePosition.VerticalAnisometric);
                    // Only the first pair is shown here; the nine-position layout puts that pair
                    // at the centre.
                    var info = getStr(allinfo[0].Item1, allinfo[0].Item2);
                    eyePosTable += $@"
                <td><b>右眼</b></td>";
                    // With isLeftReference the reference range cell comes before the values;
                    // otherwise it comes after them.
                    if (isLeftReference)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>
                    <td colspan='3'>{info}</td>";
                    }
                    else
                    {
                        eyePosTable += $@"
                    <td colspan='3'>{info}</td>
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>";
                    }

                    if (isSuggest)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>{Tool.SafeValue(suggestion)}</td>";
                    }

                    eyePosTable += @"
                </tr>";
                    first = true;
                }

                if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
                {
                    var allinfo = GetFloatList(eyePosition.HorizontalAnisometric);
                    var info = getStr(allinfo[0].Item1, allinfo[0].Item2);
                    if (first)
                    {
                        eyePosTable += @"
                    <tr>";
                    }

                    eyePosTable += @"
                    <td><b>左眼</b></td>";
                    if (first)
                    {
                        eyePosTable += @$"
                        <td colspan='3'>{info}</td>";
                    }
                    else if (isLeftReference)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>
                    <td colspan='3'>{info}</td>";
                    }
                    else
                    {
                        eyePosTable += $@"
                    <td colspan='3'>{info}</td>
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>";
                    }

                    if (isSuggest && !first)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>{Tool.SafeValue(suggestion)}</td>";
                    }

                    eyePosTable += @"
                </tr>";
                }
            }
            else
            {
                var rowspan = 0;
                var first = false;
                if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
                {
                    // Each eye takes four rows, one holding the image cell and three holding the
                    // 3×3 values, so both eyes give the title cell a span of eight.
                    rowspan += 4;
                }

                if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
                {
                    rowspan += 4;
                }

                var title = "眼位(Pn)-九方位";

                eyePosTable = $@"
                    <tr>
                     <td rowspan='{rowspan}'><b>{title}</b></td>";
                var suggestion = eyePosition.Eyesug;
                if (!String.IsNullOrEmpty(eyePosition.VerticalAnisometric))
                {
                    var eyeVertical = GetFloatList(eyePosition.VerticalAnisometric);
                    var info = getStr(eyeVertical[0].Item1, eyeVertical[0].Item2);
                    // The eye label spans its four rows, and its first row also carries the image
                    // cell from GeneralHTML(true).
                    eyePosTable += @"
                <td rowspan='4'><b>右眼</b></td>";
                    if (isLeftReference)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>
                    {GeneralHTML(true)}";
                    }
                    else
                    {
                        eyePosTable += $@"
                    {GeneralHTML(true)}
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>";
                    }

                    if (isSuggest)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>{Tool.SafeValue(suggestion)}</td>";
                    }

                    eyePosTable += @"
                </tr>";
                    // The three rows place the nine values by grid slot as [5] [1] [7], [3] [0]
                    // [4], [6] [2] [8], the same placement as the arrow permutation. These indexes
                    // need nine pairs, which the err check ensures on this path.
                    eyePosTable += $@"
                <tr><td>{getStr(eyeVertical[5].Item1, eyeVertical[5].Item2)}</td><td>{
                        getStr(eyeVertical[1].Item1, eyeVertical[1].Item2)
                    }</td><td>{
                        getStr(eyeVertical[7].Item1, eyeVertical[7].Item2)
                    }</td></tr>
                <tr><td>{getStr(eyeVertical[3].Item1, eyeVertical[3].Item2)}</td><td>{
                        getStr(eyeVertical[0].Item1, eyeVertical[0].Item2)
                    }</td><td>{getStr(eyeVertical[4].Item1, eyeVertical[4].Item2)}</td></tr>
                <tr><td>{getStr(eyeVertical[6].Item1, eyeVertical[6].Item2)}</td><td>{
                        getStr(eyeVertical[2].Item1, eyeVertical[2].Item2)
                    }</td><td>{
                        getStr(eyeVertical[8].Item1, eyeVertical[8].Item2)
                    }</td></tr>";
                    first = true;
                }

                if (!String.IsNullOrEmpty(eyePosition.HorizontalAnisometric))
                {
                    var eyeHorizontal = GetFloatList(eyePosition.HorizontalAnisometric);
                    var info = getStr(eyeHorizontal[0].Item1, eyeHorizontal[0].Item2);
                    if (first)
                    {
                        eyePosTable += @"
                    <tr>";
                    }

                    eyePosTable += @"
                <td rowspan='4'><b>左眼</b></td>";
                    if (first)
                    {
                        eyePosTable += $@"
                        {GeneralHTML(false)}";
                    }
                    else if (isLeftReference)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>
                    {GeneralHTML(false)}";
                    }
                    else
                    {
                        eyePosTable += $@"
                    {GeneralHTML(false)}
                    <td rowspan='{rowspan}'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>";
                    }

                    if (isSuggest && !first)
                    {
                        eyePosTable += $@"
                    <td rowspan='{rowspan}'>{Tool.SafeValue(suggestion)}</td>";
                    }

                    eyePosTable += @"
                </tr>";
                    // Same slot order as the right eye. The table values are not mirrored,
                    // although the left-eye arrows are negated.
                    eyePosTable += $@"
                <tr><td>{getStr(eyeHorizontal[5].Item1, eyeHorizontal[5].Item2)}</td><td>{
                        getStr(eyeHorizontal[1].Item1, eyeHorizontal[1].Item2)
                    }</td><td>{
                        getStr(eyeHorizontal[7].Item1, eyeHorizontal[7].Item2)
                    }</td></tr>
                <tr><td>{getStr(eyeHorizontal[3].Item1, eyeHorizontal[3].Item2)}</td><td>{
                        getStr(eyeHorizontal[0].Item1, eyeHorizontal[0].Item2)
                    }</td><td>{getStr(eyeHorizontal[4].Item1, eyeHorizontal[4].Item2)}</td></tr>
                <tr><td>{getStr(eyeHorizontal[6].Item1, eyeHorizontal[6].Item2)}</td><td>{
                        getStr(eyeHorizontal[2].Item1, eyeHorizontal[2].Item2)
                    }</td><td>{
                        getStr(eyeHorizontal[8].Item1, eyeHorizontal[8].Item2)
                    }</td></tr>";
                }
            }

            return eyePosTable;
        }
    }
}
