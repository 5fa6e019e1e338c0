/*
 * Renders the two table rows for near (40 cm, type 0) or far (1.5 m, any other type) fusional
 * vergence from a BlendDetection. The first row holds the base-in (散开) finding and the second the
 * base-out (集合) finding. Each finding cell joins blur, break and recovery segments with '/'. Apart
 * from the far base-in blur, which is printed as stored, each segment is parsed by
 * ExtractDeltaValue, given a sign and two decimals, and coloured by Tool.ColorByRange against its
 * own lower bound, with 200 as the upper bound. isLeftReference places the normative text before
 * or after the finding, and isSuggest adds one suggestion cell that spans both rows.
 */
using IxriTro.WinCheckup;
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 双眼视功能-融合功能
    /// </summary>
    public class BlendHTML: BaseHTML
    {
        /// <summary>
        /// Only forwards the layout flags to BaseHTML.
        /// </summary>
        public BlendHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        /// <summary>
        /// Turns a prism reading into a number and returns 9999 as a sentinel for "no number
        /// found"; every caller checks for that value. '+12.5Δ' parses directly to 12.5 once spaces
        /// and Δ are removed. Text such as 'BI 6' fails the direct parse, and the regex then picks
        /// out 6. A stored reading of exactly 9999 cannot be told apart from the sentinel.
        /// </summary>
        private double ExtractDeltaValue(string input)
        {
            // 1. 检查输入是否为空
            if (string.IsNullOrWhiteSpace(input))
            {
                // Throws instead of returning the sentinel. Callers only test for an exact empty
                // string first, so a null or whitespace-only field reaches this throw.
                throw new ArgumentException("输入不能为空");
            }

            // 2. 清理输入（移除可能的空格和Δ符号）
            input = input.Trim();

            // 3. 尝试直接解析（适用于纯数字）
            if (double.TryParse(input.Replace(" ", "").Replace("Δ", ""), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double directValue))
            {
                // AllowLeadingSign | AllowDecimalPoint with the invariant culture accepts '-8' and
                // '3.5' but not '3,5' or thousands separators; those inputs fall through to the
                // regex.
                return directValue;
            }

            // 4. 尝试正则匹配（兼容其他可能的格式）
            Match match = Regex.Match(input, @"([-+]?\d+\.?\d*)");
            // The pattern takes the first optionally signed run of digits with at most one decimal
            // point. '3,5' therefore yields 3, and 'X' gives no match.
            if (match.Success && double.TryParse(match.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double regexValue))
            {
                return regexValue;
            }
            // Sentinel value; callers print a '-' placeholder instead of a number.
            return 9999;
        }

        /// <summary>
        /// type 0 reads the near fields (SeparateBlur, ConvergeBreak and so on) and BlendSug, and
        /// any other value reads the fields ending in 3 and BlendSug3. A null blend still produces
        /// both rows, with each finding shown as '--'.
        /// </summary>
        public string GeneralHTML(int type, BlendDetection blend)
        {
            string title = type == 0 ? "近融合40cm(VA)" : "远融合1.5m(VA)";
            string row1 =
                $@"
                    <tr>
                    <td rowspan='2'><b>{title}</b></td>";
            // The suggestion is chosen once here and written only in the BI row, where its cell
            // spans both rows.
            string suggestion = blend == null ? "" : (type == 0 ? blend.BlendSug : blend.BlendSug3);
            string color;
            if (type == 0)
            {
                row1 += $@"
                <td><b>散开(BI)</b></td>";
                // The finding cell is built separately so that, once complete, it can be placed
                // before or after the reference cell.
                string partialRow = $@"
                    <td colspan='3'>";
                if (blend == null)
                {
                    partialRow += $@"<span class='text-black'>--</span></td>";
                }
                else
                {
                    // Only an exact empty string counts as missing. The blur segment ends with its
                    // own '/' separator, so the cell reads blur/break/recovery.
                    if (blend.SeparateBlur == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.SeparateBlur);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // The sign is dropped for the range check, so -10 and +10 get the same
                            // class. The near BI blur uses a lower bound of 9.
                            color = Tool.ColorByRange(Math.Abs(value), 9, 200);
                            // Positive values gain an explicit '+', while zero and negatives are
                            // printed as they are: 12 becomes '+12.00Δ', -8.5 becomes '-8.50Δ' and
                            // 0 becomes '0.00Δ'. ToString("f2") follows the current culture's
                            // decimal separator.
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }
                    // Only the recovery segment closes the cell, since it is the last segment.
                    if (blend.SeparateBreak == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.SeparateBreak);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // The near BI break uses a lower bound of 17; the formatting is the
                            // same as for blur.
                            color = Tool.ColorByRange(Math.Abs(value), 17, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }
                    if (blend.SeparateRestore == "")
                    {
                        // Recovery is the last segment, so it carries no trailing '/'.
                        partialRow += $"<span class='text-black'>-</span></td>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.SeparateRestore);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // The near BI recovery uses a lower bound of 8.
                            color = Tool.ColorByRange(Math.Abs(value), 8, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span></td>";

                        }

                    }

                }
                // The reference text lists the normative blur/break/recovery values in the same
                // order as the finding cell.
                if(isLeftReference)
                {
                    row1 +=
                        $@"
                    <td>-13±4Δ/-21±4Δ/-13±5Δ</td>";
                    row1 += partialRow;
                }
                else
                {
                    row1 += partialRow;
                    row1 +=
                        $@"
                    <td>-13±4Δ/-21±4Δ/-13±5Δ</td>";
                }
                
                // With suggestions on, the suggestion cell spans both the BI and BO rows, so the
                // BO row never adds one.
                if(isSuggest)
                {
                    row1 +=$@"
                    <td rowspan='2'>{Tool.SafeValue(suggestion)}</td>
                    </tr>";
                }
                else
                {
                    row1 += $@"
                    </tr>";
                }

                // The BO row repeats the same three-segment build with near bounds of 12 for blur,
                // 15 for break and 4 for recovery.
                row1 +=
                    $@"
                <td><b>集合(BO)</b></td>";
                partialRow = $@"
                    <td colspan='3'>";
                if (blend == null)
                {
                    partialRow += $@"<span class='text-black'>--</span></td>";
                }
                else
                {
                    if (blend.ConvergeBlur == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.ConvergeBlur);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // Near BO blur: the absolute value is compared with a lower bound of
                            // 12.
                            color = Tool.ColorByRange(Math.Abs(value), 12, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }
                    if (blend.ConvergeBreak == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.ConvergeBreak);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // Near BO break: lower bound 15.
                            color = Tool.ColorByRange(Math.Abs(value), 15, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }
                    if (blend.ConvergeRestore == "")
                    {
                        partialRow += $"<span class='text-black'>-</span></td>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.ConvergeRestore);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // Near BO recovery: lower bound 4.
                            color = Tool.ColorByRange(Math.Abs(value), 4, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span></td>";

                        }

                    }

                }
                // The BO row closes its own </tr> in both orders, because it never takes a
                // suggestion cell.
                if(isLeftReference)
                {
                    row1 +=
                        $@"
                    <td>17±5Δ/21±6Δ/11±7Δ</td>";
                    row1 += partialRow;
                    row1 +=
                        $@"
                    </tr>";
                }
                else
                {
                    row1 += partialRow;
                    row1 +=
                        $@"
                    <td>17±5Δ/21±6Δ/11±7Δ</td>
                    </tr>";

                }




            }
            else
            {
                // The far branch builds the same pair of rows from the fields ending in 3.
                row1 += $@"
                <td><b>散开(BI)</b></td>";
                string partialRow = $@"
                    <td colspan='3'>";
                if (blend == null)
                {
                    partialRow += $@"<span class='text-black'>--</span></td>";
                }
                else
                {
                    if (blend.SeparateBlur3 == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        // Far BI blur is printed as stored, with no parsing, no sign formatting
                        // and always in text-black, so ExtractDeltaValue never sees it.
                        partialRow +=
                            $"<span class='text-black'>{Tool.SafeValue(blend.SeparateBlur3)}</span><span class='text-black'>/</span>";
                    }

                    if (blend.SeparateBreak3 == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.SeparateBreak3);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // Far BI break: lower bound 4.
                            color = Tool.ColorByRange(Math.Abs(value), 4, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }

                    if (blend.SeparateRestore3 == "")
                    {
                        partialRow += $"<span class='text-black'>-</span></td>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.SeparateRestore3);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            // Far BI recovery: lower bound 2.
                            color = Tool.ColorByRange(Math.Abs(value), 2, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span></td>";

                        }

                    }

                }
                if(isLeftReference)
                {
                    row1 +=
                        $@"
                    <td>X/-7±3Δ/-4±2Δ</td>";
                    row1 += partialRow;
                }
                else
                {
                    row1 += partialRow;
                    row1 +=
                        $@"
                    <td>X/-7±3Δ/-4±2Δ</td>";
                }
                if (isSuggest)
                {
                    row1 += $@"
                    <td rowspan='2'>{Tool.SafeValue(suggestion)}</td>
                   </tr>";
                }
                else
                {
                    row1 += $@"
                    </tr>";
                }

                // The far BO row uses lower bounds of 5, 11 and 6 for blur, break and recovery.
                row1 +=
                    $@"
                <td><b>集合(BO)</b></td>";
                partialRow = $@"
                    <td colspan='3'>";
                if (blend == null)
                {
                    partialRow += $@"<span class='text-black'>--</span></td>";
                }
                else
                {
                    if (blend.ConvergeBlur3 == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.ConvergeBlur3);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            color = Tool.ColorByRange(Math.Abs(value), 5, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }

                    if (blend.ConvergeBreak3 == "")
                    {
                        partialRow += $"<span class='text-black'>-/</span>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.ConvergeBreak3);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            color = Tool.ColorByRange(Math.Abs(value), 11, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span><span class='text-black'>/</span>";

                        }

                    }

                    if (blend.ConvergeRestore3 == "")
                    {
                        partialRow += $"<span class='text-black'>-</span></td>";
                    }
                    else
                    {
                        var value = ExtractDeltaValue(blend.ConvergeRestore3);
                        if (value == 9999)
                        {
                            partialRow += $"<span class='text-black'>-/</span>";
                        }
                        else
                        {
                            color = Tool.ColorByRange(Math.Abs(value), 6, 200);
                            string result =
                                value > 0 ? "+" + value.ToString("f2") + "Δ" : value.ToString("f2") + "Δ";
                            partialRow +=
                                $"<span class='{color}'>{Tool.SafeValue(result)}</span></td>";

                        }

                    }

                }
                if(isLeftReference)
                {
                    row1 +=
                        $@"
                    <td>9±4Δ/19±8Δ/10±4Δ</td>";
                    row1 += partialRow;
                    row1 +=
                        $@"
                    </tr>";
                }
                else
                {
                    row1 += partialRow;
                    row1 +=
                        $@"
                    <td>9±4Δ/19±8Δ/10±4Δ</td>
                    </tr>";

                }

            }
            // The result is two <tr> fragments meant to sit inside the caller's table.
            return row1;
        }

    }
}
