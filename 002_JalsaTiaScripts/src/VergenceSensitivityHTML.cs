/*
 * Renders the vergence sensitivity row of the report as a single <tr>. The Result count is shown
 * with a cpm suffix, and two reaction times are parsed from the free-text Reactiontime field.
 * GetFloatValuesRobust pulls the first two numbers from that text. GeneralHTML passes each value
 * through Tool.ColorByRange and places the reference text before or after the results according to
 * isLeftReference.
 */
using IxriTro.WinCheckup;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Networking;

namespace JalsaTia.Scripts
{
    public class VergenceSensitivityHTML : BaseHTML
    {
        public VergenceSensitivityHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {

        }


        /// <summary>
        /// The pattern accepts an optional sign, digits with an optional decimal part, and an
        /// optional exponent; only the first two matches are used. For example, "BI 1.5s BO 2.0s"
        /// gives (1.5, 2.0). A sign directly before a digit becomes part of that number.
        /// </summary>
        private (float f1, float f2) GetFloatValuesRobust(string input)
        {
            string pattern = @"[-+]?\d*\.?\d+(?:[eE][-+]?\d+)?";
            MatchCollection matches = Regex.Matches(input, pattern);

            if (matches.Count >= 2 &&
                float.TryParse(matches[0].Value, out float float1) &&
                float.TryParse(matches[1].Value, out float float2))
            {
                return (float1, float2);
            }

            // Fewer than two parsable numbers throws this exception. GeneralHTML catches it and
            // shows 0s.
            throw new FormatException($"无法从 '{input}' 中提取浮点数");
        }
        /// <summary>
        /// 生成HTML
        /// </summary>
        public string GeneralHTML(VergenceSensitivityCheck vergenceSensitivityCheck)
        {
            // A missing record produces no row at all.
            if (vergenceSensitivityCheck == null)
            {
                return "";
            }

            string title = "聚散灵敏度";

            float reaction1 = 0;
            float reaction2 = 0;
            int count = vergenceSensitivityCheck.Result;

            string suggest = vergenceSensitivityCheck.VergenceSug;


            string html =
            $@"
                    <tr>
                    <td colspan='2'><b>{title}</b></td>";
            // The count is classed against the range 13 to 99999, matching the ≥13cpm reference.
            string stdClass = Tool.ColorByRange(count, 13, 99999f);
            string reaction1Class = "text-black";
            string reaction2Class = "text-black";
            // The reaction classes start as text-black. If Reactiontime is null or cannot be
            // parsed, both times print as 0s in black.
            if (vergenceSensitivityCheck.Reactiontime != null)
            {
                try
                {
                    (float v1, float v2) = GetFloatValuesRobust(vergenceSensitivityCheck.Reactiontime);

                    reaction1 = v1;
                    reaction2 = v2;
                    // Both times use the upper bound 2.3, matching the ≤2.3s reference; the lower
                    // bound -9999 leaves them effectively unbounded below.
                    reaction1Class = Tool.ColorByRange(reaction1, -9999, 2.3);
                    reaction2Class = Tool.ColorByRange(reaction2, -9999, 2.3);
                }
                catch (FormatException)
                {
                }
            }
            if (isLeftReference)
            {
                html +=
                $@"
                    <td>≥13cpm/≤2.3s</td>
                    <td><span class='{stdClass}'>{count}cpm</span></td>
                    <td><span class='{reaction1Class}'>BI反应时间:{reaction1}s</span></td>
                    <td><span class='{reaction2Class}'>BO反应时间:{reaction2}s</span></td>";
            }
            else
            {
                html +=
                $@"
                    <td><span class='{stdClass}'>{count}cpm</span></td>
                    <td><span class='{reaction1Class}'>BI反应时间:{reaction1}s</span></td>
                    <td><span class='{reaction2Class}'>BO反应时间:{reaction2}s</span></td>
                    <td>≥13cpm/≤2.3s</td>";
            }
            // This row spans one line, so its suggestion cell needs no rowspan.
            if (isSuggest)
            {
                html +=
                $@"
                    <td>{Tool.SafeValue(suggest)}</td>";
            }
            html +=
            $@"
                </tr>";
            return html;
        }
    }
}
