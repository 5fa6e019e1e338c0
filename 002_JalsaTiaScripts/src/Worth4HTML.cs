/*
 * Renders up to three Worth 4-dot rows, for 40cm, 1m and 3m, from one SimultaneousVision record.
 * Each distance is handled the same way: a stored value of 999 drops that row, and any other value
 * is an index into a fixed label table. The value is classed with Tool.ColorByRange and written as
 * a result cell beside the fixed reference "4点". Each row carries its own suggestion cell when
 * isSuggest is set, since no shared title cell spans the rows.
 */
using IxriTro.WinCheckup;
using UnityEngine;
using UnityEngine.Networking;

namespace JalsaTia.Scripts
{
    public class Worth4HTML : BaseHTML
    {
        public Worth4HTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {

        }
        /// <summary>
        /// 生成HTML
        /// </summary>
        public string GeneralHTML(SimultaneousVision simultaneous)
        {
            // Index 0 maps to "2点", 1 to "3点", 2 to "4点", and 3 through 6 all map to "5点". Any
            // other index is shown as "异常" instead of throwing.
            string[] strArray = { "2点", "3点", "4点", "5点", "5点", "5点", "5点" };
            // The result may be empty when all three distances hold 999.
            string html = "";
            // count and suggest are shared across the three blocks, but each block overwrites both
            // before using them.
            string count = "";
            string suggest = "";
            if (simultaneous.Simultaneous != 999)
            {
                // The range 2 to 2 passed here is the index that maps to "4点", the same value
                // shown as the reference.
                string stdClass = Tool.ColorByRange(simultaneous.Simultaneous, 2, 2f);
                // The bounds check keeps negative or large indexes from throwing. For example, 7
                // shows "异常" rather than raising an out-of-range error.
                count = (simultaneous.Simultaneous >= 0 && simultaneous.Simultaneous < strArray.Length) ? strArray[simultaneous.Simultaneous] : "异常";
                suggest = simultaneous.Simultsug;

                html +=
                $@"
            <tr>
                <td><b>Worth4点</b></td>
                <td><b>40cm</b></td>";
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td>4点</td>
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(count)}</span></td>";
                }
                else
                {
                    html +=
                    $@"
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(count)}</span></td>
                    <td>4点</td>";
                }

                if (isSuggest)
                {
                    html +=
                    $@"
                    <td>{Tool.SafeValue(suggest)}</td>";
                }
                html +=
                $@"
                </tr>";
            }
            // The 1m row reads Simultaneous1 and Simultsug1, otherwise repeating the 40cm logic.
            if (simultaneous.Simultaneous1 != 999)
            {
                string stdClass = Tool.ColorByRange(simultaneous.Simultaneous1, 2, 2f);
                count = (simultaneous.Simultaneous1 >= 0 && simultaneous.Simultaneous1 < strArray.Length) ? strArray[simultaneous.Simultaneous1] : "异常";
                suggest = simultaneous.Simultsug1;

                html +=
                $@"
            <tr>
                <td><b>Worth4点</b></td>
                <td><b>1m</b></td>";
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td>4点</td>
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(count)}</span></td>";
                }
                else
                {
                    html +=
                    $@"
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(count)}</span></td>
                    <td>4点</td>";

                }

                if (isSuggest)
                {
                    html +=
                    $@"
                    <td>{Tool.SafeValue(suggest)}</td>";
                }
                html +=
                $@"
                </tr>";
            }
            // The 3m row reads Simultaneous3 and Simultsug3.
            if (simultaneous.Simultaneous3 != 999)
            {
                string stdClass = Tool.ColorByRange(simultaneous.Simultaneous3, 2, 2f);
                count = (simultaneous.Simultaneous3 >= 0 && simultaneous.Simultaneous3 < strArray.Length) ? strArray[simultaneous.Simultaneous3] : "异常";
                suggest = simultaneous.Simultsug3;

                html +=
                $@"
            <tr>
                <td><b>Worth4点</b></td>
                <td><b>3m</b></td>";
                if (isLeftReference)
                {
                    html +=
                    $@"
                    <td>4点</td>
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(count)}</span></td>";
                }
                else
                {
                    html +=
                    $@"
                    <td colspan='3'><span class='{stdClass}'>{Tool.SafeValue(count)}</span></td>
                    <td>4点</td>";
                }

                if (isSuggest)
                {
                    html +=
                    $@"
                    <td>{Tool.SafeValue(suggest)}</td>";
                }
                html +=
                $@"
                </tr>";
            }


            return html;
        }
    }
}
