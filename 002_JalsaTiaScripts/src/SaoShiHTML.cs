/*
 * Builds the two-row scanning-check block of an HTML report. GeneralHTML writes a first row with
 * the result count and the reference ≥9, then a second row holding the chart from GeneralChart.
 * The chart is ten fixed reference points plus an svg tagged saoShiline. GeneralScript returns the
 * 'saoShiline' point list as an object-literal entry, matching that data-id. The isLeftReference
 * and isSuggest flags passed to BaseHTML control cell order and the suggestion cell.
 */
using IxriTro.WinCheckup;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace JalsaTia.Scripts
{
    public class SaoShiHTML : BaseHTML
    {
        public SaoShiHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest) { }
        /// <summary>
        /// The ten reference points form two columns, at left 77.25 px and 114.25 px, with five
        /// rows each from 24 px to 84 px in 15 px steps.
        /// </summary>
        public string GeneralChart()
        {
            return $@"
            <td class='image-cell' colspan='4'>
                <div class='image-container' data-type='grid' data-id='saoShiline'>
                    <!-- 点阵图中的十个3像素黑点 -->
                    <!-- 第1列 -->
                    <div class='grid-point' style='top: 24px; left: 77.25px;'></div>
                    <div class='grid-point' style='top: 39px; left: 77.25px;'></div>
                    <div class='grid-point' style='top: 54px; left: 77.25px;'></div>
                    <div class='grid-point' style='top: 69px; left: 77.25px;'></div>
                    <div class='grid-point' style='top: 84px; left: 77.25px;'></div>
                    
                    <!-- 第2列 -->
                    <div class='grid-point' style='top: 24px; left: 114.25px;'></div>
                    <div class='grid-point' style='top: 39px; left: 114.25px;'></div>
                    <div class='grid-point' style='top: 54px; left: 114.25px;'></div>
                    <div class='grid-point' style='top: 69px; left: 114.25px;'></div>
                    <div class='grid-point' style='top: 84px; left: 114.25px;'></div>
                    
                    <!-- 点位数据会在JavaScript中生成 -->
                    <svg class='polyline' data-id='saoShiline'></svg>
                </div>
            </td>";
        }

        public string GeneralScript(ScanningCheck scanningCheck)
        {
            // Smallresult is a JSON array of numeric strings alternating x and y. A non-numeric
            // entry makes int.Parse throw.
            List<string> scanningSmallresultData = JsonConvert.DeserializeObject<List<string>>(scanningCheck.Smallresult);
            string objstr = @"
             'saoShiline': [
             ";
            for (int i = 0; i < scanningSmallresultData.Count; i++)
            {
                if (i % 2 == 0)
                {
                    // Each even index starts a pair that is shifted about (96, 54) with y
                    // inverted. For example, "120" and "-30" map to x = 96 + 12 = 108 and y = 54 +
                    // 3 = 57.
                    objstr += string.Format(@"{{x: {0}, y: {1}, isGivenPoint: false}},
                    ", (96f + int.Parse(scanningSmallresultData[i]) / 10), (54f - int.Parse(scanningSmallresultData[i + 1]) / 10));
                }
            }
            objstr += @"
            ],";
            return objstr;
        }

        public string GeneralHTML(ScanningCheck scanningCheck)
        {
            string objstr = $@"
            <tr>
                <td rowspan='2' colspan='2'><b>扫视检查</b></td>";
            // Nine or more correct answers render black, and eight or fewer render red.
            string colorStr = scanningCheck.Correctnum >= 9 ? "text-black" : "text-red";
            if (isLeftReference)
            {
                objstr += $@"
                    <td>≥9</td>
                    <td colspan='3'><span class='{colorStr}'>结果: {scanningCheck.Correctnum}</span></td>";
            }
            else
            {
                objstr += $@"
                    <td colspan='3'><span class='{colorStr}'>结果: {scanningCheck.Correctnum}</span></td>
                    <td>≥9</td>";
            }
            // The suggestion cell spans both rows, so the chart row needs no cell of its own for
            // it.
            if (isSuggest)
            {
                objstr += $@"
                    <td rowspan='2'>{Tool.SafeValue(scanningCheck.ScanningSug)}</td>";
            }
            // The second row contains only the chart cell, which spans 4 columns.
            objstr += $@"
                </tr>
                <tr>
                {GeneralChart()}
                </tr>";
            return objstr;
        }
    }
}
