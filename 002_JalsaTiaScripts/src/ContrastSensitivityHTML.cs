/*
 * Produces the contrast-sensitivity table row and the Chart.js script that draws into it.
 * GeneralHTML emits a canvas with id contrastSensitivityChart, and GeneralChart emits JavaScript
 * that looks up that id after the page load event. Both outputs must therefore land on the same
 * page, and the id must stay identical in both. Each eye's result is a comma-separated list of
 * numbers that becomes one line dataset over the six points A–F.
 */
using System;
using System.Collections.Generic;
using IxriTro.WinCheckup;

namespace JalsaTia.Scripts
{
    public class ContrastSensitivityHTML:BaseHTML
    {
        public ContrastSensitivityHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        /// <summary>
        /// Returns script text without a &lt;script&gt; tag. The doubled braces '{{' and '}}' in
        /// the interpolated verbatim strings produce single braces in the output.
        /// </summary>
        public string GeneralChart(ContratSensitivityCheck contratSensitivityCheck)
        {
            // A value of '无' or an empty value gives null, and that eye's dataset is left out.
            // Otherwise the values are split and rejoined with commas, so '5,6,7' reaches the
            // script unchanged as [5,6,7]. The items are written into the script as bare tokens,
            // so they must be numeric text.
            List<string> leftResult =contratSensitivityCheck.ContrastSensitivityLeft=="无"|| contratSensitivityCheck.ContrastSensitivityLeft.IsNullOrEmpty()|| contratSensitivityCheck.ContrastSensitivityLeft==""? null: new List<string>(contratSensitivityCheck.ContrastSensitivityLeft.Split(','));
            List<string> rightResult = contratSensitivityCheck.ContrastSensitivityRight == "无" || contratSensitivityCheck.ContrastSensitivityRight.IsNullOrEmpty() || contratSensitivityCheck.ContrastSensitivityRight == "" ? null : new List<string>(contratSensitivityCheck.ContrastSensitivityRight.Split(','));
            List<string> bothResult = contratSensitivityCheck.ContrastSensitivityBoth == "无" || contratSensitivityCheck.ContrastSensitivityBoth.IsNullOrEmpty() || contratSensitivityCheck.ContrastSensitivityBoth == "" ? null : new List<string>(contratSensitivityCheck.ContrastSensitivityBoth.Split(','));
            string leftResultString = leftResult==null ? "" : string.Join(",", leftResult);
            string rightResultString = rightResult==null ? "" : string.Join(",", rightResult);
            string bothResultString = bothResult == null ? "" : string.Join(",", bothResult);            // 生成图表脚本
            string generalChart = $@"
        const contrastSensitivityData = {{
            labels:  ['A', 'B', 'C', 'D', 'E', 'F'],
            
            datasets: [";
            // Datasets are written in the order right, left, both. The trailing comma after the
            // right and left entries is legal in a JavaScript array literal, so any subset of eyes
            // can be present.
            if (rightResult != null)
            {
                generalChart +=
            $@"{{";
                generalChart +=
            $@"
                label: '右眼',
                data: [{rightResultString}],
                borderColor: '#4CAF50', 
                backgroundColor: 'rgba(76, 175, 80, 0.1)',
                borderWidth: 1,
                tension: 0.3,
                fill: true";
                generalChart +=
                $@"}},";
            }

            if (leftResult != null)
            {
                generalChart +=
            $@"{{";
                generalChart +=
            $@"
                label: '左眼',
                data: [{leftResultString}],
                borderColor: '#2196F3', 
                backgroundColor: 'rgba(33, 150, 243, 0.1)',
                borderWidth: 1,
                tension: 0.3, 
                fill: true";
                generalChart +=
                $@"}},";
            }

            if (bothResult != null)
            {
                generalChart +=
            $@"{{";
                generalChart +=
            $@"
                label: '双眼',
                data: [{bothResultString}],
                borderColor: '#FF9800',
                backgroundColor: 'rgba(255, 152, 0, 0.1)',
                borderWidth: 1,
                tension: 0.3, 
                fill: true";
                generalChart +=
                $@"}}";
            }
            // The y range is fixed at 0–9 with ticks every 3. Chart creation waits for the window
            // load event plus 500 ms, is skipped when the Chart global is undefined, and any error
            // is only logged to the console.
            generalChart +=
                $@"]
        }};
        const contrastSensitivityConfig = {{
            type: 'line',
            data: contrastSensitivityData,
            options: {{
                responsive: true,
                maintainAspectRatio: true,
                interaction: {{
                    mode: 'index',
                    intersect: false
                }},
                plugins: {{
                    legend: {{
                        position: 'top',
                    }},
                    tooltip: {{
                        backgroundColor: 'rgba(0, 0, 0, 0.7)',
                        titleColor: '#fff',
                        bodyColor: '#fff'
                    }}
                }},
                scales: {{
                    x: {{
                    // 如果需要可以配置x轴
                    }},
                    y: {{
                        min: 0,
                        max: 9,
                        ticks: {{
                        stepSize: 3
                        }}
                    }}
                }}
            }}
        }};
       
        window.addEventListener('load', function() {{
            // 所有资源（包括图片、脚本）加载完成后执行
            setTimeout(function() {{
                if (typeof Chart !== 'undefined') {{
                    try {{
                        const contrastSensitivityCtx = document.getElementById('contrastSensitivityChart').getContext('2d');
                        new Chart(contrastSensitivityCtx, contrastSensitivityConfig);
                    }} catch (e) {{
                        console.error('图表初始化失败:', e);
                    }}
                }}
            }}, 500);
        }});";

            return generalChart;

        }

        /// <summary>
        /// Returns an empty string for a null check, so neither the row nor the canvas appears. In
        /// that case the script finds no element, and its failure goes only to the console.
        /// </summary>
        public string GeneralHTML(ContratSensitivityCheck contratSensitivityCheck)
        {
            if(contratSensitivityCheck == null)
            {
                return "";
            }
            string title = "对比敏感度";
            string row1 =
                $@"
                    <tr>
                    <td colspan='2'><b>{title}</b></td>";
            string suggestion = contratSensitivityCheck.ContrastSug;
            // The '≥7级' reference and the canvas cell swap order with isLeftReference. The canvas
            // spans three columns, like the result cells of the other rows.
            if(isLeftReference)
            {
                row1 +=
                    $@"
                    <td>≥7级</td>
                    <td colspan='3'>
                    <div>
                        <canvas id='contrastSensitivityChart'></canvas>
                    </div>
                    </td>";
            }
            else
            {
                row1 +=
                    $@"
                    <td colspan='3'>
                    <div>
                        <canvas id='contrastSensitivityChart'></canvas>
                    </div>
                    </td>
                    <td>≥7级</td>";

            }
            if (isSuggest)
            {
                row1 +=
                    $@"
                    <td>{Tool.SafeValue(suggestion)}</td>";

            }
            row1 +=
                $@"
                </tr>";

            return row1;
        }

    }
}
