/*
 * Builds one self-contained HTML examination report from a single record, and separately writes
 * HTML to disk and opens it on Windows. GenerateFullReportHtml reads three print settings from the
 * UserManager singleton, then emits a print stylesheet, a screen stylesheet and a results table
 * whose header depends on those settings. Each check that is switched on and has data adds its
 * rows through a per-check builder. A single script block follows, filled by the same builders
 * under the same tests; it draws polylines and arrows, wires a 4× zoom overlay and a save-as-PNG
 * button, and is followed by brace-placeholder substitution. SaveAndOpen takes any HTML string and
 * needs no other state.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Its only state is three settings fields, which GenerateFullReportHtml overwrites on entry
    /// and reads while building. Every section builder is created fresh for each use and receives
    /// only the two layout flags, so the output of one call does not depend on earlier calls.
    /// </summary>
    public class HtmlReportGenerator
    {
        /// <summary>
        /// True when the PrintRefValueLeft setting equals 1. It decides whether the reference
        /// column comes before the result column, both in the header built here and in every
        /// section builder that receives it.
        /// </summary>
        private bool isLeftReference;
        /// <summary>
        /// True when PrintShowSuggest equals 1. It adds the training-suggestion column, switches
        /// the width classes, and raises the advice row's colspan from 5 to 6.
        /// </summary>
        private bool isSuggest;
        /// <summary>
        /// Pixel size for table cells and for the info and signature rows. The first interpolated
        /// chunk takes it directly; the later plain verbatim chunks get it through their {fontSize}
        /// placeholders at the end.
        /// </summary>
        private int fontSize;
        /// <summary>
        /// Returns the whole report as one string, concatenated in document order: head and styles,
        /// table header, section rows, advice row and buttons, one script block, then placeholder
        /// substitution. Each check is shown only when its flag equals 1 and its data object is
        /// non-null. The script part repeats those paired tests, so every container emitted in the
        /// rows gets its matching data entry. mCurData must be non-null, because its members are
        /// read from the first section test onward.
        /// </summary>
        public string GenerateFullReportHtml(IxriTro.Record.CheckIdSuc mCurData)
        {
            // Settings are read once per call. Any value other than 1 counts as false, so 0, 2 or
            // an unset default all hide the option.
            isLeftReference = SQSingleton<UserManager>.Instance.PrintRefValueLeft == 1;
            isSuggest = SQSingleton<UserManager>.Instance.PrintShowSuggest == 1;
            fontSize = SQSingleton<UserManager>.Instance.PrintFontSize;
            string loadURL = Path.Combine(Application.streamingAssetsPath, "HTML").Replace('\\', '/');
            // This first chunk is an interpolated verbatim string, so fontSize and loadURL are
            // substituted at once and every CSS brace must be doubled; a single brace here breaks
            // compilation. It opens the head and loads html2canvas, which capturePage calls, plus
            // the chart library. It then starts the print-only stylesheet with 8mm/5mm page
            // margins and rules that keep table rows from splitting across pages.
            string strHtml = $@"
            <!DOCTYPE html>
    <html lang='zh-CN'>
    <head>
    <meta charset='utf-8'>
    <script src='file://{loadURL}/chart.min.js'async></script>
    <script src='file://{loadURL}/html2canvas.min.js'></script>
    <link rel='stylesheet' href='{loadURL}/all.min.css'>
    <style type='text/css' media='print'>
        /* 设置打印页边距 */
        @page {{
            size: auto;           /* 默认大小，也可以指定 A4 */
            margin: 8mm 5mm 8mm 5mm; /* 上下左右边距，可以调整 */
        }}
        body {{
            margin: 0 !important;
            padding: 0 !important;
        }}
        table, table tr th, table tr td {{border: 0.5px solid #000;font-size: {fontSize}px;}}
        table {{width:800px;height:auto;margin:0 auto; min-height: 35px; line-height: 24px; text-align: center; border-collapse: collapse;page-break-inside: auto;margin-top:6px;}}
        tr {{
            page-break-inside: avoid !important;
            page-break-after: auto !important;
            break-inside: avoid !important;
        }}
        td, th {{
            page-break-inside: avoid !important;
            break-inside: avoid !important;
        }}
        .controls {{
            margin-top: 5px;
            font-size: 0.9em;
        }}
        .controls button {{
            margin: 1px 3px;
            padding: 2px 5px;
            cursor: pointer;
            background-color: #f0f0f0;
            border: 1px solid #ccc;
            border-radius: 2px;
        }}
        .label1{{display: flex;
                    justify-content: center;
                    font-size: 25px;}}
        .tr5-text{{ width: 96%; height: 82px;border: none;background-color: transparent;}}";
            // Width classes for the print stylesheet. Without suggestions the three classes total
            // 40+20+40 = 100%. With suggestions they total 25+15+30 = 70%, and the suggestion
            // header cell also uses tr1-td3 for the remaining 30%.
            if (isSuggest)
            {
                strHtml += @"
            .tr1-td1{width:25%;}
            .tr1-td2{width:15%;}
            .tr1-td3{width:30%;}";
            }
            else
            {
                strHtml += @"
            .tr1-td1{width:40%;}
            .tr1-td2{width:20%;}
            .tr1-td3{width:40%;}";
            }
            // From here the chunks are plain verbatim strings, not interpolated, so CSS braces are
            // single and {fontSize} stays literal until the Replace calls at the end. This chunk
            // finishes the print stylesheet: it forces background, point, circle and polyline
            // colours to print exactly, and hides .no-print buttons and the audio controls. It
            // then opens the screen stylesheet. The 192×108 image container size is the base that
            // the zoom script multiplies by 4.
            strHtml += @"
        .tr5{height:auto;min-height:80px;}
        .tr5-td{text-align: left;}

        .text-red{color:red !important;}
        .text-black{color:black !important;}
        .info-row { width: 800px;margin: 0 auto;margin-top: 10px;font-size: {fontSize}px;display: flex;justify-content: space-between;}
        .sign-row {width: 800px;margin: 0 auto;margin-top: 30px;font-size: {fontSize}px;display: flex;justify-content: flex-end;}
        .image-cell {
            text-align: center;
        }
        
        .image-container {
            position: relative;
            width: 192px;
            height: 108px;
            margin: 0 auto;
            background-color: #e0e0e0; /* 灰底 */
            cursor: pointer;
            transition: transform 0.2s;
        }
        
        .image-container:hover {
            transform: scale(1.02);
        }
        
        /* 十字架样式 - 横纵线长36.6像素 */
        .crosshair {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 36.6px;
            height: 36.6px;
        }
        
        .crosshair-vertical {
            position: absolute;
            width: 1px;
            height: 100%;
            background-color: #333;
            left: 50%;
            transform: translateX(-50%);
        }
        
        .crosshair-horizontal {
            position: absolute;
            width: 100%;
            height: 1px;
            background-color: #333;
            top: 50%;
            transform: translateY(-50%);
        }
        
        /* 三个同心圆样式 - 直径值 */
        .circle-outer {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 25px; /* 直径25像素 */
            height: 25px;
            border: 1px solid #ff3333; /* 红色 */
            border-radius: 50%;
        }
        
        .circle-middle {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 12.5px; /* 直径12.5像素 */
            height: 12.5px;
            border: 1px solid #ffcc00; /* 黄色 */
            border-radius: 50%;
        }
        
        .circle-inner {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 5px; /* 直径5像素 */
            height: 5px;
            border: 1px solid #00aa00; /* 绿色 */
            border-radius: 50%;
        }

        .rectangle {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 48px;
            height: 12px;
            border: 1px solid #00aa00;
            /* 设置变换原点为中心点 */
            transform-origin: center center;
        }
        .rectangle-45 {
            transform: rotate(45deg);
        }
        .rectangle-90 {
            transform: rotate(90deg);
        }
        .rectangle-135 {
            transform: rotate(135deg);
        }
        
        /* 点样式 - 2像素大小，红色 */
        .point {
            position: absolute;
            width: 2px;
            height: 2px;
            transform: translate(-50%, -50%);
            background-color: #ff3333;
            border-radius: 50%;
        }
        /* 点阵图中的黑点 - 3像素大小 */
        .grid-point {
            position: absolute;
            width: 3px;
            height: 3px;
            transform: translate(-50%, -50%);
            background-color: #000;
            border-radius: 50%;
        }
         /* 连接线样式 */
        .polyline {
            position: absolute;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            pointer-events: none;
        }
        /* 给定点位样式 - 2像素大小，红色 */
        .red-point {
            position: absolute;
            width: 2px;
            height: 2px;
            transform: translate(-50%, -50%);
            background-color: #ff3333;
            border-radius: 50%;
        }
        /* 标注文字样式 - 三行文字，更小字体，黑色，无背景 */
        .annotation {
            position: absolute;
            bottom: 2px;
            right: 2px;
            font-size: 6px;
            color: #000;
            line-height: 1.1;
            text-align: right;
        }
        
        .annotation-line {
            display: block;
        }
        /* 新增：强制打印背景 */
    * {
        -webkit-print-color-adjust: exact;
        color-adjust: exact;
    }
    
    /* 确保图片相关元素在打印时显示 */
    .image-container {
        background-color: #e0e0e0 !important;
        -webkit-print-color-adjust: exact;
        color-adjust: exact;
    }
    
    /* 确保点可见 */
    .point {
        background-color: #ff3333 !important;
        -webkit-print-color-adjust: exact;
        color-adjust: exact;
    }
    
    .grid-point {
        background-color: #000 !important;
        -webkit-print-color-adjust: exact;
        color-adjust: exact;
    }
    .adjustpoint{
            position: absolute;
            transform: translate(-50%, -50%);
            border-radius: 50%;
        }
    .red-point {
        background-color: #ff3333 !important;
        -webkit-print-color-adjust: exact;
        color-adjust: exact;
    }
    .ellipse {
		position: absolute;
		border: 1px solid #000;
		border-radius: 50%;
		transform: translate(-50%, -50%);
		top: 50%;
		left: 50%;
	}
    .arrow {
        position: absolute;
        transform-origin: left center; /* 旋转中心在左边缘中心 */
    }
    .arrow-point {
        position: absolute;
        width: 1.5px;
        height: 1.5px;
        border-radius: 50%;
        left: 0;
        top: 50%;
        transform: translate(-50%, -50%); /* 将圆点中心移动到(0,50%) */
        z-index: 2; /* 确保圆点在上层 */
    }
    .arrow-body {
        position: relative;
        height: 1px;
        /* 宽度设置为100%，占满arrow的宽度 */
        width: calc(100% - 2px);
        background-color: currentColor;
    }
    .arrow-head {
        position: absolute;
        right: 0;
        top: 50%;
        transform: translateY(-50%);
        width: 0;
        height: 0;
        border-top: 1px solid transparent;
        border-bottom: 1px solid transparent;
    }
	.green-arrow .arrow-point {
		background-color: green;
	}
	.green-arrow .arrow-body {
		background-color: green;
	}
	.green-arrow .arrow-head {
		border-left: 2px solid green;
	}
	.red-arrow .arrow-point {
		background-color: red;
	}
	.red-arrow .arrow-body {
		background-color: red;
	}
	.red-arrow .arrow-head {
		border-left: 2px solid red;
	}
    
    .no-print {
        display:none !important;
    }

     /* 音频播放行在打印时隐藏 */
    .audio-controls {
        display: none !important;
    }
    /* 确保SVG折线可见 */
    .polyline polyline {
        stroke: #ff3333 !important;
        -webkit-print-color-adjust: exact;
        color-adjust: exact;
    }
    
    /* 圆圈边框颜色 */
    .circle-outer {
        border-color: #ff3333 !important;
    }
    
    .circle-middle {
        border-color: #ffcc00 !important;
    }
    
    .circle-inner {
        border-color: #00aa00 !important;
    }
    
    /* 十字架 */
    .crosshair-vertical, .crosshair-horizontal {
        background-color: #333 !important;
    }

    .grid-wrapper {
        width: 120px;
        height: 68px;
        position: absolute;
        top: 48%;
        left: 48%;
        transform: translate(-50%, -50%);
        display: flex;
        flex-direction: column;
        justify-content: center;
        overflow: hidden;
    }
    .grid-container {
        display: flex;
        flex-direction: column;
        align-items: flex-start;
    }
    .grid-row {
        display: flex;
        justify-content: flex-start;
    }
    .grid-cell {
        display: flex;
        justify-content: center;
        align-items: center;
        box-sizing: border-box;
    }
     .adjust-container {
            width: 120px;
            height: 100px;
            position: relative;
            background-color: white;
        }
        
        .axis {
            position: absolute;
            background-color: #333;
        }
        
        .x-axis {
            bottom: 10%;
            left: 15%;
            right: 10%;
            height: 1px;
        }
        
        .y-axis {
            top: 20%;
            bottom: 10%;
            left: 15%;
            width: 1px;
        }
        
        .axis-label {
            position: absolute;
            font-size: 7px;
            color: #333;
        }
        
        .x-label {
            bottom: -5%;
            transform: translateX(-50%);
        }
        
        .y-label {
            left: 2.5%;
            transform: translateY(-50%);
        }
        
        .axis-tick {
            position: absolute;
            background-color: #333;
        }
        
        .x-tick {
            bottom: 10%;
            width: 1px;
            height: 2.5%;
        }
        
        .y-tick {
            left: 15%;
            width: 2.5%;
            height: 1px;
        }
        
        .adjustrectangle {
            position: absolute;
            background-color: rgba(255, 165, 0, 0.7);
            bottom: 10%;
            border-radius: 2px;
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
        .label1{display: flex;
                    justify-content: center;
                    font-size: 25px;}
         .tr5-text{ width: 96%; height: 82px;border: none;background-color: transparent; resize: vertical;}";
            // Same width choice as in the print stylesheet, repeated for screen display, so the
            // two blocks must be kept identical. In the suggestion layout the header's four cells
            // take 25+15+30+30 = 100%.
            if (isSuggest)
            {
                strHtml += @"
            .tr1-td1{width:25%;}
            .tr1-td2{width:15%;}
            .tr1-td3{width:30%;}";
            }
            else
            {
                strHtml += @"
            .tr1-td1{width:40%;}
            .tr1-td2{width:20%;}
            .tr1-td3{width:40%;}";
            }
            // Rest of the screen stylesheet, then the body, title label, patient info row and the
            // start of the header row. .zoomed-image is 768×432, exactly 4× the 192×108
            // .image-container, and the click handler scales every inner element by that same
            // factor; changing one size without the other misaligns zoomed drawings.
            // {reportTitle}, {realname}, {sex}, {births} and {cTime} are literal placeholders
            // filled at the end. The check-item header cell spans two columns.
            strHtml += @"
        .tr5{height:auto;min-height:80px;}
        .tr5-td{text-align: left;}

        .text-red{color:red !important;}
        .text-black{color:black !important;}
        .info-row { width: 800px;margin: 0 auto;margin-top: 10px;font-size: {fontSize}px;display: flex;justify-content: space-between;}
        .sign-row {width: 800px;margin: 0 auto;margin-top: 30px;font-size: {fontSize}px;display: flex;justify-content: flex-end;}
        .image-cell {
            text-align: center;
        }
        
        .image-container {
            position: relative;
            width: 192px;
            height: 108px;
            margin: 0 auto;
            background-color: #e0e0e0; /* 灰底 */
            cursor: pointer;
            transition: transform 0.2s;
        }
        
        .image-container:hover {
            transform: scale(1.02);
        }
        
        /* 十字架样式 - 横纵线长36.6像素 */
        .crosshair {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 36.6px;
            height: 36.6px;
        }
        
        .crosshair-vertical {
            position: absolute;
            width: 1px;
            height: 100%;
            background-color: #333;
            left: 50%;
            transform: translateX(-50%);
        }
        
        .crosshair-horizontal {
            position: absolute;
            width: 100%;
            height: 1px;
            background-color: #333;
            top: 50%;
            transform: translateY(-50%);
        }
        
        /* 三个同心圆样式 - 直径值 */
        .circle-outer {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 25px; /* 直径25像素 */
            height: 25px;
            border: 0.5px solid #ff3333; /* 红色 */
            border-radius: 50%;
        }
        
        .circle-middle {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 12.5px; /* 直径12.5像素 */
            height: 12.5px;
            border: 0.5px solid #ffcc00; /* 黄色 */
            border-radius: 50%;
        }
        
        .circle-inner {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 5px; /* 直径5像素 */
            height: 5px;
            border: 0.5px solid #00aa00; /* 绿色 */
            border-radius: 50%;
        }
        .rectangle {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 48px;
            height: 12px;
            border: 1px solid green;
        }
        .rectangle-45 {
            transform: translate(-50%, -50%) rotate(45deg);
        }
        .rectangle-90 {
            transform: translate(-50%, -50%) rotate(90deg);
        }
        .rectangle-135 {
            transform: translate(-50%, -50%) rotate(135deg);
        }
        /* 点样式 - 2像素大小，红色 */
        .point {
            position: absolute;
            width: 1.5px;
            height: 1.5px;
            transform: translate(-50%, -50%);
            background-color: #ff3333;
            border-radius: 50%;
        }
        /* 点阵图中的黑点 - 3像素大小 */
        .grid-point {
            position: absolute;
            width: 3px;
            height: 3px;
            transform: translate(-50%, -50%);
            background-color: #000;
            border-radius: 50%;
        }
         /* 连接线样式 */
        .polyline {
            position: absolute;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            pointer-events: none;
        }
        .adjustpoint{
            position: absolute;
            transform: translate(-50%, -50%);
            border-radius: 50%;
        }
        /* 给定点位样式 - 3像素大小，红色 */
        .red-point {
            position: absolute;
            width: 2px;
            height: 2px;
            transform: translate(-50%, -50%);
            background-color: #ff3333;
            border-radius: 50%;
        }
        /* 标注文字样式 - 三行文字，更小字体，黑色，无背景 */
        .annotation {
            position: absolute;
            bottom: 2px;
            right: 2px;
            font-size: 6px;
            color: #000;
            line-height: 1.1;
            text-align: right;
        }
        
        .annotation-line {
            display: block;
        }
        /* 放大遮罩层 */
        .overlay {
            display: none;
            position: fixed;
            top: 0;
            left: 0;
            width: 100%;
            height: 100%;
            background-color: rgba(0, 0, 0, 0.85);
            z-index: 1000;
            cursor: pointer;
        }
        
        /* 放大后的图片容器 */
        .zoomed-image {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 768px;  /* 192 * 4 */
            height: 432px; /* 108 * 4 */
            background-color: #e0e0e0;
            cursor: default;
        }
        
        /* 关闭按钮 */
        .close-btn {
            position: absolute;
            top: 20px;
            right: 20px;
            background-color: rgba(255, 255, 255, 0.9);
            border: none;
            width: 40px;
            height: 40px;
            border-radius: 50%;
            font-size: 24px;
            cursor: pointer;
            z-index: 1001;
            display: flex;
            align-items: center;
            justify-content: center;
        }
        
        .close-btn:hover {
            background-color: white;
        }

        .ellipse {
		position: absolute;
		border: 1px solid #000;
		border-radius: 50%;
		transform: translate(-50%, -50%);
		top: 50%;
		left: 50%;
        }
        .arrow {
            position: absolute;
			transform-origin: left center; /* 旋转中心在左边缘中心 */
        }
        .arrow-point {
            position: absolute;
			width: 1.5px;
			height: 1.5px;
			border-radius: 50%;
			left: 0;
			top: 50%;
			transform: translate(-50%, -50%); /* 将圆点中心移动到(0,50%) */
			z-index: 2; /* 确保圆点在上层 */
        }
        .arrow-body {
            position: relative;
			height: 1px;
			/* 宽度设置为100%，占满arrow的宽度 */
			width: calc(100% - 2px);
			background-color: currentColor;
        }
        .arrow-head {
            position: absolute;
			right: 0;
			top: 50%;
			transform: translateY(-50%);
			width: 0;
			height: 0;
            border-top: 1px solid transparent;
            border-bottom: 1px solid transparent;
        }
        .green-arrow .arrow-point {
            background-color: green;
        }
        .green-arrow .arrow-body {
            background-color: green;
        }
        .green-arrow .arrow-head {
            border-left: 2px solid green;
        }
        .red-arrow .arrow-point {
            background-color: red;
        }
        .red-arrow .arrow-body {
            background-color: red;
        }
        .red-arrow .arrow-head {
            border-left: 2px solid red;
        }
        .grid-wrapper {
            width: 120px;
            height: 68px;
            position: absolute;
            top: 48%;
            left: 48%;
            transform: translate(-50%, -50%);
            display: flex;
            flex-direction: column;
            justify-content: center;
            overflow: hidden;
        }
        .grid-container {
            display: flex;
            flex-direction: column;
            align-items: flex-start;
        }
        .grid-row {
            display: flex;
            justify-content: flex-start;
        }
        .grid-cell {
            display: flex;
            justify-content: center;
            align-items: center;
            box-sizing: border-box;
        }
        .red-dot {
            position: absolute;
            background: radial-gradient(
                circle at center,
                rgba(255, 0, 0, 0.6) 0%,
                rgba(255, 0, 0, 0.3) 50%,
                transparent 70%
            );
            transform: translate(-50%, -50%);
        }
         .adjust-container {
            width: 120px;
            height: 100px;
            position: relative;
            background-color: white;
        }
        
        .axis {
            position: absolute;
            background-color: #333;
        }
        
        .x-axis {
            bottom: 10%;
            left: 15%;
            right: 10%;
            height: 1px;
        }
        
        .y-axis {
            top: 20%;
            bottom: 10%;
            left: 15%;
            width: 1px;
        }
        
        .axis-label {
            position: absolute;
            font-size: 7px;
            color: #333;
        }
        
        .x-label {
            bottom: -5%;
            transform: translateX(-50%);
        }
        
        .y-label {
            left: 2.5%;
            transform: translateY(-50%);
        }
        
        .axis-tick {
            position: absolute;
            background-color: #333;
        }
        
        .x-tick {
            bottom: 10%;
            width: 1px;
            height: 2.5%;
        }
        
        .y-tick {
            left: 15%;
            width: 2.5%;
            height: 1px;
        }
        
        .adjustrectangle {
            position: absolute;
            background-color: rgba(255, 165, 0, 0.7);
            bottom: 10%;
            border-radius: 2px;
        }
        .audio-controls {
			display: flex;
			align-items: center;
			justify-content: center;
			gap: 10px;
			padding: 5px;
		}
		.audio-play-btn {
			background-color: #4CAF50;
			color: white;
			border: none;
			border-radius: 4px;
			padding: 6px 15px;
			cursor: pointer;
			font-size: 12px;
			transition: background-color 0.3s;
			display: flex;
			align-items: center;
			justify-content: center;
			gap: 5px;
			min-width: 80px;
		}
		
		.audio-play-btn:hover {
			background-color: #45a049;
		}
		
		.audio-play-btn.playing {
			background-color: #f44336;
		}
		
		.audio-play-btn.playing:hover {
			background-color: #d32f2f;
		}
    </style>
</head>
    <body>
    <table>
        <tbody>
            <label  class='label1'>{reportTitle}</label>
            <label  class='info-row'>
                <span>用户姓名:{realname}</span>
                <span>性别:{sex}</span>
                <span>年龄:{births}岁</span>
                <span>{cTime}</span>
            </label >
            <tr class='jcl'>
                <td class='tr1-td1' colspan='2'><b>检查项</b></td>";
            // With isLeftReference the reference cell (1 column) precedes the result cell (3
            // columns); otherwise the result comes first. Section builders get the same flag so
            // their cells line up with this header. Either way the header covers 2 + 1 + 3 = 6
            // column units before the optional suggestion column.
            if (isLeftReference)
            {
                strHtml += @"
                     <td class='tr1-td2'><b>参考值</b></td>
                     <td class='tr1-td3' colspan='3'><b>结果值</b></td>";
            }
            else
            {
                strHtml += @"
                     <td class='tr1-td3' colspan='3'><b>结果值</b></td>
                     <td class='tr1-td2'><b>参考值</b></td>";
            }
            // Seventh column unit, for training suggestions, added only in the isSuggest layout.
            // The advice row's colspan further down depends on this count.
            if (isSuggest)
            {
                strHtml += "\r\n                        <td class='tr1-td3'><b>训练建议</b></td>";
            }		
            // Closes the header row. Everything appended after it, up to the advice row, is
            // section rows from builders, printed in the order of the tests below.
            strHtml += "\r\n            </tr>";
            // Each section needs its check flag to equal 1 and its data object to be non-null. A
            // flag of 1 with null data skips the section rather than passing null to a builder. A
            // new builder instance is made per section and carries only the two layout flags.
            if (mCurData.IsSimultaneousVision == 1 && mCurData.MSimultaneous != null)
            {
                strHtml += new Worth4HTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MSimultaneous);
            }
            if (mCurData.IsEyePosition == 1 && mCurData.MEyePosition != null)
            {
                // Eye position rows contain arrow containers; their arrow data is emitted into
                // allArrowsData later under this same test.
                strHtml += new EyePosHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MEyePosition);
            }
            if (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null)
            {
                // WorseEye decides which static-position variants to emit. 0 gives one block with
                // false, 1 gives one block with true, and any other value (for example 2 or -1)
                // gives both, true first. The same three-way choice is repeated for the point
                // script and the arrow script, and all three must stay in step so every emitted
                // container finds its data.
                if (mCurData.MMultipoint.WorseEye == 0)
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MMultipoint, false);
                }
                else if (mCurData.MMultipoint.WorseEye == 1)
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MMultipoint, true);
                }
                else
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MMultipoint, true);
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MMultipoint, false);
                }
            }
            if (mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null)
            {
                // Blend rows are chosen per field. A non-empty SeparateBreak emits the row for
                // index 0, and a non-empty SeparateBreak3 emits the row for index 1. So a
                // switched-on check can yield two, one or no rows.
                if (!string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak))
                {
                    strHtml += new BlendHTML(isLeftReference, isSuggest).GeneralHTML(0, mCurData.MBlendDetection);
                }
                if (!string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak3))
                {
                    strHtml += new BlendHTML(isLeftReference, isSuggest).GeneralHTML(1, mCurData.MBlendDetection);
                }
            }
            // One stereopsis builder covers four separate checks and receives the whole record.
            // The section appears when any one of the four flag-and-data pairs holds; which
            // sub-rows are printed is up to that builder.
            if ((mCurData.IsTitmusCheck == 1 && mCurData.MTitmusCheck != null) || (mCurData.IsDynamicStere == 1 && mCurData.MDynamicStereCheck != null) || (mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null) || (mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null))
            {
                strHtml += new StereopsisHTML(isLeftReference, isSuggest).GeneralHTML(mCurData);
            }
            if (mCurData.IsSignalToNoiseRatioCheck == 1 && mCurData.MSignalToNoiseRatio != null)
            {
                strHtml += new XinZaoBiHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MSignalToNoiseRatio);
            }
            if (mCurData.IsAnisomorphism == 1 && mCurData.MAnisomorphism != null)
            {
                string strAnisomorphism = mCurData.IsAnisomorphism == 0 || mCurData.MAnisomorphism == null ? "--" : mCurData.MAnisomorphism.Result;
                string strBiDefAnisomorphism = "<5%";
                string strAnisomorphismResult = mCurData.MAnisomorphism.AnisomoSug;
                // The last argument asks for red display. It is true only when the result equals
                // the abnormal marker string exactly, so any other wording or spacing prints in
                // the normal colour. The reference cell is the fixed text <5%, and the suggestion
                // comes from AnisomoSug.
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("不等像检查", strAnisomorphism, strBiDefAnisomorphism, strAnisomorphismResult, "不正常" == strAnisomorphism);
            }
            if (mCurData.IsColorVisionCheck == 1 && mCurData.MColor != null)
            {
                string strColorVisionCheck = mCurData.IsColorVisionCheck == 0 || mCurData.MColor == null ? "--" : mCurData.MColor.ColorVision;
                string strBiDefColorVisionCheck = "正常";
                string strColorVisionCheckResult = mCurData.MColor.ColorSug;
                // Red whenever the result differs from the normal marker, for example any named
                // deficiency. An exact match with the normal text, or the "--" placeholder, stays
                // black.
                bool isColorVisionCheckRed = strColorVisionCheck != "--" && strColorVisionCheck != strBiDefColorVisionCheck;
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("色觉检查", strColorVisionCheck, strBiDefColorVisionCheck, strColorVisionCheckResult, isColorVisionCheckRed);
            }
            if (mCurData.IsDiscriminative == 1 && mCurData.MDiscriminativeAbilityCheck != null)
            {
                string strDiscriminativeAbilityCheck = mCurData.IsDiscriminative == 0 || mCurData.MDiscriminativeAbilityCheck == null ? "--" : mCurData.MDiscriminativeAbilityCheck.Result;
                string strBiDefDiscriminativeAbilityCheck = "正常:≥80%<br>轻度:60%-79%<br>中度:40%-59%<br>重度:<40%";
                // The four ability checks share the same percentage bands, separated by <br> tags
                // so each band sits on its own line in the reference cell. They pass "/" as the
                // suggestion and false for the red flag, so this code never asks for highlighting,
                // whatever the percentage.
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("判别能力检查", strDiscriminativeAbilityCheck, strBiDefDiscriminativeAbilityCheck, "/", false);
            }
            if (mCurData.IsMemory == 1 && mCurData.MMemoryAbilityCheck != null)
            {
                string strMemoryAbilityCheck = mCurData.IsMemory == 0 || mCurData.MMemoryAbilityCheck == null ? "--" : mCurData.MMemoryAbilityCheck.Result;
                string strBiDefMemoryAbilityCheck = "正常:≥80%<br>轻度:60%-79%<br>中度:40%-59%<br>重度:<40%";
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("记忆能力检查", strMemoryAbilityCheck, strBiDefMemoryAbilityCheck, "/", false);
            }
            if (mCurData.IsDiscrimination == 1 && mCurData.MDiscriminationAbilityCheck != null)
            {
                string strDiscriminationAbilityCheck = mCurData.IsDiscrimination == 0 || mCurData.MDiscriminationAbilityCheck == null ? "--" : mCurData.MDiscriminationAbilityCheck.Result;
                string strBiDefDiscriminationAbilityCheck = "正常:≥80%<br>轻度:60%-79%<br>中度:40%-59%<br>重度:<40%";
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("分辨能力检查", strDiscriminationAbilityCheck, strBiDefDiscriminationAbilityCheck, "/", false);
            }
            if (mCurData.IsReplication == 1 && mCurData.MReplicationCapabilityCheck != null)
            {
                string strReplicationCapabilityCheck = mCurData.IsReplication == 0 || mCurData.MReplicationCapabilityCheck == null ? "--" : mCurData.MReplicationCapabilityCheck.Result;
                string strBiDefReplicationCapabilityCheck = "正常:≥80%<br>轻度:60%-79%<br>中度:40%-59%<br>重度:<40%";
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("复制能力检查", strReplicationCapabilityCheck, strBiDefReplicationCapabilityCheck, "/", false);
            }
            if (mCurData.IsProfileInspection == 1 && mCurData.MVisualProfileInspection != null)
            {
                string strVisualProfileInspection = mCurData.IsProfileInspection == 0 || mCurData.MVisualProfileInspection == null ? "--" : mCurData.MVisualProfileInspection.Result;
                string strBiDefVisualProfileInspection = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";
                // The contour, orientation and fine-ability checks use a level scale instead of
                // percentages, written on one comma-separated line. Like the ability checks, they
                // pass "/" and false.
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("视觉轮廓检查", strVisualProfileInspection, strBiDefVisualProfileInspection, "/", false);
            }
            if (mCurData.IsSpatialOrientation == 1 && mCurData.MSpatialOrientationCheck != null)
            {
                string strSpatialOrientationCheck = mCurData.IsSpatialOrientation == 0 || mCurData.MSpatialOrientationCheck == null ? "--" : mCurData.MSpatialOrientationCheck.Result;
                string strBiDefSpatialOrientationCheck = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("空间方向检查", strSpatialOrientationCheck, strBiDefSpatialOrientationCheck, "/", false);
            }
            if (mCurData.IsDetailed == 1 && mCurData.MDetailedAbilityCheck != null)
            {
                string strDetailedAbilityCheck = mCurData.IsDetailed == 0 || mCurData.MDetailedAbilityCheck == null ? "--" : mCurData.MDetailedAbilityCheck.Result;
                string strBiDefDetailedAbilityCheck = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";
                strHtml += new CommonHTML(isLeftReference, isSuggest).GeneralHTML("精细能力检查", strDetailedAbilityCheck, strBiDefDetailedAbilityCheck, "/", false);
            }
            if (mCurData.IsVergenceSensitivityCheck == 1 && mCurData.MVergence != null)
            {
                // The remaining checks hand their rows entirely to a dedicated builder that takes
                // only that check's data object. Their order here fixes their order in the printed
                // table.
                strHtml += new VergenceSensitivityHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MVergence);
            }
            if (mCurData.IsContratSensitivityCheck == 1 && mCurData.MContrat != null)
            {
                // Contrast sensitivity rows pair with the GeneralChart script emitted later under
                // the identical test.
                strHtml += new ContrastSensitivityHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MContrat);
            }
            if (mCurData.IsGazeCheck == 1 && mCurData.MGaze != null)
            {
                strHtml += new ZhuShiHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MGaze);
            }
            if (mCurData.IsScanningCheck == 1 && mCurData.MScanning != null)
            {
                // Scanning rows pair with the point data that SaoShiHTML.GeneralScript writes into
                // givenPointsData later, under the identical test.
                strHtml += new SaoShiHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MScanning);
            }
            if (mCurData.IsFollowTheInspectionCheck == 1 && mCurData.MFollow != null)
            {
                strHtml += new GenSuiHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MFollow);
            }
            if (mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null)
            {
                // Reading rows anchor three later script pieces under this same test: the audio
                // script, the line data and the word script.
                strHtml += new ReadHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MReading);
            }
            if ((mCurData.IsRightEye == 1 && mCurData.MRightEye != null) || (mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null) || (mCurData.IsBothEye == 1 && mCurData.MBothEye != null))
            {
                // AdjustHTML receives the whole record. It is called when any of the right-eye,
                // left-eye or both-eye entries is enabled with data, so which of the three it
                // prints is up to that builder.
                strHtml += new AdjustHTML(isLeftReference, isSuggest).GeneralHTML(mCurData);
            }
            if (mCurData.IsVisualPerception == 1 && mCurData.MVisualPerceptionCheck != null)
            {
                strHtml += new CRTVPSHTML(isLeftReference, isSuggest).GeneralHTML(mCurData.MVisualPerceptionCheck);
            }

            // Colspan that makes the advice cell span the full table. One label cell plus 5 gives
            // the 6 header units without suggestions; one plus 6 gives the 7 units with them.
            var colSpan = isSuggest ? 6 : 5;
            // The advice text is HTML-encoded before going into the textarea, so characters such
            // as < or & show literally and cannot close it. Row line height is fontSize + 5, so 14
            // gives 19px. Both buttons carry no-print, which the print stylesheet hides. Print
            // calls window.print directly, while Save is wired up in the script. The overlay
            // markup sits here so the script below can find it by id.
            strHtml += $@"
                <!-- 建议 -->
                <tr class='tr5' style='line-height: {fontSize + 5}px;'>
                    <td ><b>建议：</b></td>
                    <td class='tr5-td' colspan='{colSpan}'>
                        <p style='margin-left:20px;'>
                        <textarea class='tr5-text' type='text'>{WebUtility.HtmlEncode(mCurData.Allsug)}</textarea>
                        </p>
                    </td>
                </tr>
            </tbody>
            </table>
            <label class='sign-row'>
                <span>签名：__________________</span>
            </label>
            <button id='printButton' class='btn btn-success btn-xs  no-print'  style='margin-top:30px;margin-left:45%;width:80px;height:35px;font-size:15px;' onclick='window.print()'>打印</button>
            <button id='saveButton' class='btn btn-success btn-xs  no-print'  style='margin-top:30px;margin-left:2%;width:80px;height:35px;font-size:15px;'>保存</button>
            <!-- 放大遮罩层 -->
            <div class='overlay' id='imageOverlay'>
                <button class='close-btn' id='closeBtn'>×</button>
                <div class='zoomed-image' id='zoomedImage'></div>
            </div>
            ";
            // Everything from here to the closing tag is one inline script. It comes after the
            // table, buttons and overlay markup, so the lookups at its top find those elements.
            strHtml += $@"
            <script>";
            if (mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null)
            {
                // The reading check's audio script goes first in the script block. It is emitted
                // only under the same test as the reading rows whose controls it serves.
                strHtml += new ReadHTML(isLeftReference, isSuggest).GeneralAudioScript(mCurData.MReading);
            }
            // capturePage scrolls to the top and takes the full height as the largest of four body
            // and root heights. It crops to the 800px table plus 10px on each side: width 820,
            // starting 10px left of the table, so a table at x=240 is captured from x=230. Scale 2
            // gives a 1640px-wide PNG, named from an ISO timestamp with colons and dots turned
            // into dashes. The buttons are left out of the capture. The chunk ends by opening the
            // givenPointsData object.
            strHtml += @"
            const imageContainers = document.querySelectorAll('.image-container');
            const overlay = document.getElementById('imageOverlay');
            const zoomedImage = document.getElementById('zoomedImage');
            const closeBtn = document.getElementById('closeBtn');
            const saveBtn = document.getElementById('saveButton');
			// 保存网页为图片的主函数
            async function capturePage() {
                try {
                    // 记录当前滚动位置，截图后恢复
                    var savedScrollY = window.pageYOffset;
                    // 滚动到顶部，避免截图顶部出现空白
                    window.scrollTo(0, 0);

                    // 获取整个文档的完整高度（包括滚动区域）
                    var fullHeight = Math.max(
                        document.body.scrollHeight,
                        document.body.offsetHeight,
                        document.documentElement.scrollHeight,
                        document.documentElement.offsetHeight
                    );
                    // 获取报告内容的左侧位置（报告宽800px居中显示）
                    var table = document.querySelector('table');
                    var reportLeft = table ? table.getBoundingClientRect().left : 0;
                    var padding = 10; // 两侧留白像素
                    // 配置html2canvas选项
                    const options = {
                        scale: 2, // 提高分辨率
                        useCORS: true, // 尝试加载跨域图片
                        allowTaint: false, // 不允许污染canvas
                        backgroundColor: '#ffffff',
                        imageTimeout: 15000,
                        logging: false,
                        quality: 1,
                        height: fullHeight, // canvas高度设为完整文档高度
                        y: 0, // 从顶部开始截取
                        width: 800 + padding * 2, // 报告宽度加两侧留白
                        x: reportLeft - padding, // 从报告左侧减去留白开始截取
						// 可以排除特定元素
						ignoreElements: function(element) {
							// 如果需要排除更多元素，可以在这里添加
							return element.id === 'printButton' ||element.id === 'saveButton' ;
						}
                    };

                    // 使用html2canvas生成canvas
                    const canvas = await html2canvas(document.body, options);

                    // 直接下载图片
					downloadImage(canvas);

                    // 恢复滚动位置
                    window.scrollTo(0, savedScrollY);
                    
                } catch (error) {
                    // 显示错误信息
                    console.error('截图生成失败:', error);
                }
            }
			// 下载图片函数
            function downloadImage(canvas) {
                const link = document.createElement('a');
                const timestamp = new Date().toISOString().replace(/[:.]/g, '-');
                link.download = `检查报告-${timestamp}.png`;
                link.href = canvas.toDataURL('image/png');
                link.click();
            }
			 // 为保存按钮添加点击事件
            saveBtn.addEventListener('click', capturePage);
             // 模拟的给定点位数据 - 在实际使用中可以替换为真实数据
            const givenPointsData = {
            ";
            // Point data is pasted as-is inside the braces of givenPointsData, so the fragments
            // together must form valid object entries. Their keys must match the data-id of the
            // .polyline elements, because generateGivenPointsPolyline looks points up by that id.
            // Each test mirrors the one used for the matching table section.
            if (mCurData.IsScanningCheck == 1 && mCurData.MScanning != null)
            {
                strHtml += new SaoShiHTML(isLeftReference, isSuggest).GeneralScript(mCurData.MScanning);
            }
            // Same WorseEye three-way choice as for the rows. Any value other than 0 or 1 emits
            // two point blocks, true then false.
            if (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null)
            {
                if (mCurData.MMultipoint.WorseEye == 0)
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralPointScript(mCurData.MMultipoint, false);
                }
                else if (mCurData.MMultipoint.WorseEye == 1)
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralPointScript(mCurData.MMultipoint, true);
                }
                else
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralPointScript(mCurData.MMultipoint, true);
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralPointScript(mCurData.MMultipoint, false);
					
                }
            }
            if (mCurData.IsFollowTheInspectionCheck == 1 && mCurData.MFollow != null)
            {
                // Follow-check point data also goes into givenPointsData, keyed for its own
                // .polyline elements.
                strHtml += new GenSuiHTML(isLeftReference, isSuggest).GeneralScript(mCurData.MFollow);
            }
            if (mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null)
            {
                // Reading line data fills the same object. It is separate from the audio and word
                // scripts emitted elsewhere for the same check.
                strHtml += new ReadHTML(isLeftReference, isSuggest).GeneralLineScript(mCurData.MReading);
            }
            // Closes givenPointsData and opens allArrowsData, keyed by the data-id of each
            // arrow-type image container. createArrow reads the list under that key, and the zoom
            // handler reads it again by index.
            strHtml += @"}
            const allArrowsData = {
            ";
            if (mCurData.IsEyePosition == 1 && mCurData.MEyePosition != null)
            {
                strHtml += new EyePosHTML(isLeftReference, isSuggest).generateArrowHTML(mCurData.MEyePosition);
            }
            // Third repetition of the WorseEye choice, this time for arrow entries. Together with
            // the rows and the point script, it must produce the same set of sides.
            if (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null)
            {
                if (mCurData.MMultipoint.WorseEye == 0)
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralArrowScript(mCurData.MMultipoint, false);
                }
                else if (mCurData.MMultipoint.WorseEye == 1)
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralArrowScript(mCurData.MMultipoint, true);
                }
                else
                {
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralArrowScript(mCurData.MMultipoint, true);
                    strHtml += new StaticPositionHTML(isLeftReference, isSuggest).GeneralArrowScript(mCurData.MMultipoint, false);
                }
            }
            // polylineDataMap keeps each line's points by id, so the zoom can redraw them at 4×.
            // generateGivenPointsPolyline clears every .polyline in a container and looks up
            // points by the svg's own data-id, not the container's. It adds a red-point div for
            // each isGivenPoint entry and draws a 0.5-wide red line through all points in order.
            // createArrow places each arrow at x,y with width equal to its length and rotates it
            // by angle about its left centre. Lengths of 2 or less get only the start dot.
            strHtml += @"}
            // 存储折线数据的对象
            const polylineDataMap = new Map();
            // 生成给定点位的连接折线
            function generateGivenPointsPolyline(container) {
                const containerId = container.getAttribute('data-id');
                const svg = container.querySelectorAll('.polyline');
                
                if (!svg) return;
                svg.forEach(item => {
                    item.innerHTML = '';
                    const lineId = item.getAttribute('data-id');
                    // 获取该容器的点位数据
                    const pointsData = givenPointsData[lineId];
                    if (!pointsData || pointsData.length === 0) return;
                    
                    // 创建蓝色点
                    pointsData.forEach(point => {
                        if (point.isGivenPoint) {
                            const givenPoint = document.createElement('div');
                            givenPoint.className = 'red-point';
                            givenPoint.style.left = point.x + 'px';
                            givenPoint.style.top = point.y + 'px';
                            container.appendChild(givenPoint);
                        }
                    });
                    
                    // 提取点坐标
                    const pathPoints = pointsData.map(p => ({x: p.x, y: p.y})); // 从圆心开始
                    
                    // 创建SVG折线
                    const polyline = document.createElementNS('http://www.w3.org/2000/svg', 'polyline');
                    const pointsAttr = pathPoints.map(p => `${p.x},${p.y}`).join(' ');
                    polyline.setAttribute('points', pointsAttr);
                    polyline.setAttribute('fill', 'none');
                    polyline.setAttribute('stroke', '#ff3333');
                    polyline.setAttribute('stroke-width', '0.5');
                    
                    item.appendChild(polyline);
                    
                    // 存储折线数据
                    polylineDataMap.set(lineId, {
                        points: pathPoints,
                        givenPoints: pointsData
                    });
                });
            }

            // 改进的创建箭头函数
            function createArrow(container) {
                const containerId = container.getAttribute('data-id');
                const arrowsData = allArrowsData[containerId];
                arrowsData.forEach(arrowData => {
                    // 1. 创建arrow
                    const arrow = document.createElement('div');
                    arrow.className = `arrow ${arrowData.color}-arrow`;
                    arrow.style.left = arrowData.x + 'px';
                    arrow.style.top = arrowData.y + 'px';
                    arrow.style.width = arrowData.length + 'px';
                    arrow.style.transform = `rotate(${arrowData.angle}deg)`
                    // 2. 创建箭头起点
                    const arrowpoint = document.createElement('div');
                    arrowpoint.className = `arrow-point`;
                    // 添加到箭头容器
                    arrow.appendChild(arrowpoint);
                    if(arrowData.length>2){
                        // 3. 创建箭头线
                        const arrowbody = document.createElement('div');
                        arrowbody.className = `arrow-body`;
                        // 4. 创建箭头
                        const arrowhead = document.createElement('div');
                        arrowhead.className = `arrow-head`;
                        arrow.appendChild(arrowbody);
                        arrow.appendChild(arrowhead);
                    }
                    // 添加到图片容器
                    container.appendChild(arrow);
                });
            }
            ";
            // Runs the polyline drawing once for each grid-type container at load. A regular,
            // non-verbatim string is used so the selector's double quotes can be written as
            // escaped quotes.
            strHtml +=  "document.querySelectorAll('.image-container[data-type=\"grid\"]').forEach(container => {";
            strHtml += @"
                generateGivenPointsPolyline(container);
            });";
            // Same for arrow-type containers. Each one needs an entry in allArrowsData under its
            // data-id, because createArrow iterates the looked-up list directly.
            strHtml += "document.querySelectorAll('.image-container[data-type=\"arrow\"]').forEach(container => {";
            strHtml+=@"
                createArrow(container);
            });";
            // The contrast chart and reading word scripts run after the polylines and arrows have
            // been drawn, under the same tests as their table sections.
            if (mCurData.IsContratSensitivityCheck == 1 && mCurData.MContrat != null)
            {
                strHtml += new ContrastSensitivityHTML(isLeftReference, isSuggest).GeneralChart(mCurData.MContrat);
            }
            if (mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null)
            {
                strHtml += new ReadHTML(isLeftReference, isSuggest).GeneralWordScript(mCurData.MReading);
            }

            // The click handler deep-clones the container, so arrows and lines drawn at load come
            // along. It sizes the clone 768×432, drops image-container along with its hover
            // scaling, and rescales parts by data-id: for example fixation circles go 25→100,
            // 12.5→50 and 5→20px. Point offsets use parseInt, so 10.7px becomes 40px. Grid clones
            // redraw their lines from polylineDataMap at 4× with stroke 1. Arrow clones scale
            // left, top and width by 4 and thicken the arrow body and head. The backdrop, the ×
            // button or Escape closes the overlay and restores scrolling.
            strHtml+=@"
             imageContainers.forEach(container => {
                container.addEventListener('click', function() {
                    const containerId = this.getAttribute('data-id');
                    // 复制图片内容到放大容器
                    const clonedContainer = this.cloneNode(true);
                    
                    // 清除原有的事件监听器
                    const newContainer = clonedContainer.cloneNode(true);
                    newContainer.style.width = '768px';
                    newContainer.style.height = '432px';
                    newContainer.style.cursor = 'default';
                    newContainer.classList.remove('image-container');
                    newContainer.classList.add('zoomed-image-content');
                    
                    if(containerId === 'zhushiPoint_left' || containerId === 'zhushiPoint_right'){
                         // 放大三个圆 - 直径值放大4倍
                        const circleOuter = newContainer.querySelector('.circle-outer');
                        if (circleOuter) {
                            circleOuter.style.width = '100px';  // 25 * 4
                            circleOuter.style.height = '100px'; // 25 * 4
                        }
                        
                        const circleMiddle = newContainer.querySelector('.circle-middle');
                        if (circleMiddle) {
                            circleMiddle.style.width = '50px';  // 12.5 * 4
                            circleMiddle.style.height = '50px'; // 12.5 * 4
                        }
                        
                        const circleInner = newContainer.querySelector('.circle-inner');
                        if (circleInner) {
                            circleInner.style.width = '20px';  // 5 * 4
                            circleInner.style.height = '20px'; // 5 * 4
                        }
                        
                        // 放大十字架
                        const crosshair = newContainer.querySelector('.crosshair');
                        if (crosshair) {
                            crosshair.style.width = '146.4px';  // 36.6 * 4
                            crosshair.style.height = '146.4px'; // 36.6 * 4
                        }
                        
                        // 放大点（2像素放大4倍为8像素）
                        const points = newContainer.querySelectorAll('.point');
                        points.forEach(point => {
                            const top = point.style.top;
                            const left = point.style.left;
                            
                            if (top && left) {
                                // 提取数值并放大4倍
                                const topValue = parseInt(top);
                                const leftValue = parseInt(left);
                                point.style.top = (topValue * 4) + 'px';
                                point.style.left = (leftValue * 4) + 'px';
                                point.style.width = '4px';  // 2 * 4
                                point.style.height = '4px'; // 2 * 4
                            }
                        });
                        
                        // 放大标注文字
                        const annotation = newContainer.querySelector('.annotation');
                        if (annotation) {
                            annotation.style.fontSize = '12px';  // 6 * 2
                            annotation.style.bottom = '8px';  // 2 * 4
                            annotation.style.right = '8px';   // 2 * 4
                            annotation.style.lineHeight = '1.3';
                        }
                    }
                    else if(containerId === 'followTheInspectionCheckLine_1'||containerId === 'followTheInspectionCheckLine_2'||containerId === 'followTheInspectionCheckLine_3'||containerId === 'followTheInspectionCheckLine_4'){
                         // 放大十字架
                        const crosshair = newContainer.querySelector('.crosshair');
                        if (crosshair) {
                            crosshair.style.width = '240px';  
                            crosshair.style.height = '240px';
                        }
                        //长方形
                        const rect = newContainer.querySelector('.rectangle');
                        if (rect) {
                            rect.style.width = '182px';  
                            rect.style.height = '48px';
                        }
                    }
                    else if(containerId === 'saoShiline'||containerId === 'eyePosArrow_right'||containerId === 'eyePosArrow_left'){
                        // 点阵图 - 放大黑点（3像素放大4倍为12像素）
                        const gridPoints = newContainer.querySelectorAll('.grid-point');
                        gridPoints.forEach(point => {
                            const top = point.style.top;
                            const left = point.style.left;
                            
                            if (top && left) {
                                // 提取数值并放大4倍
                                const topValue = parseFloat(top);
                                const leftValue = parseFloat(left);
                                point.style.top = (topValue * 4) + 'px';
                                point.style.left = (leftValue * 4) + 'px';
                                point.style.width = '12px';  // 3 * 4
                                point.style.height = '12px'; // 3 * 4
                            }
                        });
                    }
                    else if(containerId === 'staticPositionline_right'||containerId === 'staticPositionline_left'||containerId === 'staticPositionArrow_right'||containerId === 'staticPositionArrow_left'){
                        const ellipses = newContainer.querySelectorAll('.ellipse');
                        ellipses.forEach((ellipse, index) => {
                            const width = parseFloat(ellipse.style.width); 
                            const height = parseFloat(ellipse.style.height); 
                            ellipse.style.width = (width * 4) + 'px';
                            ellipse.style.height = (height * 4) + 'px';
                        });
                    }
                    else if(containerId === 'readGrid'){
                        const gridWrapper = newContainer.querySelector('.grid-wrapper');
                        if(gridWrapper){
                            gridWrapper.style.width = '480px';  
                            gridWrapper.style.height = '272px';
                            const gridContainer = newContainer.querySelector('.grid-container');
                            if(gridContainer){
                                const gap = gridContainer.style.gap;
                                if(gap){
                                    const gapValue = parseFloat(gap);
                                    gridContainer.style.gap = (gapValue * 4) + 'px';
                                }
                                gridContainer.querySelectorAll('.grid-row').forEach(item => {
                                    if(item){
                                        item.querySelectorAll('.grid-cell').forEach(cell => {
                                            if(cell){
                                                cell.style.width = (parseFloat(cell.style.width) * 4) + 'px';
                                                cell.style.height = (parseFloat(cell.style.height) * 4) + 'px';
                                                cell.style.fontSize = (parseFloat(cell.style.fontSize) * 4) + 'px';
                                            }
                                        });
                                    }
                                });
                            }
                        }
                        const reddots = newContainer.querySelectorAll('.red-dot');
                        if(reddots){
                            reddots.forEach(dot => {
                                dot.style.width = (parseFloat(dot.style.width) * 4) + 'px';
                                dot.style.height = (parseFloat(dot.style.height) * 4) + 'px';
                            });
                        }
                    }
                    if(this.getAttribute('data-type') === 'grid'){
                         // 放大蓝色给定点
                        const redPoints = newContainer.querySelectorAll('.red-point');
                        if(redPoints){
                            redPoints.forEach(point => {
                            const top = point.style.top;
                            const left = point.style.left;
                            
                            if (top && left) {
                                // 提取数值并放大4倍
                                const topValue = parseFloat(top);
                                const leftValue = parseFloat(left);
                                point.style.top = (topValue * 4) + 'px';
                                point.style.left = (leftValue * 4) + 'px';
                                point.style.width = '8px';  // 2 * 4
                                point.style.height = '8px'; // 2 * 4
                                }
                            });
                        }
                        // 获取存储的折线数据
                        const svg = newContainer.querySelectorAll('.polyline');
                        if(svg){
                           svg.forEach(item => {
                                const lineId = item.getAttribute('data-id');
                                const data = polylineDataMap.get(lineId);
                                // 清空SVG
                                item.innerHTML = '';
                                // 创建放大4倍后的折线
                                const polyline = document.createElementNS('http://www.w3.org/2000/svg', 'polyline');
                                const pointsAttr = data.points.map(p => `${p.x * 4},${p.y * 4}`).join(' ');
                                polyline.setAttribute('points', pointsAttr);
                                polyline.setAttribute('fill', 'none');
                                polyline.setAttribute('stroke', '#ff3333');
                                polyline.setAttribute('stroke-width', '1'); // 线宽也放大4倍
                                item.appendChild(polyline);
                           })
                        }
                    }
                    else if(this.getAttribute('data-type') === 'arrow'){
                         // 放大起点点
                        const arrows = newContainer.querySelectorAll('.arrow');
                        arrows.forEach((arrow,index) => {
                            const arrowsData = allArrowsData[containerId];
                            const arrowData = arrowsData[index];
                            const left = parseFloat(arrow.style.left);
                            const top = parseFloat(arrow.style.top);
                            const width = parseFloat(arrow.style.width);
                            
                            if (!isNaN(left)) arrow.style.left = (left * 4) + 'px';
                            if (!isNaN(top)) arrow.style.top = (top * 4) + 'px';
                            if (!isNaN(width)) arrow.style.width = (width * 4) + 'px';
                            
                            // 放大箭头点
                            const point = arrow.querySelector('.arrow-point');
                            point.style.width = 4.5 + 'px';
                            point.style.height = 4.5 + 'px';
                            
                            if(width >= 2){
                                // 放大箭头线
                                const body = arrow.querySelector('.arrow-body');
                                if(body) body.style.height = (1 * 2) + 'px';
                                const head = arrow.querySelector('.arrow-head');
                                if(head)head.style.borderTop = '3px solid transparent';
                                if(head)head.style.borderBottom = '3px solid transparent';
                                if(head)head.style.borderLeft = '6px solid ' + arrowData.color;
                            }
                        });
                    }
                    // 清空放大容器并添加新内容
                    zoomedImage.innerHTML = '';
                    zoomedImage.appendChild(newContainer);
                    
                    // 显示遮罩层
                    overlay.style.display = 'block';
                    
                    // 禁止页面滚动
                    document.body.style.overflow = 'hidden';
                });
            });
            // 关闭放大图片
            function closeZoom() {
                overlay.style.display = 'none';
                document.body.style.overflow = 'auto';
            }
            
            // 点击遮罩层关闭
            overlay.addEventListener('click', function(e) {
                // 只有点击遮罩层本身才关闭，点击放大图片不关闭
                if (e.target === this) {
                    closeZoom();
                }
            });
            
            // 点击关闭按钮关闭
            closeBtn.addEventListener('click', closeZoom);
            
            // 按ESC键关闭
            document.addEventListener('keydown', function(e) {
                if (e.key === 'Escape' && overlay.style.display === 'block') {
                    closeZoom();
                }
            });
            ";
            // Ends the script, body and document. The substitution below runs on the finished
            // string, so it also reaches any placeholder text inside builder output.
            strHtml += @"
            </script>
            </body>
            </html>";
            // Patient fields are filled here. The else branch supplies neutral values: an empty
            // name, 男, age 0 and a date label with no date.
            if (mCurData != null)
            {
                // Creation time is passed to Tool.GetDateStr as a long and shown after the label
                // prefix in yyyy-MM-dd HH:mm:ss form.
                strHtml = strHtml.Replace("{cTime}", "检查日期:" + Tool.GetDateStr((long)(mCurData.Createtime), "yyyy-MM-dd HH:mm:ss"));
                // The name is HTML-encoded so markup characters in it display as text. Peopleinfo
                // must be non-null here.
                strHtml = strHtml.Replace("{realname}", WebUtility.HtmlEncode(mCurData.Peopleinfo.Realname));
                // Sex code "0" or the literal male character both print as male. Every other
                // value, including an empty string, prints as female.
                strHtml = strHtml.Replace("{sex}", mCurData.Peopleinfo.Sex == "0" || mCurData.Peopleinfo.Sex == "男" ? "男" : "女");
                // Age is only the difference of calendar years. Someone born in year Y-10 shows 10
                // throughout year Y, even before their birthday.
                strHtml = strHtml.Replace("{births}", (DateTime.Now.Year - Tool.GetDateTime((long)(mCurData.Peopleinfo.Birthday)).Year).ToString());
            }
            else
            {
                strHtml = strHtml.Replace("{cTime}", "检查日期:");
                strHtml = strHtml.Replace("{realname}", "");
                strHtml = strHtml.Replace("{sex}", "男");
                strHtml = strHtml.Replace("{births}", "0");
            }
            // {fontSize} appears in several rules of the non-interpolated chunks, including the
            // table, info and signature rows. Replace fills every occurrence at once with the same
            // value used in the interpolated chunks.
            strHtml = strHtml.Replace("{fontSize}", fontSize.ToString());
            // The report title comes from the UserManager setting and goes into the title label as
            // stored.
            strHtml = strHtml.Replace("{reportTitle}", SQSingleton<UserManager>.Instance.reportTitle);
            strHtml = strHtml.Replace("{lineHeight}", (fontSize + 5).ToString());
            strHtml = strHtml.Replace("{loadURL}", loadURL);
            return strHtml;
        }
        /// <summary>
        /// Writes the HTML under the persistent data path, replacing any file of the same name, so
        /// repeated calls with the default name overwrite the previous report. Opening happens only
        /// in the Windows editor or player, where Application.OpenURL hands the plain file path to
        /// the system's default handler. On every other platform the file is written but not
        /// opened.
        /// </summary>
        public void SaveAndOpen(string htmlContent, string fileName = "report.html")
        {
            // The file name is used as passed, so a name containing folders must point to existing
            // directories; File.WriteAllText does not create them.
            string filePath = Path.Combine(Application.persistentDataPath, fileName);
            // Encoding.UTF8 writes a byte order mark before the content, matching the utf-8
            // charset declared in the head.
            File.WriteAllText(filePath, htmlContent, Encoding.UTF8);

            if (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer)
            {
                Application.OpenURL(filePath);
            }
        }
    }
}
