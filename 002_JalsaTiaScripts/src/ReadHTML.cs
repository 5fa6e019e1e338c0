/*
 * Builds the reading-check part of an HTML report: table rows with the reading metrics, a heat-map
 * cell with fixation dots, a character grid, and an optional audio button. GeneralHTML assembles
 * the rows and calls GeneralChart to place the chart cell. GeneralWordScript, GeneralLineScript
 * and GeneralAudioScript return JavaScript that acts on elements from that cell. They are tied to
 * it by the ids gridWordContainer and audioPlayBtn and by the key readLine. Every method
 * deserializes JSON strings held on the ReadingAbilityCheck record, so malformed JSON throws
 * during generation.
 */
using Newtonsoft.Json;
using IxriTro.WinCheckup;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class ReadHTML : BaseHTML
    {
        /// <summary>
        /// Both flags are handed to BaseHTML. GeneralHTML reads isLeftReference to choose the
        /// column order and isSuggest to decide whether a suggestion cell is added.
        /// </summary>
        public ReadHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest) { }

        /// <summary>
        /// 计算对数缩放后的点大小：min(1.0 + ln(1.0 + tm / 60.0), 6.0)
        /// </summary>
        /// <param name="tm">注视时长</param>
        /// <returns>计算后的点大小</returns>
        float CalculateLogarithmicScale(int tm)
        {
            // Worked values: tm = 0 gives 1.0, and tm = 60 gives t = 1 and 1 + ln 2 ≈ 1.69. The
            // cap of 6 is reached once ln(1 + t) = 5, at roughly t ≈ 147.4, which is tm ≈ 8845.
            // Dividing by 60.0f keeps the division in floating point.
            float t = tm / 60.0f;
            return Mathf.Min(1.0f + Mathf.Log(1.0f + (t)), 6.0f);
        }

        //这里的图表为阅读热点图 
        private string GeneralChart(ReadingAbilityCheck rd)
        {
            //这个是热点图中点位描述列表
            string readFixationPointsStr = rd.FixationPoints;
            string readFixationTimeStr = rd.FixationTime;
            // FixationPoints is a flat list of alternating x and y values. FixationTime holds one
            // duration per pair, so the pair starting at index i uses duration i / 2.
            List<float> readFixationPointsData = JsonConvert.DeserializeObject<List<float>>(readFixationPointsStr);
            List<int> readFixationTimeSec = JsonConvert.DeserializeObject<List<int>>(readFixationTimeStr);


            // Opens a cell spanning 8 rows and 3 columns, which matches the eight rows GeneralHTML
            // emits. The empty gridWordContainer div is filled later by the script from
            // GeneralWordScript.
            string objstr = string.Format(@"
            <td class='image-cell' rowspan='8' colspan='3'>
                <div class='image-container' data-type='grid' data-id='readGrid'>
                    <div class='grid-wrapper'>
                        <div class='grid-container' id='gridWordContainer'></div>
                    </div>
                    ");

            for (int i = 0; i < readFixationPointsData.Count; i++)
            {
                // Only even indices start an (x, y) pair, so each pair yields one dot, and i / 2
                // is that pair's index into the duration list.
                if(i % 2 == 0)
                {
                    //点位大小计算
                    float dotSizeF = CalculateLogarithmicScale(readFixationTimeSec[i / 2]);

                    //点位所在位置计算
                    float xf = (96.0f + readFixationPointsData[i + 0] / 10.0f) / 192.0f * 100.0f;
                    float yf = (54.0f - readFixationPointsData[i + 1] / 10.0f) / 108.0f * 100.0f;

                    // The same scaled size is used for both width and height, which keeps every
                    // dot round.
                    objstr += string.Format(@"
                    <div class='red-dot' style='left: {0}%; top: {1}%; width: {2}px; height: {3}px;'></div>
                    ", xf, yf, dotSizeF, dotSizeF);
                }
            }
            // The data-id readLine matches the key in the fragment returned by GeneralLineScript.
            objstr += @"<svg class='polyline' data-id='readLine'></svg>
                </div>";
            // The audio file is looked up as AC/VoiceNumber under Application.persistentDataPath.
            // GeneralAudioScript checks the same path, so the button and its script are emitted
            // together or not at all.
            string audioPath1 = Path.Combine(
                Path.Combine(Application.persistentDataPath, "AC"),
                rd.VoiceNumber);
            // The id audioPlayBtn is the element that GeneralAudioScript's handler looks up and
            // rewires.
            if (File.Exists(audioPath1)) {
                objstr += @"
                <div class='audio-controls'>
                    <button id = 'audioPlayBtn' class='audio-play-btn'>
                ";
                objstr += "<i class=\"fas fa-play\"></i> 播放音频";
                objstr += @"
                    </button>
				</div>";
            }
            objstr += @"
            </td>";
            return objstr;
        }

        /// <summary>
        /// Iterates over UTF-16 chars, so a character outside the Basic Multilingual Plane becomes
        /// two entries. That would shift its alignment with the per-character status list.
        /// </summary>
        private List<string> SplitToCharacters(string text)
        {
            List<string> charList = new List<string>();

            // 遍历字符串，将每个字符添加到列表
            foreach (char c in text)
            {
                charList.Add(c.ToString());
            }

            return charList;
        }

        /// <summary>
        /// Serializes the value as a quoted JavaScript string literal. EscapeHtml additionally
        /// escapes HTML-significant characters such as &lt; and &amp;, so the text cannot end the
        /// surrounding script block.
        /// </summary>
        private static string ToScriptString(string value)
        {
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
        }

        public string GeneralWordScript(ReadingAbilityCheck rd)
        {
            //阅读类型0：自定义文章1：内置文章
            int readType = rd.ReadingMode;
            // ReadingMode 0 uses ReadingContent as the text itself. Any other mode parses
            // ReadingContent as an integer index into ReadingAbility.READ_TEXT, and a non-numeric
            // value makes int.Parse throw.
            string readStr = readType == 0 ? rd.ReadingContent : ReadingAbility.READ_TEXT[int.Parse(rd.ReadingContent)];
            // Holds one status per character. In the generated script, index k colours character k
            // black when its status is 0 and red otherwise.
            List<int> accs = JsonConvert.DeserializeObject<List<int>>(rd.PronunciationSituation);
            List<string> characters = SplitToCharacters(readStr);
            string objstr = @"
            function createWordGrid(container) {
                const characters = [";

            // Emits a comma after every element except the last, which keeps the JavaScript array
            // literal well formed. An empty text yields [].
            for (int i = 0; i < characters.Count; i++)
            {

                objstr += ToScriptString(characters[i]);
                if(i < characters.Count - 1)
                {
                    objstr += @",";
                }
            }

            objstr += @"];
                const acCheckStatus = [";

            // An empty status list produces an empty array, so every character finds no status and
            // is coloured red, since undefined == 0 is false.
            objstr += string.Join(",", accs);


            // Layout per mode: custom text (mode 0) uses 12x6 px cells, 10 per row, an 8 px font
            // and a 6 px gap. Built-in text uses 6x6 px cells, 20 per row, a 4.8 px font and a 3
            // px gap.
            int cellWidth = readType == 0 ? 12 : 6;
            int cellHeight = readType == 0 ? 6 : 6;
            int charsPerRow = readType == 0 ? 10 : 20;
            float fontSize = readType == 0 ? 8.0f : 4.8f;
            int gap = readType == 0 ? 6 : 3;

            // In this interpolated verbatim string, doubled braces produce literal JavaScript
            // braces. Rows come from Math.ceil, so 25 characters at 10 per row give 3 rows with 5
            // cells in the last. The grid is built only when gridWordContainer exists in the page.
            objstr += $@"];
                container.style.gap = {gap} + `px`;
                // 清空容器
                container.innerHTML = '';
                const charsPerRow = {charsPerRow};
                // 计算总行数
                const totalRows = Math.ceil(characters.length / charsPerRow);
                
                // 创建行和单元格
                for (let row = 0; row < totalRows; row++) {{
                    const rowDiv = document.createElement('div');
                    rowDiv.className = 'grid-row';
                    
                    for (let col = 0; col < charsPerRow; col++) {{
                        const index = row * charsPerRow + col;
                        if (index >= characters.length) break;
                        
                        const cell = document.createElement('div');
                        cell.className = 'grid-cell';
                        cell.style.width = {cellWidth} + `px`;
                        cell.style.height = {cellHeight} + `px`;
                        cell.style.fontSize = {fontSize} + `px`;
                        cell.textContent = characters[index];
                        cell.style.color = acCheckStatus[index] == 0 ? 'black' : 'red';
                        rowDiv.appendChild(cell);
                    }}
                    container.appendChild(rowDiv);
                }}
            }}
            const gridWordContainer = document.getElementById('gridWordContainer');
            if(gridWordContainer){{createWordGrid(gridWordContainer)}};
            ";
            return objstr;
        }

        public string GeneralLineScript(ReadingAbilityCheck rd)
        {
            // Unlike the heat map, underline points are multiplied by this factor and offset about
            // (96, 54) with y inverted. For example, (1, 1) maps to x = 106.7, y = 43.3. The
            // result is a key/array pair ending in a comma, so it can sit among other entries of a
            // JavaScript object literal.
            float effectAreaHeight = 10.7f;
            string objstr = @"
             'readLine': [
             ";
            List<float> readUnderlinePointsData = JsonConvert.DeserializeObject<List<float>>(rd.UnderlinePoints);
            for (int i = 0; i < readUnderlinePointsData.Count; i++)
            {
                if(i % 2 == 0)
                {
                    // string.Format turns the doubled braces into the literal braces of each point
                    // object. Each point carries a trailing comma.
                    objstr += string.Format(@"{{x: {0}, y: {1}, isGivenPoint: false}},
                    ", (96.0f + readUnderlinePointsData[i + 0] * effectAreaHeight), (54.0f - readUnderlinePointsData[i + 1] * effectAreaHeight));
                }
            }
            objstr += @"
            ],";
            return objstr;
        }


        public string GeneralAudioScript(ReadingAbilityCheck rd)
        {
            string audioPath1 = Path.Combine(
                Path.Combine(Application.persistentDataPath, "AC"),
                rd.VoiceNumber);
            // Returns an empty script when the file is missing, matching GeneralChart, which then
            // omits the button.
            if (!File.Exists(audioPath1)) { return ""; }
            // The script runs after DOMContentLoaded and drives a single Audio object through an
            // isPlaying flag. A rejected play() promise, a thrown exception, and the ended and
            // error events all reset the flag and the button label. The path is embedded through
            // ToScriptString so that it forms a valid escaped string literal.
            return $@"
            // 音频播放相关代码
			document.addEventListener('DOMContentLoaded', function() {{
				const audioPlayBtn = document.getElementById('audioPlayBtn'); 
            " +
$"const audioPath = {ToScriptString(audioPath1)};" +
@"const audio = new Audio();
                let isPlaying = false;

                // 由于浏览器安全限制，直接加载本地文件可能有限制
                // 当本地路径无法播放时，按钮恢复为未播放状态
            " +
@"
                function updateButton()
                {
                    const icon = audioPlayBtn.querySelector('i');
                    if (isPlaying)
                    {
                        icon.className = 'fas fa-pause';
                    " +
"audioPlayBtn.innerHTML = '<i class=\"fas fa-pause\"></i> 暂停音频';" +
@"
                        audioPlayBtn.classList.add('playing');
                    }
                    else
                    {
                        icon.className = 'fas fa-play';
                    " +
"audioPlayBtn.innerHTML = '<i class=\"fas fa-play\"></i> 播放音频';" +
@"
                        audioPlayBtn.classList.remove('playing');
                    }
                }

                // 播放音频
                function playAudio()
                {

                    // 尝试使用本地路径
                    try
                    {
                        audio.src = audioPath;

                        audio.play().then(() => {
                            isPlaying = true;
                            updateButton();
                        }).catch (error => {
                            // 如果本地路径失败，恢复为未播放状态
                            console.log('本地音频播放失败:', error.message);
                            isPlaying = false;
                            updateButton();
                        });
					} catch (error) {
						isPlaying = false;
						updateButton();
                    }
				}
				
				// 暂停音频
				function pauseAudio()
                {
                    audio.pause();
                    isPlaying = false;
                    updateButton();
                }

                // 切换播放/暂停
                function togglePlayPause()
                {
                    if (isPlaying)
                    {
                        pauseAudio();
                    }
                    else
                    {
                        playAudio();
                    }
                }

                // 监听音频结束事件
                audio.addEventListener('ended', function() {
                    isPlaying = false;
                    updateButton();
                });

                // 监听音频错误事件
                audio.addEventListener('error', function() {
                    isPlaying = false;
                    updateButton();
                });

                // 绑定按钮点击事件
                audioPlayBtn.addEventListener('click', togglePlayPause);

                // 初始状态
                updateButton();
			}); ";
        }

        public string GeneralHTML(ReadingAbilityCheck readingAbilityCheck)
        {

            // The header cell spans 8 rows, covering this row and the seven metric rows appended
            // below.
            string objstr = @"
            <tr>
                <td rowspan='8'><b>阅读检查</b></td>
                <td>注视点平均持续时间 参考值：200-250ms</td>";
            string colorStr = Tool.ColorByRange(readingAbilityCheck.AvgFixationTimeMs, 200.0f, 250.0f);
            string finalStr = $"{readingAbilityCheck.AvgFixationTimeMs.ToString("F2")}ms";
            // The chart cell also spans 8 rows, so isLeftReference only decides whether the value
            // cell comes before or after it in this first row.
            if (isLeftReference)
            {
                objstr += $@"
                    <td><span class='{colorStr}'>{finalStr}</span></td>
                    {GeneralChart(readingAbilityCheck)}";
            }
            else
            {
                objstr += $@"
                    {GeneralChart(readingAbilityCheck)}
                    <td><span class='{colorStr}'>{finalStr}</span></td>";
            }
            //建议
            if (isSuggest)
            {
                // The suggestion cell spans all 8 rows. Its text goes through Tool.SafeValue
                // before insertion.
                objstr += $@"
                    <td rowspan='8'>{Tool.SafeValue(readingAbilityCheck.ReadingSug)}</td>";
            }

            // From here on, each row has just two cells, because the header, chart and suggestion
            // cells span down from the first row. Adding or removing a row requires changing every
            // rowspan='8'.
            objstr += string.Format(@"
             </tr>
             <tr>
                <td>眼跳距离</td>
                <td>{0}个字符</td>
            </tr>", readingAbilityCheck.AvgSaccadeShortDistance);




            // Values at or below 10 render black, and anything above renders red, so 10 is black
            // and 11 is red.
            colorStr = readingAbilityCheck.SaccadeRatePercent <= 10 ? "text-black" : "text-red";
            finalStr = $"{readingAbilityCheck.SaccadeRatePercent}%";
            objstr += $@"
            <tr>
                <td>跳视率参考值：≤10%</td>
                <td><span class='{colorStr}'>{finalStr}</span></td>
            </tr>";




            colorStr = readingAbilityCheck.RegressionCount <= 25 ? "text-black" : "text-red";
            finalStr = $"{readingAbilityCheck.RegressionCount}%";
            objstr += $@"
            <tr>
                <td>回视次数 参考值：≤25%</td>
                <td><span class='{colorStr}'>{finalStr}</span></td>
            </tr>";




            // Times up to 60 seconds are black, so 60 stays black and 61 turns red.
            colorStr = readingAbilityCheck.TotalReadingTime <= 60 ? "text-black" : "text-red";
            finalStr = $"{readingAbilityCheck.TotalReadingTime}秒";
            objstr += $@"
            <tr>
                <td>总阅读时长 参考值：≤60秒</td>
                <td><span class='{colorStr}'>{finalStr}</span></td>
            </tr>";




            colorStr = Tool.ColorByRange(readingAbilityCheck.ReadingSpeed, 150.0f, 200.0f);
            finalStr = $"{readingAbilityCheck.ReadingSpeed}字/分钟";
            objstr += $@"
            <tr>
                <td>阅读速度 参考值：150字-200字</td>
                <td><span class='{colorStr}'>{finalStr}</span></td>
            </tr>";




            // Five misreadings or fewer render black, and six or more render red.
            colorStr = readingAbilityCheck.MisreadingCount <= 5 ? "text-black" : "text-red";
            finalStr = $"{readingAbilityCheck.MisreadingCount}次";
            objstr += $@"
            <tr>
                <td>错读次数 参考值：≤5次</td>
                <td><span class='{colorStr}'>{finalStr}</span></td>
            </tr>";




            // This threshold points the other way: 90 or more is black and 89 is red.
            colorStr = readingAbilityCheck.AccuracyPercent >= 90 ? "text-black" : "text-red";
            finalStr = $"{readingAbilityCheck.AccuracyPercent}%";
            objstr += $@"
            <tr>
                <td>准确率 参考值：≥90%</td>
                <td><span class='{colorStr}'>{finalStr}</span></td>
            </tr>";

            return objstr;
        }
    }
}
