/*
 * Builds the HTML table rows that report TVPS-4 visual perception scores: a title row, a header
 * row, one row per sub-test, an overall row and a rating legend. Each sub-test value on the check
 * object is a comma-separated string that TVPSCheckStr splits into cells, and the value "999"
 * turns a sub-test row into "--" placeholders. When isSuggest, inherited from BaseHTML, is set, a
 * seventh rating column comes from TVPSCheckStr_Rank and a final advice row comes from
 * TVPSSuggestStr_Rank, both keyed on the sixth field. Only <tr> rows are returned, so the caller
 * supplies the enclosing table.
 */
using System;
using IxriTro.WinCheckup;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class CRTVPSHTML : BaseHTML
    {
        /// <summary>
        /// Only forwards both flags to BaseHTML, which holds them for GeneralHTML to read.
        /// </summary>
        public CRTVPSHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        /// <summary>
        /// Every row built here must hold as many cells as colspan (six without suggestions, seven
        /// with them) or the table grid shifts.
        /// </summary>
        public string GeneralHTML(VisualPerceptionCheck visualPerceptionCheck)
        {
            // 计算列数
            var colspan = isSuggest ? 7 : 6;
            // 创建表格头
            string html = $@"
                    <tr><td colspan='{colspan}'><b>视觉感知能力测试(TVPS-4)</b></td></tr>
                    <tr>
                    <td><b>项目</b></td><td><b>原始分</b></td><td><b>加工分数</b></td><td><b>基准分</b></td><td><b>百分等级</b></td><td><b>智龄</b></td>";

            // The header row is left open by the string above and closed here, after the optional
            // rating header, so both paths emit exactly one </tr>.
            if (isSuggest)
            {
                html += "<td><b>评级</b></td></tr>";
            }
            else
            {
                html += "</tr>";
            }


            // singleInfo is reused by every row. A filled row reads indexes 0 to 4, and also index
            // 5 when isSuggest is set, so a value with fewer fields throws
            // IndexOutOfRangeException.
            string[] singleInfo;
            // 视觉辨别
            if (visualPerceptionCheck.Dis != "999")
            {
                // Example: the value "12,30,105,63,8.5,3" yields the cells 12, 30, 105, 63 and
                // 8.5, and with isSuggest the rating code "3" renders as 中等.
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Dis);
                html += $@"
                    <tr>
                    <td>①视觉区辨</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                // A "999" value marks a sub-test without data. The placeholder row keeps the same
                // cell count as a filled row, so the columns stay aligned.
                html += @"
                    <tr>
                    <td>①视觉区辨</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 视觉记忆
            if (visualPerceptionCheck.Men != "999")
            {
                // Same filled-or-placeholder pattern as the first sub-test; only the property read
                // and the row label change.
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Men);
                html += $@"
                    <tr>
                    <td>②视觉记忆</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                html += @"
                    <tr>
                    <td>②视觉记忆</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 视觉空间关系
            if (visualPerceptionCheck.Spa != "999")
            {
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Spa);
                html += $@"
                    <tr>
                    <td>③空间关系</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                html += @"
                    <tr>
                    <td>③空间关系</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 视觉恒常性
            if (visualPerceptionCheck.Con != "999")
            {
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Con);
                html += $@"
                    <tr>
                    <td>④形状恒常</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                html += @"
                    <tr>
                    <td>④形状恒常</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 视觉顺序记忆
            if (visualPerceptionCheck.Seq != "999")
            {
                // Adding a sub-test means copying both branches together with the optional rating
                // cell, or that row ends up one cell short when isSuggest is set.
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Seq);
                html += $@"
                    <tr>
                    <td>⑤顺序记忆</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                html += @"
                    <tr>
                    <td>⑤顺序记忆</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 视觉图形背景
            if (visualPerceptionCheck.Fgr != "999")
            {
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Fgr);
                html += $@"
                    <tr>
                    <td>⑥图形背景</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                html += @"
                    <tr>
                    <td>⑥图形背景</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 视觉闭合
            if (visualPerceptionCheck.Clo != "999")
            {
                singleInfo = TVPSCheckStr(visualPerceptionCheck.Clo);
                html += $@"
                    <tr>
                    <td>⑦视觉闭合</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
                if (isSuggest)
                {
                    html += $"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }
            else
            {
                html += @"
                    <tr>
                    <td>⑦视觉闭合</td><td>--</td><td>--</td><td>--</td><td>--</td><td>--</td>";
                if (isSuggest)
                {
                    html += "<td>--</td></tr>";
                }
                else
                {
                    html += "</tr>";
                }
            }

            // 整体得分
            singleInfo = TVPSCheckStr(visualPerceptionCheck.Sum);
            // The overall row has no "999" branch, so Sum is always split and rendered and needs
            // as many fields as a filled sub-test row.
            html += $@"
                    <tr>
                    <td>整体得分</td><td>{singleInfo[0]}</td><td>{singleInfo[1]}</td><td>{singleInfo[2]}</td><td>{singleInfo[3]}</td><td>{singleInfo[4]}</td>";
            if (isSuggest)
            {
                // With suggestions, the rating cell, the legend row spanning seven columns and the
                // advice paragraph for Sum's rating code are emitted together. The advice depends
                // only on the overall rating, not on the sub-tests.
                html += $@"<td>{TVPSCheckStr_Rank(singleInfo[5])}</td></tr>
                <tr><td colspan='{colspan}'>根据基准分来进行评级：   较差：≤85分    中等：86-115分      良好：116-130分      优秀：>130分</td></tr>
                <tr><td colspan='{colspan}'>{TVPSSuggestStr_Rank(singleInfo[5])}</td></tr>";
            }
            else
            {
                // Without suggestions the legend row still appears, spanning six columns, and no
                // advice row is added.
                html += $@"</tr>
                <tr><td colspan='{colspan}'>根据基准分来进行评级：   较差：≤85分    中等：86-115分      良好：116-130分      优秀：>130分</td></tr>";
            }

            return html;
        }


        /// <summary>
        /// Splits on commas only, without trimming, so a space after a comma stays inside the cell
        /// text.
        /// </summary>
        private string[] TVPSCheckStr(string str)
        {
            return str.Split(','); // {"原始分数","加工分数","基准分数","百分等级","智龄","评级"}
        }


        /// <summary>
        /// Maps rating codes "1" to "4" onto labels from best to worst. "4" and any unknown code
        /// both give the red-styled 较差 span, so an unknown code looks the same as the lowest
        /// rating.
        /// </summary>
        private string TVPSCheckStr_Rank(string str)
        {
            if (str == "4")
            {
                return "<span class='text-red'>较差</span>";
            }

            if (str == "3")
            {
                return "中等";
            }

            if (str == "2")
            {
                return "良好";
            }

            if (str == "1")
            {
                return "优秀";
            }

            // 常规判断不会走到这里，但是以防万一
            return "<span class='text-red'>较差</span>";
        }

        /// <summary>
        /// Returns the advice paragraph for a rating code, using the same "1" to "4" mapping as
        /// TVPSCheckStr_Rank. The text is not wrapped in a span, and any unknown code falls through
        /// to the 较差 paragraph.
        /// </summary>
        private string TVPSSuggestStr_Rank(string str)
        {
            if (str == "4")
            {
                return
                    "较差：视觉能力需系统训练与干预，建议寻求专业机构或医生帮助，制定个性化方案，可能包括：1.视觉空间认知训练：如积木搭建、走迷宫游戏；2.视觉形态辨别训练：图形分类、颜色匹配练习；3.视觉记忆训练：重复记忆、联想记忆法；4.视觉轮廓及细节感知：描绘物体轮廓、找隐藏细节。家长和老师也应给予更多关注和指导，逐步提升其视觉感知能力。";
            }

            if (str == "3")
            {
                return
                    "中等：可以通过日常的一些简单训练来提升视觉感知能力。比如，在生活中多进行一些观察练习，如观察物体的细节、颜色变化、位置关系等；阅读一些图文并茂的书籍，提高对图形和文字的视觉感知能力；参加一些美术、手工制作等活动，锻炼视觉空间关系和形态辨别能力。此外，还可以定期进行一些专门的视觉训练，如做一些视觉拼图、找不同等游戏。";
            }

            if (str == "2")
            {
                return
                    "良好：针对稍有不足的方面进行有针对性的训练。例如，如果视觉序列记忆稍差，可以通过玩一些记忆卡片游戏，按照一定顺序摆放卡片并逐渐增加卡片数量和记忆时间，来提高对序列信息的记忆能力。同时，继续保持在其他优势方面的训练和练习，以巩固整体的视觉感知水平。";
            }

            if (str == "1")
            {
                return
                    "优秀：继续保持良好的用眼习惯，定期进行眼部检查，以维持优异的视觉感知能力。";
            }

            // 常规判断会走上面逻辑，“较差”用于没有设置视觉感知能力的情况
            return
                "较差：视觉能力需系统训练与干预，建议寻求专业机构或医生帮助，制定个性化方案，可能包括：1.视觉空间认知训练：如积木搭建、走迷宫游戏；2.视觉形态辨别训练：图形分类、颜色匹配练习；3.视觉记忆训练：重复记忆、联想记忆法；4.视觉轮廓及细节感知：描绘物体轮廓、找隐藏细节。家长和老师也应给予更多关注和指导，逐步提升其视觉感知能力。";
        }
    }
}
