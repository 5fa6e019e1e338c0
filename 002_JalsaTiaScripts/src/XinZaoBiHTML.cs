/*
 * Renders the two-row signal-to-noise section of the report: the right eye first, then the left.
 * The title cell and the optional suggestion cell both use rowspan 2, so only the first row holds
 * them. ExtractLevel reads the first integer from each eye's result text, and that level decides
 * the colour against the ≥8 reference.
 */
using System.Text.RegularExpressions;
using IxriTro.WinCheckup;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class XinZaoBiHTML : BaseHTML
    {
        public XinZaoBiHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {

        }


        /// <summary>
        /// Returns the first run of digits as an int, or -1 when the text has no digits. For
        /// example, "10级" gives 10 and "无" gives -1.
        /// </summary>
        int ExtractLevel(string input)
        {
            Match match = Regex.Match(input, @"\d+"); // 直接匹配数字
            return match.Success ? int.Parse(match.Value) : -1;
        }

        /// <summary>
        /// 生成HTML
        /// </summary>
        public string GeneralHTML(SignalToNoiseRatioCheck signalToNoiseRatioCheck)
        {
            string html =
            $@"
                    <tr>
                    <td rowspan='2'><b>信噪比检查</b></td>";
            string suggest = signalToNoiseRatioCheck.SignalSug;
            string result = signalToNoiseRatioCheck.Motionresultright;
            // Levels 8 and above show black. A result with no digits yields -1 and therefore shows
            // red.
            string stdClass = ExtractLevel(signalToNoiseRatioCheck.Motionresultright) >= 8 ? "text-black" : "text-red";

            html +=
            $@"
                <td><b>右眼</b></td>";
            if (isLeftReference)
            {
                html +=
                $@"
                    <td>≥8级</td>
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(result)}</span></td>";
            }
            else
            {
                html +=
                $@"
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(result)}</span></td>
                    <td>≥8级</td>";
            }

            // Added only on the right-eye row; its rowspan 2 also covers the left-eye row, which
            // adds no suggestion cell of its own.
            if (isSuggest)
            {
                html +=
                $@"
                    <td rowspan='2'>{Tool.SafeValue(suggest)}</td>";
            }
            html +=
            $@"
                </tr>";


            // The left-eye value comes from Motionresult, while the right eye used
            // Motionresultright.
            result = signalToNoiseRatioCheck.Motionresult;
            stdClass = ExtractLevel(signalToNoiseRatioCheck.Motionresult) >= 8 ? "text-black" : "text-red";

            html +=
            $@"
                <tr>
                <td><b>左眼</b></td>";
            if (isLeftReference)
            {
                html +=
                $@"
                    <td>≥8级</td>
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(result)}</span></td>";
            }
            else
            {
                html +=
                $@"
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(result)}</span></td>
                    <td>≥8级</td>";
            }


            html +=
            $@"
                </tr>";

            return html;
        }
    }
}
