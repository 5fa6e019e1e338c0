/*
 * Builds one generic table row for a check with a single text result. The title spans two columns
 * and the result spans three, shown in red when isWarn is set. The reference cell goes before or
 * after the result according to isLeftReference, and a suggestion cell is added when isSuggest is
 * set.
 */
namespace JalsaTia.Scripts
{
    public class CommonHTML: BaseHTML
    {
        public CommonHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        public string GeneralHTML(string title, string resultText, string rf, string suggest, bool isWarn)
        {
            string row1 =
                $@"
                    <tr>
                    <td colspan='2'><b>{title}</b></td>";
            string color = isWarn ? "text-red" : "text-black";
            if (isLeftReference)
            {
                row1 +=
                    $@"
                    <td>{rf}</td>
                    <td colspan='3'><span class='{color}'>{Tool.SafeValue(resultText)}</span></td>";
            }
            else
            {
                row1 +=
                    $@"
                    <td colspan='3'><span class='{color}'>{Tool.SafeValue(resultText)}</span></td>
                    <td>{rf}</td>";
            }

            if (isSuggest)
            {
                row1 +=
                    $@"
                    <td>{Tool.SafeValue(suggest)}</td>";

            }

            row1 +=
                $@"
                </tr>";

            return row1;
        }

    }
}
