/*
 * Builds the stereopsis section of an HTML report table from one CheckIdSuc record. GeneralHTML
 * first counts the rows that will appear: large-range, dynamic, random-dot at 40cm and 3m, and the
 * three Titmus items. It needs that count first because it goes into the rowspan of the section's
 * title cell, which is written before any row. It then appends each qualifying row in a fixed
 * order. The needNewRow flag makes the first row share the title's <tr>, while every later row
 * opens its own. The inherited isLeftReference flag puts the reference value before or after the
 * result, and isSuggest adds one suggestion cell spanning the whole section.
 */
using IxriTro.WinCheckup;
using UnityEngine;
using UnityEngine.Networking;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class StereopsisHTML : BaseHTML
    {
        /// <summary>
        /// Both flags go to BaseHTML unchanged; GeneralHTML reads them as isLeftReference and
        /// isSuggest.
        /// </summary>
        public StereopsisHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {

        }

        /// <summary>
        /// Returns one or more &lt;tr&gt; fragments for the caller to place inside a table, or an
        /// empty string when no stereopsis test has a usable value.
        /// </summary>
        public string GeneralHTML(CheckIdSuc mCurData)
        {
            // If no test qualifies, rowspan stays 0 and the section is left out.
            int rowspan = 0;
            // Stays false until the first row is written. While it is false, the next row
            // continues the <tr> opened with the title cell and is the one that carries the
            // suggestion cell.
            bool needNewRow = false;
            // 计算行数
            if (mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null) { rowspan++; }
            if (mCurData.IsDynamicStere == 1 && mCurData.MDynamicStereCheck != null) { rowspan++; }
            if (mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null)
            {
                // A random-dot value of 0 is treated as "not measured": it adds no row here and is
                // skipped again below.
                if (mCurData.MStereopsis.Stereoscopic != 0) { rowspan++; }
                if (mCurData.MStereopsis.Stereoscopic3 != 0) { rowspan++; }
            }
            if (mCurData.IsTitmusCheck == 1 && mCurData.MTitmusCheck != null)
            {
                // A Titmus answer counts only if it is not "-", not "999" and has visible text;
                // the same test guards each Titmus row below.
                if (mCurData.MTitmusCheck.Fly != "-" && mCurData.MTitmusCheck.Fly != "999" && !string.IsNullOrEmpty(mCurData.MTitmusCheck.Fly) && !string.IsNullOrWhiteSpace(mCurData.MTitmusCheck.Fly)) { rowspan++; }
                if (mCurData.MTitmusCheck.Animal != "-" && mCurData.MTitmusCheck.Animal != "999" && !string.IsNullOrEmpty(mCurData.MTitmusCheck.Animal) && !string.IsNullOrWhiteSpace(mCurData.MTitmusCheck.Animal)) { rowspan++; }
                if (mCurData.MTitmusCheck.Circle != "-" && mCurData.MTitmusCheck.Circle != "999" && !string.IsNullOrEmpty(mCurData.MTitmusCheck.Circle) && !string.IsNullOrWhiteSpace(mCurData.MTitmusCheck.Circle)) { rowspan++; }
            }

            if (rowspan == 0)
            {
                return string.Empty;
            }

            // The title cell opens the first <tr> but does not close it; the first emitted row
            // appends its cells and the closing tag.
            string html = $@"
            <tr>
                <td rowspan='{rowspan}'><b>立体视检查</b></td>";
            // Read once and written at most once, in whichever row comes first.
            string suggest = mCurData.Steresug;
            if (mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null)
            {
                string res = mCurData.IsLargeStere == 0 || mCurData.MLargeStereCheck == null ? "--" : mCurData.MLargeStereCheck.Result;
                // Only the exact text "通过" or the placeholder "--" shows in black; any other
                // result text is marked red.
                string resClass = (res == "通过" || res == "--") ? "text-black" : "text-red";
                html +=
                $@"
                <td><b>周边大范围立体视</b></td>";
                // isLeftReference true gives title, reference "通过", result; false swaps the last
                // two so the result precedes the reference.
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td>通过</td>
                    <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                }
                else
                {
                    html +=
                    $@"
                    <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                    <td>通过</td>";
                }

                // This is always the first emitted row, so the suggestion cell is added without
                // checking needNewRow. Its rowspan covers every row counted above.
                if (isSuggest)
                {
                    html += $@"
                    <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                }
                html += $@"
                </tr>";

                needNewRow = true;
            }
            if (mCurData.IsDynamicStere == 1 && mCurData.MDynamicStereCheck != null)
            {
                string res = mCurData.IsDynamicStere == 0 || mCurData.MDynamicStereCheck == null ? "--" : mCurData.MDynamicStereCheck.Result;
                string resClass = (res == "通过" || res == "--") ? "text-black" : "text-red";
                // Opens a fresh <tr> only if an earlier row already closed the shared one.
                // Otherwise the cells join the title's row.
                if (needNewRow)
                {
                    html += $@"
                    <tr>";
                }
                html +=
                $@"
                    <td><b>动态立体视</b></td>";
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td>通过</td>
                    <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                }
                else
                {
                    html +=
                    $@"
                    <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                    <td>通过</td>";
                }
                // The suggestion cell goes only on the first emitted row; later rows are covered
                // by its rowspan.
                if (isSuggest && !needNewRow)
                {
                    html += $@"
                    <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                }
                html += $@"
                </tr>";
                needNewRow = true;
            }
            if (mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null)
            {
                if (mCurData.MStereopsis.Stereoscopic != 0)
                {
                    // The value is printed with a trailing double quote, for example Stereoscopic
                    // = 40 gives 40".
                    string res = $@"{mCurData.MStereopsis.Stereoscopic}""";
                    // Threshold is inclusive: 60 shows black, 61 red. The reference text below
                    // states the same limit.
                    string resClass = mCurData.MStereopsis.Stereoscopic <= 60 ? "text-black" : "text-red";
                    string value = $@"≤60""";

                    if (needNewRow)
                    {
                        html += $@"
                        <tr>";
                    }
                    html +=
                    $@"
                    <td><b>随机点立体视(40cm)</b></td>";
                    if (isLeftReference)
                    {
                        html +=
                        $@"
                        <td>{value}</td>
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                    }
                    else
                    {
                        html +=
                        $@"
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                        <td>{value}</td>";
                    }
                    if (isSuggest && !needNewRow)
                    {
                        html += $@"
                        <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                    }
                    html += $@"
                    </tr>";
                    needNewRow = true;
                }
                // Same layout and 60 threshold as the 40cm row, but reading Stereoscopic3.
                if (mCurData.MStereopsis.Stereoscopic3 != 0)
                {
                    string res = $@"{mCurData.MStereopsis.Stereoscopic3}""";
                    string resClass = mCurData.MStereopsis.Stereoscopic3 <= 60 ? "text-black" : "text-red";
                    string value = $@"≤60""";

                    if (needNewRow)
                    {
                        html += $@"
                        <tr>";
                    }
                    html +=
                    $@"
                    <td><b>随机点立体视(3m)</b></td>";
                    if (isLeftReference)
                    {
                        html +=
                        $@"
                        <td>{value}</td>
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                    }
                    else
                    {
                        html +=
                        $@"
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                        <td>{value}</td>";
                    }
                    if (isSuggest && !needNewRow)
                    {
                        html += $@"
                        <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                    }
                    html += $@"
                    </tr>";
                    needNewRow = true;
                }
            }
            if (mCurData.IsTitmusCheck == 1 && mCurData.MTitmusCheck != null)
            {
                // Titmus results are compared as raw strings, not parsed numbers, so their colour
                // depends on exact text matches.
                if (mCurData.MTitmusCheck.Fly != "-" && mCurData.MTitmusCheck.Fly != "999" && !string.IsNullOrEmpty(mCurData.MTitmusCheck.Fly) && !string.IsNullOrWhiteSpace(mCurData.MTitmusCheck.Fly))
                {
                    string res = mCurData.MTitmusCheck.Fly;
                    string value = "3000\"(+)";
                    // Black only when the recorded text equals the reference 3000"(+) exactly; any
                    // other text is red.
                    string resClass = mCurData.MTitmusCheck.Fly == value ? "text-black" : "text-red";

                    if (needNewRow)
                    {
                        html += $@"
                        <tr>";
                    }
                    html +=
                    $@"
                    <td><b>Titmus立体视(苍蝇)</b></td>";
                    if (isLeftReference)
                    {
                        html +=
                        $@"
                        <td>{value}</td>
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                    }
                    else
                    {
                        html +=
                        $@"
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                        <td>{value}</td>";
                    }
                    if (isSuggest && !needNewRow)
                    {
                        html += $@"
                        <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                    }
                    html += $@"
                    </tr>";
                    needNewRow = true;
                }
                if (mCurData.MTitmusCheck.Animal != "-" && mCurData.MTitmusCheck.Animal != "999" && !string.IsNullOrEmpty(mCurData.MTitmusCheck.Animal) && !string.IsNullOrWhiteSpace(mCurData.MTitmusCheck.Animal))
                {
                    string res = mCurData.MTitmusCheck.Animal;
                    string value = "100\"";
                    // Black only for the exact text 100"; anything else, including other second
                    // values, is red.
                    string resClass = mCurData.MTitmusCheck.Animal == value ? "text-black" : "text-red";

                    if (needNewRow)
                    {
                        html += $@"
                        <tr>";
                    }
                    html +=
                    $@"
                    <td><b>Titmus立体视(动物)</b></td>";
                    if (isLeftReference)
                    {
                        html +=
                        $@"
                        <td>{value}</td>
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                    }
                    else
                    {
                        html +=
                        $@"
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                        <td>{value}</td>";
                    }
                    if (isSuggest && !needNewRow)
                    {
                        html += $@"
                        <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                    }
                    html += $@"
                    </tr>";
                    needNewRow = true;
                }
                if (mCurData.MTitmusCheck.Circle != "-" && mCurData.MTitmusCheck.Circle != "999" && !string.IsNullOrEmpty(mCurData.MTitmusCheck.Circle) && !string.IsNullOrWhiteSpace(mCurData.MTitmusCheck.Circle))
                {
                    string res = mCurData.MTitmusCheck.Circle;
                    string value = "≤60\"";
                    // Only the three exact strings 60", 50" and 40" show black; every other text
                    // shows red.
                    string resClass = ("60\"" == mCurData.MTitmusCheck.Circle || "50\"" == mCurData.MTitmusCheck.Circle || "40\"" == mCurData.MTitmusCheck.Circle) ? "text-black" : "text-red";

                    if (needNewRow)
                    {
                        html += $@"
                        <tr>";
                    }
                    html +=
                    $@"
                    <td><b>Titmus立体视(圆环)</b></td>";
                    if (isLeftReference)
                    {
                        html +=
                        $@"
                        <td>{value}</td>
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>";
                    }
                    else
                    {
                        html +=
                        $@"
                        <td colspan='3'><span class='{resClass}'>{Tool.SafeValue(res)}</span></td>
                        <td>{value}</td>";
                    }
                    if (isSuggest && !needNewRow)
                    {
                        html += $@"
                        <td rowspan='{rowspan}'>{Tool.SafeValue(suggest)}</td>";
                    }
                    html += $@"
                    </tr>";
                }
            }
            // The result contains one <tr> per counted row, in the same order they were counted.
            return html;
        }
    }
}
