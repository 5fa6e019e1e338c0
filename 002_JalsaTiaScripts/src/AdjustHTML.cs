/*
 * Builds the accommodation-facility (调节灵敏度) table rows of a CheckIdSuc record, plus a chart drawn
 * only with CSS-positioned divs. GeneralHTML walks the right, left and both-eye results in that
 * fixed order. Each eye that is present adds a pair of rows, and the first such row also carries
 * the GeneralChart output in a cell that spans every row. The inherited isLeftReference flag
 * decides whether the reference cell comes before or after the measured cells, and isSuggest adds
 * a suggestion cell per eye. OD and OS pass at 11 cycles per minute and OU at 8, and both the
 * table text colours and the chart point colours use these same cut-offs.
 */
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 综合视功能-调节功能
    /// </summary>
    public class AdjustHTML: BaseHTML
    {
        /// <summary>
        /// Only forwards the two layout flags to BaseHTML. The shown class declares no fields of
        /// its own.
        /// </summary>
        public AdjustHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        /// <summary>
        /// Returns a fixed bar chart with one scatter point per examined eye, placed at bottom =
        /// 10 + 1.4 × Examperiod percent; for example 10 cpm gives 24% and 50 cpm gives 80%.
        /// </summary>
        public string GeneralChart(CheckIdSuc mCurData)
        {
            // 生成图表
            string adjustGraph = @"
                        <div class='adjust-container'>
                            <!--坐标轴-->
                            <div class='axis x-axis'></div>
                            <div class='axis y-axis'></div>
                            
                            <!-- X轴刻度线 -->
                            <div class='axis-tick x-tick' style='left: 40%;'></div>
                            <div class='axis-tick x-tick' style='left: 65%;'></div>
                            <div class='axis-tick x-tick' style='left: 90%;'></div>
                            
                            <!-- Y轴刻度线 -->
                            <div class='axis-tick y-tick' style='top: 76%;'></div>
			                <div class='axis-tick y-tick' style='top: 62%;'></div>
                            <div class='axis-tick y-tick' style='top: 48%;'></div>
                            <div class='axis-tick y-tick' style='top: 34%;'></div>
			                <div class='axis-tick y-tick' style='top: 20%;'></div>
                            
                            <!-- X轴标签(OD, OS, OU) -->
                            <div class='axis-label x-label' style='left: 28%;'>OD</div>
                            <div class='axis-label x-label' style='left: 53%;'>OS</div>
                            <div class='axis-label x-label' style='left: 78%;'>OU</div>
			                <div class='axis-label x-label' style='left: 95%;'>眼别</div>
                            
                            <!-- Y轴标签(0-50) -->
			                <div class='axis-label y-label' style='top: 90%;left: 5%;'>0</div>
			                <div class='axis-label y-label' style='top: 76%;left: 5%;'>10</div>
			                <div class='axis-label y-label' style='top: 62%;left: 5%;'>20</div>
                            <div class='axis-label y-label' style='top: 48%;left: 5%;'>30</div>
                            <div class='axis-label y-label' style='top: 34%;left: 5%;'>40</div>
			                <div class='axis-label y-label' style='top: 20%;left: 5%;'>50</div>
			                <div class='axis-label y-label' style='top: 10%;'>周期数</div>
                            <!-- 3个橙色长方形 -->
                            <div class='adjustrectangle' style='left: 25%;bottom: 25.4%; width: 7.5%; height: 54.6%;'></div>
                            <div class='adjustrectangle' style='left: 50%;bottom: 25.4%; width: 7.5%; height: 54.6%;'></div>
                            <div class='adjustrectangle' style='left: 75%;bottom: 21.2%; width: 7.5%; height: 57.6%;'></div>
";
            //散点  
            if (mCurData.IsRightEye == 1 &&
                mCurData.MRightEye != null)
            {
                // The point colour uses the same ≥11 cut-off as the OD result text, so green here
                // goes with text-black in the table. The orange bar starts at bottom 25.4%, which
                // the placement formula gives for exactly 11 cpm: (25.4 − 10) / 1.4 = 11.
                string color = mCurData.MRightEye.Examperiod >= 11 ? "green" : "red";
                // left 28.75% is the bar's left of 25% plus half its 7.5% width, which centres the
                // point on the OD bar. The y labels sit at top 90% for 0 and top 20% for 50, that
                // is bottom 10% and 80%, matching the formula. Nothing clamps the value, so 60 cpm
                // would be placed at 94%.
                adjustGraph += $"<div class='adjustpoint' style='width: 6px;height:6px;left: 28.75%; background-color: {color}; bottom: {10 + 1.4 * mCurData.MRightEye.Examperiod}%;'></div>";
            }

            // The left eye's point is placed over the OS bar at 50% + 3.75% = 53.75%, with the
            // same 11 cpm colour cut-off as OD.
            if (mCurData.IsLeftEye == 1 &&
                mCurData.MLeftEye != null)
            {
                string color = mCurData.MLeftEye.Examperiod >= 11 ? "green" : "red";
                adjustGraph += $"<div class='adjustpoint' style='width: 6px;height:6px;left: 53.75%;background-color: {color}; bottom: {10 + 1.4 * mCurData.MLeftEye.Examperiod}%;'></div>";
            }

            if (mCurData.IsBothEye == 1 &&
                mCurData.MBothEye != null)
            {
                // OU uses a lower 8 cpm cut-off, matching its bar, which starts at bottom 21.2%
                // (10 + 1.4 × 8). Changing a threshold here also needs the table colour and the
                // bar geometry changed to stay consistent.
                string color = mCurData.MBothEye.Examperiod >= 8 ? "green" : "red";
                adjustGraph += $"<div class='adjustpoint' style='width: 6px;height:6px;left: 78.75%;background-color: {color}; bottom: {10 + 1.4 * mCurData.MBothEye.Examperiod}%;'></div>";
            }

            // The legend and the closing </div> are appended after the points, so the container is
            // closed whichever eyes are present. The gray dot marks the result points and the gray
            // square marks the reference bars.
            adjustGraph += @"
							<div class='adjustpoint' style='width: 6px;height:6px;left: 32%; top: 12%;background-color: gray' ></div>
							<div class='axis-label' style='top: 0%;left: 36%;'>结果值</div>
							<div class='adjustrectangle' style='left: 60%;top: 8%; width: 6%; height: 6%;background-color: gray'></div>
							<div class='axis-label' style='top: 0%;left: 68%;'>参考值</div>		
                        </div>";


            return adjustGraph;
        }

        /// <summary>
        /// Returns a fragment that starts with an open &lt;tr&gt; holding the title and standard
        /// cells, which span rowCount rows. Each present eye fills the current row with its
        /// parameter cells, closes it, and writes a second row for its results. The caller places
        /// the fragment inside a table.
        /// </summary>
        public string GeneralHTML(CheckIdSuc mCurData)
        {
            // Two rows are counted per present eye: one for eye and optotype, and one for cycles
            // and difficult lens. With OD and OU present the count is 4, and the title, standard
            // and chart cells each span all 4. These conditions must stay identical to the ones
            // that guard each eye section below.
            int rowCount = 0;
            // Records whether an eye row has already been written. This decides whether a new <tr>
            // must be opened, since the first eye reuses the <tr> opened in row1, and whether the
            // chart cell still has to be emitted.
            bool isFirstFilled = false;
            if (mCurData.IsRightEye == 1 &&
                mCurData.MRightEye != null)
            {
                rowCount += 2;
            }

            if (mCurData.IsLeftEye == 1 &&
                mCurData.MLeftEye != null)
            {
                rowCount += 2;
            }

            if (mCurData.IsBothEye == 1 &&
                mCurData.MBothEye != null)
            {
                rowCount += 2;
            }

            // Indexed by Difficultlens: 0 gives '/', 1 gives '+', 2 gives '-' and 3 gives '±'. An
            // index outside 0–3 throws IndexOutOfRangeException.
            string[] yan = new string[] { "/", "+", "-", "±" };
            // Optotype sizes used when Picsizetype is 0, indexed directly by Picsize; for example,
            // Picsize 12 gives '1.0'.
            string[] letters = { "0.1", "0.12", "0.15", "0.2", "0.25", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0", "1.2", "1.5" };
            // Used for any other Picsizetype and indexed by Picsize − 6, so Picsize 6, 7 and 8 map
            // to 20/50, 20/40 and 20/30.
            string[] letters2 = { "20/50", "20/40", "20/30" };
            // This row is deliberately left open; the first eye section writes its cells into it.
            string row1 = $@"
            <tr>
                <td rowspan='{rowCount}'><b>调节灵敏度</b></td>
                <td rowspan='{rowCount}'><b>检查标准:<br>±2.0</b></td>";
            // Each eye section overwrites this with its own AdjustSug before writing its own
            // suggestion cell, so it only ever holds the current eye's text.
            string suggestion = "";
            if (mCurData.IsRightEye == 1 &&
                mCurData.MRightEye != null)
            {

                // Sizes beyond the end of the table fall back to the first entry. Picsize 20 with
                // type 0 shows '0.1', and Picsize 9 with any other type shows '20/50'.
                string picsize =mCurData.MRightEye.Picsizetype==0? (mCurData.MRightEye.Picsize < letters.Length ? letters[mCurData.MRightEye.Picsize] : letters[0]): (mCurData.MRightEye.Picsize - 6 < letters2.Length ? letters2[mCurData.MRightEye.Picsize - 6] : letters2[0]);
                suggestion = mCurData.MRightEye.AdjustSug;
                // When the right eye is present it is always the first section, so the chart cell
                // is added here with no isFirstFilled check. The rowspan of 2 on the reference
                // cell covers both OD rows.
                if (isLeftReference)
                {
                    row1 += $@"
                    <td rowspan='2'>≥11cpm</td>
                    <td>检查眼别:OD</td><td>视标参数:{picsize}</td>
                    <td rowspan='{rowCount}'>{GeneralChart(mCurData)}</td>";
                }
                else
                {
                    row1 += $@"
                    <td>检查眼别:OD</td><td>视标参数:{picsize}</td>
                    <td rowspan='{rowCount}'>{GeneralChart(mCurData)}</td>
                    <td rowspan='2'>≥11cpm</td>";

                }
                // The suggestion cell spans both of this eye's rows, so the results row below
                // needs no cell for it.
                if (isSuggest)
                {
                    row1 += $@"
                    <td rowspan='2'>{Tool.SafeValue(suggestion)}</td>";
                }

                isFirstFilled = true;
                // The text colour uses the same 11 cpm cut-off as the chart point: 12 cpm is shown
                // black and 10 cpm red.
                string colorResult = mCurData.MRightEye.Examperiod >= 11 ? "text-black" : "text-red";
                string result = mCurData.MRightEye.Examperiod +"cpm";
                string difficult = yan[mCurData.MRightEye.Difficultlens];

                // Closes the OD parameter row and writes the results row. The cells spanning from
                // above (title, standard, chart, reference and suggestion) fill the other columns,
                // so only two cells are needed here.
                row1 +=
                $@"
                </tr>
                <tr>
                    <td><span class='{colorResult}'>周期数:<br>{Tool.SafeValue(result)}</span></td><td>困难镜片:{difficult}</td>
                </tr>
                ";


            }

            if (mCurData.IsLeftEye == 1 &&
                mCurData.MLeftEye != null)
            {

                // If OD was written, its rows are already closed, so OS needs its own <tr>.
                // Otherwise OS fills the row that row1 opened.
                if (isFirstFilled)
                {
                    row1 +=
                        $@"
                    <tr>";
                }

                string picsize =mCurData.MLeftEye.Picsizetype==0? (mCurData.MLeftEye.Picsize < letters.Length ? letters[mCurData.MLeftEye.Picsize] : letters[0]): (mCurData.MLeftEye.Picsize - 6 < letters2.Length ? letters2[mCurData.MLeftEye.Picsize - 6] : letters2[0]);
                suggestion = mCurData.MLeftEye.AdjustSug;

                if (isLeftReference)
                {
                    row1 +=
                        $@"
                        <td rowspan='2'>≥11cpm</td>
                        <td>检查眼别:OS</td><td>视标参数:{picsize}</td>";
                    // The chart cell goes only into the very first eye row because it spans
                    // rowCount rows. Emitting it in a later row as well would add an extra column
                    // to the table.
                    if (!isFirstFilled)
                    {
                        row1 += $@"
                        <td rowspan='{rowCount}'>{GeneralChart(mCurData)}</td>";
                    }
                }
                else
                {
                    row1 +=
                        $@"
                        <td>检查眼别:OS</td><td>视标参数:{picsize}</td>";
                    if (!isFirstFilled)
                    {
                        row1 += $@"
                        <td rowspan='{rowCount}'>{GeneralChart(mCurData)}</td>";
                    }

                    row1 += $@"
                        <td rowspan='2'>≥11cpm</td>";
                }

                if (isSuggest)
                {
                    row1 += $@"
                        <td rowspan='2'>{Tool.SafeValue(suggestion)}</td>";
                }

                // Set after OS so that the OU section knows a row already exists, even when OD was
                // absent.
                isFirstFilled = true;
                string colorResult = mCurData.MLeftEye.Examperiod >= 11 ? "text-black" : "text-red";
                string result = mCurData.MLeftEye.Examperiod +"cpm";
                string difficult = yan[mCurData.MLeftEye.Difficultlens];

                row1 +=
                    $@"
                    </tr>
                    <tr>
                        <td><span class='{colorResult}'>周期数:<br>{Tool.SafeValue(result)}</span></td><td>困难镜片:{difficult}</td>
                    </tr>
                    ";
            }

            if (mCurData.IsBothEye == 1 &&
                mCurData.MBothEye != null)
            {
                // Same rule as for OS: OU opens a new <tr> only if an earlier eye already closed
                // its rows.
                if (isFirstFilled)
                {
                    row1 +=
                        $@"
                    <tr>";
                }

                suggestion = mCurData.MBothEye.AdjustSug;
                // Same size mapping and fallback as for the other eyes.
                string picsize =mCurData.MBothEye.Picsizetype==0? (mCurData.MBothEye.Picsize < letters.Length ? letters[mCurData.MBothEye.Picsize] : letters[0]): (mCurData.MBothEye.Picsize - 6 < letters2.Length ? letters2[mCurData.MBothEye.Picsize - 6] : letters2[0]);

                if (isLeftReference)
                {
                    row1 +=
                        $@"
                        <td rowspan='2'>≥8cpm</td>
                        <td>检查眼别:OU</td><td>视标参数:{picsize}</td>";
                    // OU gets the chart only when it is the sole eye shown, in which case rowCount
                    // is 2.
                    if (!isFirstFilled)
                    {
                        row1 += $@"
                        <td rowspan='{rowCount}'>{GeneralChart(mCurData)}</td>";
                    }
                }
                else
                {
                    row1 +=
                        $@"
                        <td>检查眼别:OU</td><td>视标参数:{picsize}</td>";
                    if (!isFirstFilled)
                    {
                        row1 += $@"
                        <td rowspan='{rowCount}'>{GeneralChart(mCurData)}</td>";
                    }

                    row1 += $@"
                        <td rowspan='2'>≥8cpm</td>";
                }

                if (isSuggest)
                {
                    row1 += $@"
                        <td rowspan='2'>{Tool.SafeValue(suggestion)}</td>";
                }

                // OU uses an 8 cpm cut-off, so 9 cpm is shown black here, though it would be red
                // for OD or OS.
                string colorResult = mCurData.MBothEye.Examperiod >= 8 ? "text-black" : "text-red";
                string result = mCurData.MBothEye.Examperiod +"cpm";
                string difficult = yan[mCurData.MBothEye.Difficultlens];

                row1 +=
                    $@"
                    </tr>
                    <tr>
                        <td><span class='{colorResult}'>周期数:<br>{Tool.SafeValue(result)}</span></td><td>困难镜片:{difficult}</td>
                    </tr>
                    ";
            }

            return row1;
        }
    }
}
