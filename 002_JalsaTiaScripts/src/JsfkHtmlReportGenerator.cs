/*
 * Builds a printable HTML training report for one person, then either saves it to a folder beside
 * the application or writes it to persistent storage and opens it. GenerateFullReportHtml is the
 * hub. It reads the print font size and emits a head holding two stylesheets. It then appends the
 * person's base-info rows and one block of table rows per training record, picking the formatter
 * from the record's Traintype divided by ten. Each formatter lays out one record as rows of a
 * ten-column table and shares the title, time and star helpers. Export and Print both build the
 * same HTML and differ only in where the file goes and what follows the write.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using System.Text;
using System.Collections.Generic;
using System.Net;
using System.Drawing.Imaging;
using System.Linq;

namespace JalsaTia.Scripts
{
    public class JsfkHtmlReportGenerator
    {
        /// <summary>
        /// Print font size, read from the user manager at the start of every GenerateFullReportHtml
        /// call and substituted for each {fontSize} token in the stylesheets; it keeps the last
        /// value between calls.
        /// </summary>
        private int fontSize;
        /// <summary>
        /// Returns the five header rows (name, age and sex, two refraction rows, then uncorrected
        /// and corrected acuity), or an empty string for null data so the report still renders with
        /// only record rows. Text fields are HTML-encoded before insertion, while age and the sex
        /// label are computed here.
        /// </summary>
        private string CreateBaseInfo(IxriTro.Account.NewCheckPeople data)
        {
            if (data == null) { return string.Empty; }
            // Age is a difference of calendar years only, so someone born late in the year is
            // counted a year older from the start of the current year.
            int age = DateTime.Today.Year - Tool.GetDateTime((long)data.Birthday).Year;
            // Sex "0" maps to the male label; any other value, including null, maps to the female
            // label.
            string sex = data.Sex == "0" ? "男" : "女";
            return string.Format(@"
                    <tr> <td colspan='2'>姓名</td> <td colspan='2'>{0}</td> <td colspan='2'>年龄</td> <td colspan='2'>{1}</td> <td>性别</td> <td>{2}</td></tr>
                    <tr> <td colspan='2' rowspan='2'>屈光状态</td> <td>OD</td><td>{3}</td><td>DS/</td><td>{4}</td><td>DCx/</td><td colspan='2'>{5}</td><td>度</td></tr>
                    <tr> <td>OS</td><td>{6}</td><td>DS/</td><td>{7}</td><td>DCx/</td><td colspan='2'>{8}</td><td>度</td></tr>
                    <tr> <td colspan='2'>裸眼视力</td> <td>OD</td> <td colspan='3'>{9}</td> <td>OS</td> <td colspan='3'>{10}</td></tr>
                    <tr> <td colspan='2'>矫正视力</td> <td>OD</td> <td colspan='3'>{11}</td> <td>OS</td> <td colspan='3'>{12}</td></tr>",
                            WebUtility.HtmlEncode(data.Realname), age, sex,
                            WebUtility.HtmlEncode(data.Rquguang), WebUtility.HtmlEncode(data.Lds), WebUtility.HtmlEncode(data.Rds),
                            WebUtility.HtmlEncode(data.Lquguang), WebUtility.HtmlEncode(data.Ldc), WebUtility.HtmlEncode(data.Rdc),
                            WebUtility.HtmlEncode(data.Lrighteye), WebUtility.HtmlEncode(data.Llefteye),
                            WebUtility.HtmlEncode(data.Jrighteye), WebUtility.HtmlEncode(data.Jlefteye));
        }
        /// <summary>
        /// Builds a record's title: the tens digit of trainType picks one of four base labels and
        /// eye picks a prefix within that group. For example, trainType 23 gives kind 1, and eye 0
        /// then puts the left-eye-suppressed prefix before the second base label.
        /// </summary>
        private string GetTrainKindNameByTrainType(int trainType, int eye)
        {
            string[] stringKinds = { "调节训练", "训练", "训练", "立体视训练" };
            // trainType must lie between 10 and 49. Below 10 the index goes negative, and from 50
            // up it passes the four-entry array; both cases throw IndexOutOfRangeException.
            int kind = trainType / 10 - 1;
            string juding = stringKinds[kind];
            string perfix = "";
            if (kind == 0)
            {
                // Group 0 uses eye 0 for left, 1 for right and any other value for both eyes.
                if (eye == 0) { perfix = "左眼"; }
                else if (eye == 1) { perfix = "右眼"; }
                else { perfix = "双眼"; }
            }
            else if (kind == 1)
            {
                if (eye == 0) { perfix = "左眼被抑制"; }
                else if (eye == 1) { perfix = "右眼被抑制"; }
                else { perfix = "交替抑制"; }
            }
            else if (kind == 2)
            {
                // In group 2 an eye value outside 0 to 2 leaves the prefix empty, so only the base
                // label is returned.
                if (eye == 0) { perfix = "融合"; }
                else if (eye == 1) { perfix = "分开"; }
                else if (eye == 2) { perfix = "辐辏"; }
            }
            else if (kind == 3)
            {
                // Group 3 takes no prefix, whatever eye is.
                perfix = "";
            }
            return perfix + juding;
        }
        private string GetTrainKindName(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            return GetTrainKindNameByTrainType(cs.MJsfkTrainInfo.Traintype, cs.MJsfkTrainInfo.EyeNMT);
        }
        private string GetCreateTimeStr(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            // Createtime is cast to long and formatted by Tool.GetDateStr with this pattern, which
            // puts two spaces between date and time.
            return Tool.GetDateStr((long)cs.MJsfkTrainInfo.Createtime, "yyyy/MM/dd  HH:mm:ss");
        }
        private string GetTrainTimeStr(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            // Durations are stored in seconds. Sumtime is divided as an integer, dropping any
            // remainder, while Traintime is divided as a float and shown to at most two decimals.
            // For example, Sumtime 900 and Traintime 450 give "15/7.5分钟", and Sumtime 119 gives 1.
            return string.Format("{0}/{1}分钟", cs.MJsfkTrainInfo.Sumtime / 60, (cs.MJsfkTrainInfo.Traintime / 60f).ToString("0.##"));
        }
        private string GetStarStr(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            string star = "";
            // One star per Starnum; a zero or negative count yields an empty string.
            for (int i = 0; i < cs.MJsfkTrainInfo.Starnum; i++)
            {
                star += "★";
            }
            return star;
        }
        /// <summary>
        /// Formats a tens-digit-1 record from the common info plus the MJsfkTjTrainInfo detail. The
        /// rows are a title row, a duration, sensitivity and score row, a lens-parameter header
        /// row, one row each for the positive and negative lens, and an advice row. A null record
        /// returns empty text.
        /// </summary>
        private string CreateAdjustItem(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            if (cs == null) { return string.Empty; }
            // Lens labels indexed by the four mirror fields; valid indices are 0 to 11.
            string[] posAvgSize = { "遮挡", "红蓝", "-1.50D", "+1.50D", "-2.0D", "+2.0D", "-2.50D", "+2.50D", "-3.0D", "+3.0D", "-4.0D", "-5.0D"  };
            // Optotype sizes indexed by the start and end picture-size fields. Valid indices are 0
            // to 14, and indices 0 to 6 all share one label.
            string[] sizes = { "20/50", "20/50", "20/50", "20/50", "20/50", "20/50", "20/50", "20/40", "20/30", "20/30", "20/20", "20/20", "20/15", "20/10", "20/5" };
            string trainKind = GetTrainKindName(cs);
            string createTime = GetCreateTimeStr(cs);
            string trainTime = GetTrainTimeStr(cs);
            // An Averageperiod of zero shows as a dash instead of "0cpm"; score reuses this same
            // text in the sensitivity column.
            string sens = cs.MJsfkTjTrainInfo.Averageperiod == 0 ? " - " : (cs.MJsfkTjTrainInfo.Averageperiod + "cpm");
            string score = sens;
            // Accuracy is a fraction string, parsed with the current culture and scaled to a
            // percentage: "0.8567" becomes "85.67%" and "1" becomes "100%". A null, empty or
            // non-numeric value throws.
            string acc = ((float.Parse(cs.MJsfkTrainInfo.Accuracy) * 100)).ToString("0.##") + "%";
            // Each mirror cell shows the right-eye lens, then the left-eye lens; indices 2 and 3
            // give "R:-1.50D/L:+1.50D".
            string posMirror = "R:" + posAvgSize[cs.MJsfkTjTrainInfo.Rightposmirror] + "/L:" + posAvgSize[cs.MJsfkTjTrainInfo.Leftposmirror];
            string negMirror = "R:" + posAvgSize[cs.MJsfkTjTrainInfo.Rightnegmirror] + "/L:" + posAvgSize[cs.MJsfkTjTrainInfo.Leftnegmirror];
            string startPos = sizes[cs.MJsfkTjTrainInfo.PosOriPicSize];
            string startNeg = sizes[cs.MJsfkTjTrainInfo.NegOriPicSize];
            string endPos = sizes[cs.MJsfkTjTrainInfo.PosPicSize];
            string endNeg = sizes[cs.MJsfkTjTrainInfo.NegPicSize];
            string relax = WebUtility.HtmlEncode(cs.MJsfkTjTrainInfo.Relax);
            string nervous = WebUtility.HtmlEncode(cs.MJsfkTjTrainInfo.Nervous);
            // A blank per-side accuracy shows "0%". Otherwise the fraction is scaled as above but
            // with a space before the percent sign, so "0.5" gives "50 %".
            string accPos = string.IsNullOrWhiteSpace(cs.MJsfkTjTrainInfo.PosAccuracy) ? (0).ToString("0.##") + "%" : (float.Parse(cs.MJsfkTjTrainInfo.PosAccuracy) * 100).ToString("0.##") + " %";
            string accNeg = string.IsNullOrWhiteSpace(cs.MJsfkTjTrainInfo.NegAccuracy) ? (0).ToString("0.##") + "%" : (float.Parse(cs.MJsfkTjTrainInfo.NegAccuracy) * 100).ToString("0.##") + " %";
            string star = GetStarStr(cs);
            string suggest = WebUtility.HtmlEncode(cs.MJsfkTrainInfo.Suggest);
            // Values are concatenated rather than passed to string.Format. Only the free-text
            // relax, nervous and suggest fields are HTML-encoded; the other cells come from
            // numbers, fixed tables or helper output.
            return @"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>" + trainKind + @"</td> <td colspan='5' style='text-align: right;'>" + createTime + @"</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>" + trainTime + @"</td><td colspan='2'>调节灵敏度</td><td colspan='2'>" + score + @"</td><td>训练评分</td><td>" + acc + @"</td></tr>
                     <tr><td colspan='2' class='slash-header'><span class='slash-text1'>参数</span><span class='slash-text2'>镜片</span></td><td colspan='2'>镜片度数</td><td colspan='2'>开始视标</td><td colspan='2'>结束视标</td><td>放松/紧张</td><td>正确率</td></tr>
                     <tr><td colspan='2'>正镜</td><td colspan='2'>" + posMirror + @"</td><td colspan='2'>" + startPos + @"</td><td colspan='2'>" + endPos + @"</td><td>" + relax + @"</td><td>" + accPos + @"</td></tr>
                     <tr><td colspan='2'>负镜</td><td colspan='2'>" + negMirror + @"</td><td colspan='2'>" + startNeg + @"</td><td colspan='2'>" + endNeg + @"</td><td>" + nervous + @"</td><td>" + accNeg + @"</td></tr>
                     <tr><td colspan='2'>建议</td><td colspan='8' class='advice-cell'><span class='star'>" + star + "</span> " + suggest + "</td></tr>";
        }
        /// <summary>
        /// Formats a tens-digit-2 record from the common info only: a title row, a duration,
        /// accuracy and score row, and an advice row. A null record gives an empty string.
        /// </summary>
        private string CreateSimultaneouslyItem(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            if (cs == null) { return string.Empty; }
            string trainKind = GetTrainKindName(cs);
            string createTime = GetCreateTimeStr(cs);
            string trainTime = GetTrainTimeStr(cs);
            string acc = ((float.Parse(cs.MJsfkTrainInfo.Accuracy) * 100)).ToString("0.##") + "%";
            // Score is printed as the raw number, while accuracy is scaled to a percentage.
            string score = cs.MJsfkTrainInfo.Score.ToString();
            string star = GetStarStr(cs);
            string suggest = WebUtility.HtmlEncode(cs.MJsfkTrainInfo.Suggest);
            return @"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>" + trainKind + @"</td> <td colspan='5' style='text-align: right;'>" + createTime + @"</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>" + trainTime + @"</td><td colspan='2'>正确率</td><td colspan='2'>" + acc + @"</td><td>训练评分</td><td>" + score + @"</td></tr>
                     <tr><td colspan='2'>建议</td><td colspan='8' class='advice-cell'><span class='star'>" + star + "</span> " + suggest + "</td></tr>";
        }
        /// <summary>
        /// Formats a tens-digit-3 record, using the MJsfkRhTrainInfo detail for the two break
        /// values. The target-size cell is fixed text, not read from the record.
        /// </summary>
        private string CreateBlendItem(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            if (cs == null) { return string.Empty; }
            string trainKind = GetTrainKindName(cs);
            string createTime = GetCreateTimeStr(cs);
            string trainTime = GetTrainTimeStr(cs);
            string size = "3度";
            // Both break values are negated before display, so a stored Fusiondivide of -8 prints
            // as "8△", and a positive stored value prints with a minus sign.
            string sep = (-cs.MJsfkRhTrainInfo.Fusiondivide) + "△";
            string col = (-cs.MJsfkRhTrainInfo.Fusionconverge) + "△";
            string acc = ((float.Parse(cs.MJsfkTrainInfo.Accuracy) * 100)).ToString("0.##") + "%";
            string score = cs.MJsfkTrainInfo.Score.ToString();
            string star = "";
            // Builds the star string inline, with the same result GetStarStr gives.
            for (int i = 0; i < cs.MJsfkTrainInfo.Starnum; i++)
            {
                star += "★";
            }
            string suggest = WebUtility.HtmlEncode(cs.MJsfkTrainInfo.Suggest);
            return @"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>" + trainKind + @"</td> <td colspan='5' style='text-align: right;'>" + createTime + @"</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>" + trainTime + @"</td><td colspan='2'>散开破裂值</td><td colspan='2'>" + sep + @"</td><td>正确率</td><td>" + acc + @"</td></tr>
                     <tr><td colspan='2'>视标大小</td><td colspan='2'>" + size + @"</td><td colspan='2'>集合破裂值</td><td colspan='2'>" + col + @"</td><td>训练评分</td><td>" + score + @"</td></tr>
                     <tr><td colspan='2'>建议</td><td colspan='8' class='advice-cell'><span class='star'>" + star + "</span> " + suggest + "</td></tr>";
        }
        /// <summary>
        /// Formats a tens-digit-4 record with the stereo acuity from MJsfkLtsTrainInfo. Here the
        /// duration row splits into single-column cells so that four label/value pairs fit the ten
        /// columns.
        /// </summary>
        private string CreateStereoscopicItem(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            if (cs == null) { return string.Empty; }
            string trainKind = GetTrainKindName(cs);
            string createTime = GetCreateTimeStr(cs);
            string trainTime = GetTrainTimeStr(cs);
            string stereo = cs.MJsfkLtsTrainInfo.Stere.ToString();
            string acc = ((float.Parse(cs.MJsfkTrainInfo.Accuracy) * 100)).ToString("0.##") + "%";
            string score = cs.MJsfkTrainInfo.Score.ToString();
            string star = GetStarStr(cs);
            string suggest = WebUtility.HtmlEncode(cs.MJsfkTrainInfo.Suggest);
            return @"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>" + trainKind + @"</td> <td colspan='5' style='text-align: right;'>" + createTime + @"</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>" + trainTime + @"</td><td>立体视锐度</td><td>" + stereo + @"</td><td>正确率</td><td>" + acc + @"</td><td>训练评分</td><td>" + score + @"</td></tr>
                     <tr><td colspan='2'>建议</td><td colspan='8' class='advice-cell'><span class='star'>" + star + "</span> " + suggest + "</td></tr>";
        }
        private string CreateReadItem(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            if (cs == null) { return string.Empty; }
            string trainKind = GetTrainKindName(cs);
            string createTime = GetCreateTimeStr(cs);
            string trainTime = GetTrainTimeStr(cs);
            string size = "";
            string startLen = "";
            string endLen = "";
            string real = "";
            string wrong = "";
            string acc = ((float.Parse(cs.MJsfkTrainInfo.Accuracy) * 100)).ToString("0.##") + "%";
            string score = cs.MJsfkTrainInfo.Score.ToString();
            string star = GetStarStr(cs);
            string suggest = WebUtility.HtmlEncode(cs.MJsfkTrainInfo.Suggest);
            return @"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>" + trainKind + @"</td> <td colspan='5' style='text-align: right;'>" + createTime + @"</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>" + trainTime + @"</td><td>起始镜片</td><td>" + startLen + @"</td><td>答对数</td><td>" + real + @"</td><td>正确率</td><td>" + acc + @"</td></tr>
                     <tr><td colspan='2'>视标大小</td><td colspan='2'>" + size + @"</td><td>结束镜片</td><td>" + endLen + @"</td><td>答错数</td><td>" + wrong + @"</td><td>训练评分</td><td>" + score + @"</td></tr>
                     <tr><td colspan='2'>建议</td><td colspan='8' class='advice-cell'><span class='star'>" + star + "</span> " + suggest + "</td></tr>";
        }
        private string CreateAfterImageItem(IxriTro.Record.JsfkHomeTrainInfoList cs)
        {
            if (cs == null) { return string.Empty; }
            string trainKind = GetTrainKindName(cs);
            string createTime = GetCreateTimeStr(cs);
            string trainTime = GetTrainTimeStr(cs);
            string eye = "";
            string mode = "";
            string star = GetStarStr(cs);
            string suggest = WebUtility.HtmlEncode(cs.MJsfkTrainInfo.Suggest);
            return @"
                     <tr class='title-row'> <td colspan='5' style='text-align: left;'>" + trainKind + @"</td> <td colspan='5' style='text-align: right;'>" + createTime + @"</td> </tr>
                     <tr><td colspan='2'>方案时长/实际时长</td><td colspan='2'>" + trainTime + @"</td><td>眼别</td><td colspan='2'>" + eye + @"</td><td>训练类型</td><td colspan='2'>" + mode + @"</td></tr>
                     <tr><td colspan='2'>建议</td><td colspan='8' class='advice-cell'><span class='star'>" + star + "</span> " + suggest + "</td></tr>";
        }


        /// <summary>
        /// Builds the report in one pass: head and stylesheets, a title label, base-info rows, one
        /// row block per record in list order, then closing tags and a print button. p must not be
        /// null, and p.MList is materialised once with ToList. data may be null, in which case the
        /// base-info rows are omitted.
        /// </summary>
        public string GenerateFullReportHtml(IxriTro.Account.NewCheckPeople data, IxriTro.Record.JsfkHomeTrainInfoSuc p)
        {
            List<IxriTro.Record.JsfkHomeTrainInfoList> list = p.MList.ToList();
            // The font size is read before any text is built, so every {fontSize} placeholder in
            // this call gets the same value.
            fontSize = SQSingleton<UserManager>.Instance.PrintFontSize;
            // The first style block applies only to print media: page margins, thinner borders,
            // forced background printing for the slash-header diagonal, and hiding of .no-print
            // elements. The second block has no media attribute, so it applies on screen and in
            // print alike.
            string html = @"
            <!DOCTYPE html>
    <html lang='zh-CN'>
    <head>
    <meta charset='utf-8'>
    <style type='text/css' media='print'>
        /* 设置打印页边距 */
        @page {
            size: auto;           /* 默认大小，也可以指定 A4 */
            margin: 8mm 5mm 8mm 5mm; /* 上下左右边距，可以调整 */
        }
        body {
            margin: 0 !important;
            padding: 0 !important;
        }
        table, table tr th, table tr td {border: 0.5px solid #000;font-size: {fontSize}px;}
        table {width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}
        tr {
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }
        td, th {
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }
        .title-row td {
            background-color: #f0f3ff;
            color: #275ce8;
            font-weight: bold;
            justify-content: space-between;
        }
        /* 斜线表头 */
        .slash-header {
            position: relative;
            height: 50px;
            overflow: hidden;
            background-color: #fff;
        }
        .slash-header::before {
            content: '';
            position: absolute;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            background: linear-gradient(to top right, transparent calc(50% - 0.5px), #666 calc(50% - 0.5px), #666 calc(50% + 0.5px), transparent calc(50% + 0.5px));
            pointer-events: none;
            z-index: 0;
            /* 打印时强制显示背景 */
            -webkit-print-color-adjust: exact !important;
            print-color-adjust: exact !important;
        }
        .slash-text1 {
            position: absolute;
            top: 6px;
            right: 8px;
        }
        .slash-text2 {
            position: absolute;
            bottom: 6px;
            left: 8px;
        }
        .star {
            color: #2768ff;
            font-size: 18px;
            letter-spacing: 2px;
        }
        .advice-cell {
            text-align: left;
        }
        .label1{display: flex;
                    justify-content: center;
                    }
        .text-black{color:black !important;}
        .info-row { width: 800px;margin: 0 auto;margin-top: 10px;font-size: {fontSize}px;display: flex;justify-content: space-between;}
        .sign-row {width: 800px;margin: 0 auto;margin-top: 30px;font-size: {fontSize}px;display: flex;justify-content: flex-end;}
    .no-print {
        display:none !important;
    }
    </style>
     <!--界面样式-->
    <style type='text/css'>
         table, table tr th, table tr td {border: 1px solid #000;font-size: {fontSize}px;}
        table {width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}
        tr {
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }
        td, th {
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }
        .title-row td {
            background-color: #f0f3ff;
            color: #275ce8;
            font-weight: bold;
            justify-content: space-between;
        }
        /* 斜线表头 */
        .slash-header {
            position: relative;
            height: 50px;
        }
        .slash-header::before {
            content: '';
            position: absolute;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            background: linear-gradient(to top right, transparent calc(50% - 0.5px), #666 calc(50% - 0.5px), #666 calc(50% + 0.5px), transparent calc(50% + 0.5px));
        }
        .slash-text1 {
            position: absolute;
            top: 6px;
            right: 8px;
        }
        .slash-text2 {
            position: absolute;
            bottom: 6px;
            left: 8px;
        }
        .star {
            color: #2768ff;
            font-size: 18px;
            letter-spacing: 2px;
        }
        .advice-cell {
            text-align: left;
        }
        .label1{display: flex;
                justify-content: center;
                font-size: 25px;}
        .text-black{color:black !important;}
        .info-row { width: 800px;margin: 0 auto;margin-top: 10px;font-size: {fontSize}px;display: flex;justify-content: space-between;}
        .sign-row {width: 800px;margin: 0 auto;margin-top: 30px;font-size: {fontSize}px;display: flex;justify-content: flex-end;}
    </style>
</head>
    <body>
    <table>
        <tbody>
           <label  class='label1'>训练报告单</label>";
            html += CreateBaseInfo(data);
            for (int i = 0; i < list.Count; i++)
            {
                // The tens digit of Traintype selects the formatter, so 31 goes to
                // CreateBlendItem; records whose tens digit is not 1 to 4 add no rows.
                int tkind = list[i].MJsfkTrainInfo.Traintype / 10;
                if (tkind == 1)
                {
                    html += CreateAdjustItem(list[i]);
                }
                else if (tkind == 2)
                {
                    html += CreateSimultaneouslyItem(list[i]);
                }
                else if (tkind == 3)
                {
                    html += CreateBlendItem(list[i]);
                }
                else if (tkind == 4)
                {
                    html += CreateStereoscopicItem(list[i]);
                }
            }
           
            // The button carries the no-print class, so the print stylesheet hides it on paper
            // while it stays clickable on screen and calls window.print().
            html += @"
        </tbody>
    </table>
            <button id='printButton' class='btn btn-success btn-xs  no-print'  style='margin-top:30px;margin-left:45%;width:80px;height:35px;font-size:15px;' onclick='window.print()'>打印</button>";
            html += @"
            <script>
            </script>
            </body>
            </html>";
            // Substitution comes last and uses a plain string replace, because the stylesheets are
            // full of literal CSS braces that string.Format would reject as format items.
            html = html.Replace("{fontSize}", fontSize.ToString());
            return html;
        }
        /// <summary>
        /// Saves the report in a fixed-name folder inside the parent of Application.dataPath,
        /// creating the folder when needed. It overwrites any file with the same fileName, then
        /// shows a one-button tip giving the folder path.
        /// </summary>
        public void Export(IxriTro.Account.NewCheckPeople data, IxriTro.Record.JsfkHomeTrainInfoSuc p,string fileName = "report.html")
        {
            string html = GenerateFullReportHtml(data, p);
            // The parent of Application.dataPath is the directory that holds the data folder, so
            // the report lands beside the application rather than inside its data.
            string parentPath = Directory.GetParent(Application.dataPath).FullName;
            string desktop = Path.Combine(parentPath, "灵暇家庭版训练报告");
            if (!Directory.Exists(desktop))
            {
                Directory.CreateDirectory(desktop);
            }
            File.WriteAllText(Path.Combine(desktop, fileName), html, Encoding.UTF8);
            CommonTools.OneBtnTip("报告已成功保存在：" + desktop);
        }
        /// <summary>
        /// Writes the report to a fixed report.html under persistentDataPath, replacing the
        /// previous one on each call. It then hands the path to Application.OpenURL so the system's
        /// default handler opens it, and printing is done from the page's own button.
        /// </summary>
        public void Print(IxriTro.Account.NewCheckPeople data, IxriTro.Record.JsfkHomeTrainInfoSuc p)
        {
            string html = GenerateFullReportHtml(data, p);
            string path = Path.Combine(Application.persistentDataPath, "report.html");
            File.WriteAllText(path, html, Encoding.UTF8);
            Application.OpenURL(path);
        }

    }
}
