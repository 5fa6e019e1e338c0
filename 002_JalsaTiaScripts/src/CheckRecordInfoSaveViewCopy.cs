/*
 * Lays out one eye-check record on an A4-sized canvas and saves it as one or more PNG pages.
 * OnShow sizes the root, fills the patient header and starts RefreshCheckRecord as a coroutine,
 * which fills each section in a fixed order. When a section ends below the page limit, the
 * coroutine hides it, captures the current page through CaptureReport, clears the page and shows
 * that section again. CaptureReport writes each page and then prints it at once or adds its path
 * to _filePaths, depending on platform and params. At the end the collected paths go to an
 * external print tool, or a tip shows the save folder, and the panel destroys itself. OnShow and
 * the coroutine use the widget fields that Init looked up, so those lookups must match the prefab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Application = UnityEngine.Application;
using Image = UnityEngine.UI.Image;
using PrintDocument = System.Drawing.Printing.PrintDocument;
using Resources = UnityEngine.Resources;
using Texture = UnityEngine.Texture;

namespace JalsaTia.Scripts
{
 
	/// <summary>
	/// Report panel that is never shown to the user as a live view. It is moved aside, resized to
	/// the page size, photographed page by page, and destroyed when the last page has been handled.
	/// </summary>
	public class CheckRecordInfoSaveViewCopy : BasePanelAdapter
	{
		/// <summary>
		/// Name under which the panel manager can refer to this panel; it equals the class name.
		/// </summary>
		public static string PanelName
		{
			get { return "CheckRecordInfoSaveViewCopy"; }
		}

		/// <summary>
		/// Parameters cast from m_params in OnShow. They hold the check record and the IsPrint and
		/// IsOnePagePrint flags, which RefreshCheckRecord and CaptureReport read on every page.
		/// </summary>
		private CheckRecordInfoSaveViewData mCheckInfoParam;

		/// <summary>
		/// Lowest anchored y a section's bottom edge may reach before it counts as spilling off the
		/// page. ItemIsOverA4 compares against it, so changing it changes where every page break
		/// falls.
		/// </summary>
		const float OVER_A4_POINT = -3280f;

		/// <summary>
		/// Target texture of the child camera "Camera". CaptureReport reads each page's pixels from
		/// it, so it must be assigned in OnShow before the first capture.
		/// </summary>
		private RenderTexture mRenderTexture;

		/// <summary>
		/// Label for the save timestamp. HideAllItem never hides it, so it appears on every
		/// captured page.
		/// </summary>
		private TextMeshProUGUI mPrintDateText;

		private TextMeshProUGUI tx_Title;
		private TextMeshProUGUI tx_Time;

		/// <summary>
		/// Container of the patient header. HideAllItem hides it after the first page, so only page
		/// one carries the header.
		/// </summary>
		private GameObject basicGo;

		TextMeshProUGUI tx_name;
		TextMeshProUGUI tx_sex;
		TextMeshProUGUI tx_phone;
		TextMeshProUGUI tx_birthday;

		TextMeshProUGUI tx_LyOD;
		TextMeshProUGUI tx_LyOS;
		TextMeshProUGUI tx_JZOD;
		TextMeshProUGUI tx_JZOS;
		TextMeshProUGUI tx_QGOD;
		TextMeshProUGUI tx_QGOS;

		TextMeshProUGUI tx_LQGDS;
		TextMeshProUGUI tx_RQGDS;
		TextMeshProUGUI tx_LQGDC;
		TextMeshProUGUI tx_RQGDC;
		/// <summary>
		/// Separator that RefreshCheckRecord turns back on at the top of every page after the
		/// first, right after HideAllItem.
		/// </summary>
		private GameObject lineGo;
		/// <summary>
		/// Amblyopia block; its texts are filled only for people of type 1 in RefreshBase.
		/// </summary>
		private GameObject amblyopiaGo;


		TextMeshProUGUI tx_RS_Reson;
		TextMeshProUGUI tx_RS_EyeSide;
		TextMeshProUGUI tx_RS_Nystagmus;




		/// <summary>
		/// Each section object below pairs a container, which RefreshCheckRecord shows, hides and
		/// measures for page breaks, with the labels that hold its values and suggestion text.
		/// </summary>
		private GameObject worth4Go;
		TextMeshProUGUI tx_worth4;
		TextMeshProUGUI tx_worth4_Suggestion;

		/// <summary>
		/// Eye-position block. Its own Image is eyeImg, whose sprite shows which eye or eyes the
		/// grids below belong to.
		/// </summary>
		private GameObject eyeposGo;
		private Image eyeImg;

		/// <summary>
		/// Only one of these two grids is active at a time: eye_Both shows a left and a right 3x3
		/// grid, eye_Single shows one grid.
		/// </summary>
		private GameObject eye_Both;
		private GameObject eye_Single;

		/// <summary>
		/// The nine labels per grid follow the same order as the parsed entries: zero, up, down,
		/// left, right, left-up, left-down, right-up, right-down.
		/// </summary>
		TextMeshProUGUI eye_Both_right_Zero;
		TextMeshProUGUI eye_Both_right_Up;
		TextMeshProUGUI eye_Both_right_Down;
		TextMeshProUGUI eye_Both_right_Left;
		TextMeshProUGUI eye_Both_right_Right;
		TextMeshProUGUI eye_Both_right_leftUp;
		TextMeshProUGUI eye_Both_right_leftDown;
		TextMeshProUGUI eye_Both_right_RightUp;
		TextMeshProUGUI eye_Both_right_RightDown;

		TextMeshProUGUI eye_Both_left_Zero;
		TextMeshProUGUI eye_Both_left_Up;
		TextMeshProUGUI eye_Both_left_Down;
		TextMeshProUGUI eye_Both_left_Left;
		TextMeshProUGUI eye_Both_left_Right;
		TextMeshProUGUI eye_Both_left_leftUp;
		TextMeshProUGUI eye_Both_left_leftDown;
		TextMeshProUGUI eye_Both_left_RightUp;
		TextMeshProUGUI eye_Both_left_RightDown;

		TextMeshProUGUI eye_Single_Zero;
		TextMeshProUGUI eye_Single_Up;
		TextMeshProUGUI eye_Single_Down;
		TextMeshProUGUI eye_Single_Left;
		TextMeshProUGUI eye_Single_Right;
		TextMeshProUGUI eye_Single_leftUp;
		TextMeshProUGUI eye_Single_leftDown;
		TextMeshProUGUI eye_Single_RightUp;
		TextMeshProUGUI eye_Single_RightDown;

		TextMeshProUGUI eyePos_Suggestion;

		private GameObject blendGo;
		TextMeshProUGUI tx_spread;
		TextMeshProUGUI tx_spread_reference;
		TextMeshProUGUI tx_gather;
		TextMeshProUGUI tx_blend_Suggesiton;

        private GameObject blendGo3;
        TextMeshProUGUI tx_spread3;
        TextMeshProUGUI tx_gather3;
        TextMeshProUGUI tx_blend3_Suggesiton;

        private GameObject xinzaobiGo;
        TextMeshProUGUI tx_xinzaobi;
        TextMeshProUGUI tx_xinzaobi_reference_Suggesiton;

        private GameObject budengxiangGo;
        TextMeshProUGUI tx_budengxiang;
        TextMeshProUGUI tx_budengxiang_reference_Suggesiton;


        private GameObject vergenceSensitivityGo;
        TextMeshProUGUI tx_vergence_sensitivity;
        TextMeshProUGUI tx_vergence_sensitivity_Suggesiton;


        private GameObject contrastSensitivityGo;
        /// <summary>
        /// Chart drawn by ShowChart and UpdateVisionImprove. Its parent object is hidden when there
        /// is no usable data.
        /// </summary>
        private XCharts.LineChart contrastSensitivityChart;
        TextMeshProUGUI tx_contrast_sensitivity_Suggesiton;

        private GameObject discriminativeAbilityGo;
        TextMeshProUGUI tx_discriminativeAbility;
        TextMeshProUGUI tx_discriminativeAbility_reference;

        private GameObject memoryAbilityGo;
        TextMeshProUGUI tx_memoryAbility;
        TextMeshProUGUI tx_memoryAbility_reference;

        private GameObject discriminationAbilityGo;
        TextMeshProUGUI tx_discriminationAbility;
        TextMeshProUGUI tx_discriminationAbility_reference;

        private GameObject replicationCapabilityGo;
        TextMeshProUGUI tx_replicationCapability;
        TextMeshProUGUI tx_replicationCapability_reference;

        private GameObject visualProfileInspectionGo;
        TextMeshProUGUI tx_visualProfileInspection;
        TextMeshProUGUI tx_visualProfileInspection_reference;

        private GameObject spatialOrientationGo;
        TextMeshProUGUI tx_spatialOrientation;
        TextMeshProUGUI tx_spatialOrientation_reference;

        private GameObject detailedAbilityGo;
        TextMeshProUGUI tx_detailedAbility;
        TextMeshProUGUI tx_detailedAbility_reference;



        private GameObject colorvisionGo;
        TextMeshProUGUI tx_colorvision;
        TextMeshProUGUI tx_colorvision_Suggestion;

        private GameObject zhuShiGo;
        TextMeshProUGUI tx_zhushi_result_0;
        TextMeshProUGUI tx_zhushi_result_1;
        TextMeshProUGUI tx_zhushi_result_2;
        TextMeshProUGUI tx_zhushi_result_3;
        TextMeshProUGUI tx_zhushi_result_4;
        TextMeshProUGUI tx_zhushi_result_5;
        TextMeshProUGUI tx_zhushi_sug;

        private GameObject saoShiGo;
        TextMeshProUGUI tx_saoShi_result;
        TextMeshProUGUI tx_saoShi_suggestion;


        private GameObject genSuiGo;
        TextMeshProUGUI tx_gensui_result;
        TextMeshProUGUI tx_gensui_suggestion;


        /// <summary>
        /// Output folder, not a file name. OnShow sets it to a folder next to the data path, and
        /// CaptureReport replaces it with a gallery folder on Android. Each page is written into it
        /// under its own timestamped name.
        /// </summary>
        private string fileName;
        /// <summary>
        /// The four tracking images added to genSuiGo by ShowFollowData; each call overwrites these
        /// references.
        /// </summary>
        private GameObject follow1 = null;
        private GameObject follow2 = null;
        private GameObject follow3 = null;
        private GameObject follow4 = null;

        /// <summary>
        /// Reading section container; ShowReadData adds two prefab instances under it and keeps
        /// them in readGo1 and readGo2.
        /// </summary>
        private GameObject readGo;
        private GameObject readGo1 = null;
        private GameObject readGo2 = null;

        /// <summary>
        /// Accommodation block with one grid row each for the right eye, left eye and both eyes. A
        /// row is shown only when that eye was tested.
        /// </summary>
        private GameObject adjustGo; 
        private GameObject adjustGridGo;
        private GameObject adjustItemGo;
        TextMeshProUGUI adjustItemGo_suggestion;
        GameObject adjust_Item_right;
        TextMeshProUGUI adjust_Item_right_tx_Esize;
        TextMeshProUGUI adjust_Item_right_tx_cycle;
        TextMeshProUGUI adjust_Item_right_tx_lens;
        GameObject adjust_Item_left;
        TextMeshProUGUI adjust_Item_left_tx_Esize;
        TextMeshProUGUI adjust_Item_left_tx_cycle;
        TextMeshProUGUI adjust_Item_left_tx_lens;
        GameObject adjust_Item_double;
        TextMeshProUGUI adjust_Item_double_tx_Esize;
        TextMeshProUGUI adjust_Item_double_tx_cycle;
        TextMeshProUGUI adjust_Item_double_tx_lens;
        TextMeshProUGUI adjust_sug;

        private GameObject suggestionGo;
        TextMeshProUGUI tx_suggestio;

        private GameObject mTimusGo;
        private TextMeshProUGUI timusTx1;
        private TextMeshProUGUI timusTx2;
        private TextMeshProUGUI timusTx3;
        private TextMeshProUGUI timusTxSuggestion;

        private GameObject mBigStereoscopicGo;
        private TextMeshProUGUI mtx_BigStereoscopic;
        private TextMeshProUGUI BigStereoscopicTxSuggestion;

        private GameObject mDynamicStereoscopic;
        private TextMeshProUGUI mtx_DynamicStereoscopic;
        private TextMeshProUGUI DynamicStereoscopicTxSuggestion;

        /// <summary>
        /// TVPS table. The eight row objects each hold text children that the coroutine fills in
        /// child order, from the comma-separated scores.
        /// </summary>
        private GameObject tvpsGo;
        private GameObject tvps_OneGo;
        private GameObject tvps_TwoGo;
        private GameObject tvps_ThreeGo;
        private GameObject tvps_FourGo;
        private GameObject tvps_FiveGo;
        private GameObject tvps_SixGo;
        private GameObject tvps_SevenGo;
        private GameObject tvps_EightGo;

        private GameObject rds_3mGo;
        TextMeshProUGUI tx_rds_3m;
        TextMeshProUGUI tx_rds_3m_suggestion;
        private GameObject rds_40cmGo;
        TextMeshProUGUI tx_rds_40cm;
        TextMeshProUGUI tx_rds_40cm_suggestion;


        /// <summary>
        /// Signature block, always placed last before the final capture.
        /// </summary>
        private GameObject signGo;
		

		/// <summary>
		/// Paths of pages waiting for a batch print. CaptureReport adds to it only when printing on
		/// Windows without one-page mode. RefreshCheckRecord clears it at the start of each run and
		/// hands it to LaunchExternalApp at the end.
		/// </summary>
		private List<string> _filePaths;
		/// <summary>
		/// Cursor into _filePaths used by PrintPage to know which image goes on the next printed
		/// page; reset before each print job.
		/// </summary>
		private int _currentPageIndex;

		/// <summary>
		/// Normal panel at level 1 built from the screenshot prefab. Everything below assumes that
		/// prefab's hierarchy.
		/// </summary>
		public CheckRecordInfoSaveViewCopy()
		{
			panelType = EPanelType.Normal;
			panelLevel = 1;
			SetPanelPrefabPath("UI/CheckRecord/CheckScreenShort");
		}

		/// <summary>
		/// Caches every widget the report writes into. Paths starting with "Bg/" are relative to
		/// Root; short names are relative to the section object just found. Renaming a node in the
		/// prefab breaks the matching lookup here.
		/// </summary>
		public override void Init()
		{
			base.Init();
			
			// The timestamp label sits directly under Root, outside the scroll content, so it does
			// not move with the sections.
			mPrintDateText = Root.GetChildUIScript<TextMeshProUGUI>("PrintDateText");

			tx_Title = Root.GetChildUIScript<TextMeshProUGUI>("Bg/tx_Title");
			tx_Time = Root.GetChildUIScript<TextMeshProUGUI>("Bg/tx_Time");

			
			// Every section lives under the scroll content node. ItemIsOverA4 reads their anchored
			// positions in that node's space.
			basicGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Basic");
			lineGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Line");
			
			tx_name = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_name");
			tx_sex = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_sex");
			tx_phone = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_phone");
			tx_birthday = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_birthday");

			tx_LyOD = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_LyOD");
			tx_LyOS = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_LyOS");
			tx_JZOD = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_JZOD");
			tx_JZOS = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_JZOS");
			tx_QGOD = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_QGOD");
			tx_QGOS = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_QGOS");

			tx_LQGDS = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_LQGDS");
			tx_RQGDS = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_RQGDS");
			tx_LQGDC = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_LQGDC");
			tx_RQGDC = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_RQGDC");


			amblyopiaGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Amblyopia");
			tx_RS_Reson = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Amblyopia/tx_RS_Reson");
			tx_RS_EyeSide = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Amblyopia/tx_RS_EyeSide");
			tx_RS_Nystagmus = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Amblyopia/tx_RS_Nystagmus");


			// From here on, many labels are looked up under their section object. This keeps the
			// shared child names "tx_suggestion", "tx_value" and "tx_reference" unambiguous.
			worth4Go = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Worth4");
			tx_worth4 = worth4Go.GetChildUIScript<TextMeshProUGUI>("tx_worth4");
			tx_worth4_Suggestion = worth4Go.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

			eyeposGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Eyepos");
			// Same node as eyeposGo: the section's own Image component, whose sprite is swapped
			// per eye case.
			eyeImg = Root.GetChildUIScript<Image>("Bg/Scroll View/Viewport/Content/Eyepos");

			eye_Both = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Eyepos/both");
			eye_Single = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Eyepos/single");

			// The right-eye grid under "both" is filled from the vertical data in the two-eye case
			// of RefreshCheckRecord.
			eye_Both_right_Zero = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/zero");
			eye_Both_right_Up = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/up");
			eye_Both_right_Down = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/down");
			eye_Both_right_Left = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/left");
			eye_Both_right_Right = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/right");
			eye_Both_right_leftUp = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/leftup");
			eye_Both_right_leftDown = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/leftdown");
			eye_Both_right_RightUp = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/rightup");
			eye_Both_right_RightDown = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/rightEye/rightdown");

			eye_Both_left_Zero = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/zero");
			eye_Both_left_Up = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/up");
			eye_Both_left_Down = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/down");
			eye_Both_left_Left = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/left");
			eye_Both_left_Right = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/right");
			eye_Both_left_leftUp = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/leftup");
			eye_Both_left_leftDown = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/leftdown");
			eye_Both_left_RightUp = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/rightup");
			eye_Both_left_RightDown = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/both/leftEye/rightdown");

			eye_Single_Zero = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/zero");
			eye_Single_Up = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/up");
			eye_Single_Down = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/down");
			eye_Single_Left = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/left");
			eye_Single_Right = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/right");
			eye_Single_leftUp = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/leftup");
			eye_Single_leftDown = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/leftdown");
			eye_Single_RightUp = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/rightup");
			eye_Single_RightDown = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/single/rightdown");

			// One suggestion label is shared by both eye-position layouts.
			eyePos_Suggestion = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Eyepos/tx_suggestion");


			blendGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Blend");
			tx_spread = blendGo.GetChildUIScript<TextMeshProUGUI>("tx_spread");
			tx_spread_reference = blendGo.GetChildUIScript<TextMeshProUGUI>("tx_spread_reference");
			tx_gather = blendGo.GetChildUIScript<TextMeshProUGUI>("tx_gather");
			tx_blend_Suggesiton = blendGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

            // Second blend section, filled from the fields ending in 3 and shown only when
            // SeparateBreak3 is set.
            blendGo3 = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Blend1.5");
            tx_spread3 = blendGo3.GetChildUIScript<TextMeshProUGUI>("tx_spread");
            tx_gather3 = blendGo3.GetChildUIScript<TextMeshProUGUI>("tx_gather");
            tx_blend3_Suggesiton = blendGo3.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");


            xinzaobiGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/XinZaoBi");
            tx_xinzaobi = xinzaobiGo.GetChildUIScript<TextMeshProUGUI>("tx_xinzaobi");
            tx_xinzaobi_reference_Suggesiton = xinzaobiGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

            budengxiangGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/BuDengXiang");
            tx_budengxiang = budengxiangGo.GetChildUIScript<TextMeshProUGUI>("tx_budengxiang");
            tx_budengxiang_reference_Suggesiton = budengxiangGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");


            vergenceSensitivityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/VergenceSensitivity");
            tx_vergence_sensitivity = vergenceSensitivityGo.GetChildUIScript<TextMeshProUGUI>("tx_vergence_sensitivity");
            tx_vergence_sensitivity_Suggesiton = vergenceSensitivityGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");


            // The chart is found by component type under the section, not by a label.
            contrastSensitivityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/ContrastSensitivity");
            contrastSensitivityChart = contrastSensitivityGo.GetChildUIScript<XCharts.LineChart>("LineChart");
            tx_contrast_sensitivity_Suggesiton = contrastSensitivityGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");


            discriminativeAbilityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/DiscriminativeAbility");
            tx_discriminativeAbility = discriminativeAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_discriminativeAbility_reference = discriminativeAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");

            memoryAbilityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/MemoryAbility");
            tx_memoryAbility = memoryAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_memoryAbility_reference = memoryAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");

            discriminationAbilityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/DiscriminationAbility");
            tx_discriminationAbility = discriminationAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_discriminationAbility_reference = discriminationAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");

            replicationCapabilityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/ReplicationCapability");
            tx_replicationCapability = replicationCapabilityGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_replicationCapability_reference = replicationCapabilityGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");

            visualProfileInspectionGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/VisualProfileInspection");
            tx_visualProfileInspection = visualProfileInspectionGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_visualProfileInspection_reference = visualProfileInspectionGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");

            spatialOrientationGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/SpatialOrientation");
            tx_spatialOrientation = spatialOrientationGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_spatialOrientation_reference = spatialOrientationGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");

            detailedAbilityGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/DetailedAbility");
            tx_detailedAbility = detailedAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_value");
            tx_detailedAbility_reference = detailedAbilityGo.GetChildUIScript<TextMeshProUGUI>("tx_reference");




            colorvisionGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Colorvision");
            tx_colorvision = colorvisionGo.GetChildUIScript<TextMeshProUGUI>("tx_colorvision");
            tx_colorvision_Suggestion = colorvisionGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

            // Six result labels of the gaze section: four single percentages and two sums, filled
            // in ShowEyeStareRecordView.
            zhuShiGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/ZhuShi");
            tx_zhushi_result_0 = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_zhushi_result_0");
            tx_zhushi_result_1 = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_zhushi_result_1");
            tx_zhushi_result_2 = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_zhushi_result_2");
            tx_zhushi_result_3 = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_zhushi_result_3");
            tx_zhushi_result_4 = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_zhushi_result_4");
            tx_zhushi_result_5 = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_zhushi_result_5");
            tx_zhushi_sug = zhuShiGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

            saoShiGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/SaoShi");
            tx_saoShi_result = saoShiGo.GetChildUIScript<TextMeshProUGUI>("tx_saoShi_result");
            tx_saoShi_suggestion = saoShiGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");
       
            genSuiGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/GenSui");
            tx_gensui_result = genSuiGo.GetChildUIScript<TextMeshProUGUI>("tx_gensui_result");
            tx_gensui_suggestion = genSuiGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");


            readGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Read");



            // The Grid holds three fixed rows (Itemr, Iteml, Itemd). Each row is switched on only
            // when that eye has data.
            adjustGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Adjust");
            adjustGridGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Adjust/Grid");


            // The row for the right eye.
            adjust_Item_right = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Adjust/Grid/Itemr");
            adjust_Item_right_tx_Esize = adjust_Item_right.GetChildUIScript<TextMeshProUGUI>("tx_Esize");
            adjust_Item_right_tx_cycle = adjust_Item_right.GetChildUIScript<TextMeshProUGUI>("tx_cycle");
            adjust_Item_right_tx_lens = adjust_Item_right.GetChildUIScript<TextMeshProUGUI>("tx_lens");

            adjust_Item_left = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Adjust/Grid/Iteml");
            adjust_Item_left_tx_Esize = adjust_Item_left.GetChildUIScript<TextMeshProUGUI>("tx_Esize");
            adjust_Item_left_tx_cycle = adjust_Item_left.GetChildUIScript<TextMeshProUGUI>("tx_cycle");
            adjust_Item_left_tx_lens = adjust_Item_left.GetChildUIScript<TextMeshProUGUI>("tx_lens");

            adjust_Item_double = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Adjust/Grid/Itemd");
            adjust_Item_double_tx_Esize = adjust_Item_double.GetChildUIScript<TextMeshProUGUI>("tx_Esize");
            adjust_Item_double_tx_cycle = adjust_Item_double.GetChildUIScript<TextMeshProUGUI>("tx_cycle");
            adjust_Item_double_tx_lens = adjust_Item_double.GetChildUIScript<TextMeshProUGUI>("tx_lens");

            // Only one suggestion label serves all three rows; RefreshCheckRecord picks one eye's
            // text for it.
            adjust_sug = adjustGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

           

            suggestionGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Suggestion");
            tx_suggestio = suggestionGo.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");

            mTimusGo=Root.FindChildObj("Bg/Scroll View/Viewport/Content/Titmus");
            timusTx1=Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Titmus/tx_1");
            timusTx2=Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Titmus/tx_2");
            timusTx3=Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Titmus/tx_3");
            timusTxSuggestion=Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Titmus/tx_suggestion");

            mBigStereoscopicGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/BigStereoscopic");
            mtx_BigStereoscopic = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/BigStereoscopic/tx_stereoscopic");
            BigStereoscopicTxSuggestion = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/BigStereoscopic/tx_suggestion");

            mDynamicStereoscopic = Root.FindChildObj("Bg/Scroll View/Viewport/Content/DynamicStereoscopic");
            mtx_DynamicStereoscopic = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/DynamicStereoscopic/tx_DynamicStereoscopic");
            DynamicStereoscopicTxSuggestion = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/DynamicStereoscopic/tx_suggestion");

 // Only the row objects are cached; their text children are reached by index when filling, so the
 // child order in the prefab defines the column order.
 tvpsGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck");
tvps_OneGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/One");
            tvps_TwoGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Two");
            tvps_ThreeGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Three");
            tvps_FourGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Four");
            tvps_FiveGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Five");
            tvps_SixGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Six");
            tvps_SevenGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Seven");
            tvps_EightGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/TVPSCheck/Eight");

            // The "Far" and "Near" stereoscopic sections. RefreshCheckRecord fills the far one
            // from Stereoscopic3 and the near one from Stereoscopic.
            rds_3mGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/FarStereoscopic");
            tx_rds_3m = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/FarStereoscopic/tx_stereoscopic");
            tx_rds_3m_suggestion = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/FarStereoscopic/tx_suggestion");
            rds_40cmGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/NearStereoscopic");
            tx_rds_40cm = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/NearStereoscopic/tx_stereoscopic");
            tx_rds_40cm_suggestion = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/NearStereoscopic/tx_suggestion");

            // The signature block has no labels to fill; it is only shown and measured.
            signGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Sign");
		}
		
        /// <summary>
        /// No panel-specific events; the base registration is enough because this panel takes no
        /// user input.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
        }
		

		/// <summary>
		/// Sets up the off-screen page and starts the pagination coroutine. The steps must run in
		/// this order: params and size before any capture, header before the coroutine's first
		/// frame.
		/// </summary>
		public override void OnShow()
		{
			
			base.OnShow();
			
			// Report title comes from the user manager, not from the record.
			tx_Title.text = SQSingleton<UserManager>.Instance.reportTitle;
			
			// If m_params is not this type, mCheckInfoParam becomes null and the later reads of
			// CheckRecordData throw.
			mCheckInfoParam = m_params as CheckRecordInfoSaveViewData;

			// DirectoryInfo on the data path plus "..\" gives the parent folder. Its string form
			// is then joined with "ReportScreenshot/", so the PNGs go into a sibling folder of the
			// data directory.
			fileName = $"{new DirectoryInfo($"{Application.dataPath}\\..\\")}ReportScreenshot/";
			
			// Detaches Root from any parent so that its position and size below are not changed by
			// the UI layout it was created in.
			GameObjectTool.SetParentAndReset(Root, null);
			// Moved away along x so that the page does not overlap the visible UI; its own camera
			// still renders it into the render texture.
			Root.transform.localPosition = new Vector3(8888, 0, 0);
			// 2480 by 3508 pixels is the A4 sheet at 300 dpi, which is what each captured PNG
			// represents.
			Root.GetComponent<RectTransform>().sizeDelta = new Vector2(2480f, 3508f);
			
			// The page camera is a child of Root and renders into its target texture, so capturing
			// reads that texture instead of the screen.
			mRenderTexture = Root.GetChildUIScript<Camera>("Camera").targetTexture;

			// Stamp shows the current local time when the panel opens, not the check date (that
			// goes into tx_Time).
			mPrintDateText.SetText("保存时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			
			// Header is filled synchronously so that it is already laid out when the coroutine
			// first measures sections.
			RefreshBase();
			// Started through GameControl under the method's name, so the coroutine does not
			// depend on this panel having a MonoBehaviour.
			VSingleton<GameControl>.Instance.UIStartCoroutine(nameof(RefreshCheckRecord), RefreshCheckRecord());
		}

		/// <summary>
		/// Saves the current page as a PNG and, when isPrint is set, routes it by platform. All
		/// errors are caught and logged, so a failed page never stops the pagination coroutine.
		/// </summary>
		public void CaptureReport(bool isPrint)
		{
			
				try
				{
					// Starts empty and becomes the full path of the written file; the Android and
					// print branches use this value.
					string fileName1 = "";
					// On Android the output folder is switched to a public gallery folder. The
					// assignment persists in the field, so the final tip also shows that folder.
					if (Application.platform == RuntimePlatform.Android)
					{
						fileName = "/storage/emulated/0/DCIM/SQ/";
					}

					if (!Directory.Exists(fileName))  //如果不存在就创建file文件夹
                    {
						
						Directory.CreateDirectory(fileName);
					}
					
					// Name is "Check_Record_" plus a second-resolution timestamp. The coroutine
					// waits one second before and after each call, so consecutive pages are at
					// least two seconds apart and get different names.
					fileName1 = fileName + "Check_Record_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";
					// ReadPixels reads from the active render texture, so it is set to the page
					// texture before reading and cleared right after.
					RenderTexture.active = mRenderTexture;
					// Texture matches the render texture size (2480x3508 when the camera texture
					// has the page size) in ARGB32. The last argument asks for mipmaps.
					Texture2D png = new Texture2D(RenderTexture.active.width, RenderTexture.active.height, TextureFormat.ARGB32, true);
					// Copies the whole texture area into the Texture2D starting at its origin.
					png.ReadPixels(new Rect(0, 0, RenderTexture.active.width, RenderTexture.active.height), 0, 0);
					
					// Apply pushes the read pixels into the texture before encoding; it must come
					// after ReadPixels.
					png.Apply();
					// Restoring null stops later rendering from reading or writing this page
					// texture by accident.
					RenderTexture.active = null;
					
					// PNG bytes are taken before the texture is destroyed; after Destroy the
					// Texture2D can no longer be encoded.
					var bytes = png.EncodeToPNG();
					// The temporary texture is destroyed right away so that repeated pages do not
					// pile up full-size textures in memory.
					UnityEngine.Object.Destroy(png);
					File.WriteAllBytes(fileName1, bytes);
                   
					// Logs the full path of each saved page, which is the easiest way to find the
					// PNGs.
					Logger.Log($"截取报告单: {fileName1}");



                    
                    //移动端
                    if (UnityEngine.Application.platform == RuntimePlatform.Android)
                    {
                        // Android only: asks a native helper to index the new file so that it
                        // shows up in the gallery. Failure here ends the report.
                        try
                        {
                            //打开图片  更新图片到相册
                            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                            // Current Android activity, which the helper needs for its Init call.
                            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                            // Helper singleton is obtained through its static "instance" method;
                            // Init must be called with the activity before scanFile.
                            AndroidJavaObject Utools = new AndroidJavaClass("com.unity.Tools.UTool").CallStatic<AndroidJavaObject>("instance");
      
                            Utools.Call("Init", jo);
                            // The helper expects the path without the "/storage/emulated/0"
                            // prefix. The local changes, so the print branch below receives this
                            // shortened path.
                            fileName1 = fileName1.Replace("/storage/emulated/0", "");
                            Utools.Call("scanFile", fileName1);
                        }
                        catch (Exception e)
                        {
                            Logger.Log("StackTrace::" + e.StackTrace);
                            Logger.Log("Message:::::" + e.Message);
                            // On a gallery failure the panel is destroyed and the loading overlay
                            // closed, the same cleanup the coroutine does at its normal end.
                            UIPanelManager.DestroyPanel(this);
                            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
                        }
                    }







                    // Printing decisions are per page: each capture is either sent to the printer
                    // on its own or queued for the batch at the end.
                    if (isPrint)
					{
						switch (Application.platform)
						{
							// macOS builds cannot print; the user gets a tip for each page.
							case RuntimePlatform.OSXEditor:
							case RuntimePlatform.OSXPlayer:
								CommonTools.OneBtnTip("暂时无法打印！");
								break;
							// Windows is the only platform that prints. IsOnePagePrint picks
							// between printing every page as it is captured and collecting pages
							// for one job.
							case RuntimePlatform.WindowsEditor:
							case RuntimePlatform.WindowsPlayer:
								
						
								if (mCheckInfoParam.IsOnePagePrint)
								{
									// Each page gets its own PrintReport coroutine, which loads
									// the file back from disk and hands it to the printer plugin.
									VSingleton<GameControl>.Instance.UIStartCoroutine(nameof(PrintReport), PrintReport(fileName1));
								}
								else
								{
									// Batch mode: the path waits in _filePaths until
									// RefreshCheckRecord passes the whole list to
									// LaunchExternalApp after the last page.
									_filePaths.Add(fileName1);
								}
								break;
							// iOS and Android show a tip instead of printing. On Android the tip
							// repeats for every captured page.
							case RuntimePlatform.IPhonePlayer: CommonTools.OneBtnTip($"移动端无法打印！"); break;
							case RuntimePlatform.Android:
								CommonTools.OneBtnTip($"移动端无法打印，请移步PC端进行打印！");
								break;
							default: break;
						}
						
					}
				}
				catch (Exception e)
				{
					Logger.Log(e.StackTrace);
				}
			
		}

		/// <summary>
		/// Loads a saved page back from disk and sends it to PrinterPlugin.print. The frame waits
		/// spread the file read and texture creation over separate frames. A missing file just ends
		/// after one frame.
		/// </summary>
		private IEnumerator PrintReport(string filePath)
		{
			if (File.Exists(filePath))
			{
				// Initial texture size only. LoadImage below resizes the texture to the PNG's own
				// size, so these numbers do not limit the printed image.
				int width = 1750;
				int height = 1237;
				// The whole file is read into memory in one buffer; the cast to int below limits
				// this to files under 2 GB.
				FileStream files = new FileStream(filePath, FileMode.Open, FileAccess.Read);
				files.Seek(0, SeekOrigin.Begin);
				byte[] ImageBytes = new byte[files.Length];
				// Waits a frame between opening the file and reading it.
				yield return new WaitForEndOfFrame();
				files.Read(ImageBytes, 0, (int) files.Length);
				files.Close();
				files.Dispose();

				yield return new WaitForEndOfFrame();
				// Placeholder texture that LoadImage fills with the decoded PNG.
				Texture2D tex = new Texture2D(width, height);

				tex.LoadImage(ImageBytes);
				Logger.Log("打印报告单");
				// The loaded texture is passed as is; any scaling to paper happens inside the
				// plugin.
				PrinterPlugin.print(tex); //真正打印报告单
			}

			yield return new WaitForEndOfFrame();
		}

		/// <summary>
		/// Fills the patient header and amblyopia fields from the record; called once from OnShow
		/// before pagination starts.
		/// </summary>
		private void RefreshBase()
		{
			// CheckRecordData and its Peopleinfo must both be non-null; every line below reads
			// from them without checks.
			var mCurData = mCheckInfoParam.CheckRecordData;
			
			// Createtime is converted by Tool.GetDateStr using the spaced pattern "yyyy - MM - dd
			// HH:mm:ss", so dates appear as e.g. "2023 - 05 - 01 ...".
			tx_Time.SetText("检查日期：" + Tool.GetDateStr((long) mCurData.Createtime, "yyyy - MM - dd HH:mm:ss"));
			tx_name.SetText(mCurData.Peopleinfo.Realname);
			// Sex "0" or the male character both print as male. Any other value, including null or
			// "1", prints as female.
			tx_sex.SetText(mCurData.Peopleinfo.Sex == "0" || mCurData.Peopleinfo.Sex == "男" ? "男" : "女");
			// Phone is hidden on the printed page rather than filled.
			GameObjectTool.SetActiveSelf(tx_phone.gameObject, false);
			// Age is current year minus birth year with no month or day check. Someone born in
			// December 2010 shows "14" from January 2024, before their birthday.
			tx_birthday.SetText($"{DateTime.Now.Year - Tool.GetDateTime((long) mCurData.Peopleinfo.Birthday).Year}岁");

			// OD fields take the right-eye values and OS fields the left-eye values for
			// uncorrected and corrected acuity and refraction.
			tx_LyOD.SetText(mCurData.Peopleinfo.Lrighteye);
			tx_LyOS.SetText(mCurData.Peopleinfo.Llefteye);
			tx_JZOD.SetText(mCurData.Peopleinfo.Jrighteye);
			tx_JZOS.SetText(mCurData.Peopleinfo.Jlefteye);
			tx_QGOD.SetText(mCurData.Peopleinfo.Rquguang);
			tx_QGOS.SetText(mCurData.Peopleinfo.Lquguang);

			// Sphere and cylinder labels take the record's L and R values directly.
			tx_LQGDS.SetText(mCurData.Peopleinfo.Lds);
			tx_RQGDS.SetText(mCurData.Peopleinfo.Rds);
			tx_LQGDC.SetText(mCurData.Peopleinfo.Ldc);
			tx_RQGDC.SetText(mCurData.Peopleinfo.Rdc);

			// Only people of type 1 get the amblyopia reason, side and nystagmus texts; for others
			// these labels keep their prefab text.
			if (mCurData.People.Peopletype == 1)
			{
				// Side names are indexed by Eyetypeid: 0 left, 1 right, 2 both, 3 blank. Any other
				// id throws IndexOutOfRangeException.
				var tarr = new string[] {"左眼", "右眼", "双眼", " "};


				tx_RS_Reson.SetText(mCurData.Peopleinfo.Resion);
				tx_RS_EyeSide.SetText(tarr[mCurData.Peopleinfo.Eyetypeid]);
				// Nystagmus 0 prints "no", any other number "yes".
				tx_RS_Nystagmus.SetText(mCurData.Peopleinfo.Nystagmus == 0 ? "否" : "是");
			}
		}
		
		/// <summary>
		/// Tells whether a section's bottom edge falls below OVER_A4_POINT. It reads the anchored y
		/// and subtracts half the height, which assumes a vertically centred pivot. Example: y =
		/// -3200, height 200 gives bottom -3300 &lt; -3280, so the section overflows; y = -3100
		/// with the same height gives -3200 and stays on the page.
		/// </summary>
		private bool ItemIsOverA4(GameObject go)
		{
			// Position is only valid after layout has run, which is why every caller yields a
			// frame after filling a section before calling this.
			var itemRect = go.transform.GetComponent<RectTransform>();
			var goPos = itemRect.anchoredPosition.y;
			var goHeight = itemRect.sizeDelta.y / 2;
			return (goPos - goHeight) < OVER_A4_POINT;
		}

		/// <summary>
		/// Clears the page after a capture so that the next page starts empty. It turns off the
		/// title, date, header, separator and every section container; the print-date label and the
		/// amblyopia block are not touched. The caller then turns on the separator and the section
		/// that overflowed.
		/// </summary>
		private void HideAllItem()
		{
			
			// Title and check date appear only on the first page.
			tx_Title.gameObject.SetActive(false);
			tx_Time.gameObject.SetActive(false);
			basicGo.SetActive(false);
			lineGo.SetActive(false);
			worth4Go.SetActive(false);
			eyeposGo.SetActive(false);
			blendGo.SetActive(false);
			blendGo3.SetActive(false);
			rds_3mGo.SetActive(false);
			rds_40cmGo.SetActive(false);
			xinzaobiGo.SetActive(false);
			budengxiangGo.SetActive(false);
			vergenceSensitivityGo.SetActive(false);
			contrastSensitivityGo.SetActive(false);
			colorvisionGo.SetActive(false);
			zhuShiGo.SetActive(false);
			saoShiGo.SetActive(false);
			genSuiGo.SetActive(false);
			readGo.SetActive(false);
			adjustGo.SetActive(false);
			suggestionGo.SetActive(false);
			signGo.SetActive(false);

			discriminativeAbilityGo.SetActive(false);
			discriminationAbilityGo.SetActive(false);
			memoryAbilityGo.SetActive(false);
			replicationCapabilityGo.SetActive(false);
			visualProfileInspectionGo.SetActive(false);
			spatialOrientationGo.SetActive(false);
			detailedAbilityGo.SetActive(false);

			

			mTimusGo.SetActive(false);
			mDynamicStereoscopic.SetActive(false);
			mBigStereoscopicGo.SetActive(false);


			// rds objects are switched off a second time here; the effect is the same as above.
			rds_40cmGo.SetActive(false);
			rds_3mGo.SetActive(false);

			tvpsGo.SetActive(false);
		}

	/// <summary>
	/// Coroutine that builds the report section by section. For most sections it fills the texts,
	/// waits one frame for layout, and if the section ends below the page limit it hides it,
	/// captures the page, clears everything and re-shows only that section. The section then
	/// carries over as the first block of the next page. After the signature it captures the last
	/// page, starts printing or shows the save tip, and destroys the panel.
	/// </summary>
	private IEnumerator RefreshCheckRecord()
		{
			// Page list is created or emptied at the start so that paths from a previous run are
			// never printed again.
			if (_filePaths == null)
			{
				_filePaths = new List<string>();
			}
			else
			{
				_filePaths.Clear();
			}

			// Print cursor restarts at zero for this report's pages.
			_currentPageIndex = 0;
			// Every section below reads from this record; each section is shown only when its
			// Is... flag is 1 and its data object is non-null.
			var mCurData = mCheckInfoParam.CheckRecordData;

			// Worth-4 block; none of the sections from here down to the dynamic stereo block run a
			// page-overflow test, so pagination starts at the Titmus block.
			bool isCheck = mCurData.IsSimultaneousVision == 1 && mCurData.MSimultaneous != null;

			// Visibility is set first so that a skipped section takes no space in the layout.
			worth4Go.SetActive(isCheck);
			if (isCheck)
			{
                
				string useName = "";
				
				string useName1 = "";
				string useName2 = "";

                // The value 999 means "not recorded" and leaves that part out. Other values are
                // shown plus 2, capped at "5". Example: 1 gives "3", 2 gives "4", 3 or more gives
                // "5".
                if (mCurData.MSimultaneous.Simultaneous != 999)
                {
					// The cap compares the number and only then converts to text, so values of 3
					// and above all become the string "5".
					useName = mCurData.MSimultaneous.Simultaneous + 2 >= 5 ? "5" : (mCurData.MSimultaneous.Simultaneous + 2).ToString();
                    
                }

                if (mCurData.MSimultaneous.Simultaneous1 != 999)
                {
                    useName1 = mCurData.MSimultaneous.Simultaneous1 + 2 >= 5 ? "5" : (mCurData.MSimultaneous.Simultaneous1 + 2).ToString();
                   
                }

                if (mCurData.MSimultaneous.Simultaneous3 != 999)
                {
                    useName2 = mCurData.MSimultaneous.Simultaneous3 + 2 >= 5 ? "5" : (mCurData.MSimultaneous.Simultaneous3 + 2).ToString();
                    
                }


                // Parts are joined in the order Simultaneous3, Simultaneous1, Simultaneous.
                // Example: 999, 1, 3 give "3/5"; all 999 give an empty label.
                List<string> regionList = new List<string>();

				if (!string.IsNullOrEmpty(useName2))
				{
					regionList.Add(useName2);
				}
				if (!string.IsNullOrEmpty(useName1))
				{
					regionList.Add(useName1);
				}
				if (!string.IsNullOrEmpty(useName))
				{
					regionList.Add(useName);
				}
				
				string mergedRegion = string.Join("/", regionList);
				
				
				tx_worth4.SetText(mergedRegion);
			}

			// Eye-position block; the layout depends on which of the two data strings are present.
			isCheck = mCurData.IsEyePosition == 1 && mCurData.MEyePosition != null;

			eyeposGo.SetActive(isCheck);
			if (isCheck)
			{
				// 0 means the horizontal string is empty, 1 means only horizontal is present, 2
				// means both are present. With only the vertical string present the index stays 0.
				var useIndex = 0;

				// Both strings non-empty selects the two-grid layout.
				if (!string.IsNullOrEmpty(mCurData.MEyePosition.HorizontalAnisometric) &&
				    !string.IsNullOrEmpty(mCurData.MEyePosition.VerticalAnisometric))
				{
					useIndex = 2;
				}
				else if (!string.IsNullOrEmpty(mCurData.MEyePosition.HorizontalAnisometric))
				{
					useIndex = 1;
				}

				// Exactly one grid is active: both for index 2, single for 0 and 1.
				GameObjectTool.SetActiveSelf(eye_Both, useIndex > 1);
				GameObjectTool.SetActiveSelf(eye_Single, useIndex < 2);

				// Each case parses its string the same way. It splits on '|' into entries, splits
				// each entry on ',' and keeps only entries with exactly two parts, as (first,
				// second). Example: "1,2|3,4|5" gives ("1","2") and ("3","4"); the "5" entry is
				// dropped. Each grid needs at least nine kept entries, or the indexing below
				// throws.
				switch (useIndex)
				{
				// Index 0 fills the single grid from the vertical string; if that string is null
				// as well, the Split call throws.
				case 0:
					{
						
						// Each case loads its own sprite for the eye drawing; the sprite paths
						// differ only in their last part.
						eyeImg.sprite = Resources.Load<Sprite>("Texture/CheckRecord/printUI/yanwei_youyan");

						var useList = mCurData.MEyePosition.VerticalAnisometric.Split('|').Select(s1 => s1.Split(','))
						                      .Where(parts1 => parts1.Length == 2).Select(parts1 => (parts1[0], parts1[1])).ToList();



						// Each cell shows an entry as "first/second", e.g. ("3","-2") shows
						// "3/-2".
						eye_Single_Zero.text = useList[0].Item1 + "/" + useList[0].Item2;
						eye_Single_Up.text = useList[1].Item1 + "/" + useList[1].Item2;
						eye_Single_Down.text  = useList[2].Item1 + "/" + useList[2].Item2;
						eye_Single_Left.text  = useList[3].Item1 + "/" + useList[3].Item2;
						eye_Single_Right.text  = useList[4].Item1 + "/" + useList[4].Item2;
						eye_Single_leftUp.text  = useList[5].Item1 + "/" + useList[5].Item2;
						eye_Single_leftDown.text  = useList[6].Item1 + "/" + useList[6].Item2;
						eye_Single_RightUp.text  = useList[7].Item1 + "/" + useList[7].Item2;
						eye_Single_RightDown.text  = useList[8].Item1 + "/" + useList[8].Item2;
					}
					break;
				// Index 1 fills the single grid from the horizontal string.
				case 1:
					{
							
						var useList = mCurData.MEyePosition.HorizontalAnisometric.Split('|').Select(s => s.Split(','))
						                      .Where(parts => parts.Length == 2).Select(parts => (parts[0], parts[1])).ToList();
							eye_Single_Zero.text  = useList[0].Item1 + "/" + useList[0].Item2;
							eye_Single_Up.text  = useList[1].Item1 + "/" + useList[1].Item2;
							eye_Single_Down.text  = useList[2].Item1 + "/" + useList[2].Item2;
							eye_Single_Left.text  = useList[3].Item1 + "/" + useList[3].Item2;
							eye_Single_Right.text  = useList[4].Item1 + "/" + useList[4].Item2;
							eye_Single_leftUp.text  = useList[5].Item1 + "/" + useList[5].Item2;
							eye_Single_leftDown.text  = useList[6].Item1 + "/" + useList[6].Item2;
							eye_Single_RightUp.text  = useList[7].Item1 + "/" + useList[7].Item2;
							eye_Single_RightDown.text  = useList[8].Item1 + "/" + useList[8].Item2;
							// In this case the sprite is set after the grid, which gives the same
							// result as setting it first.
							eyeImg.sprite = Resources.Load<Sprite>("Texture/CheckRecord/printUI/yanwei_zuoyan");
						
					}
					break;
				// Index 2 fills both grids: the right-eye grid from the vertical string, the
				// left-eye grid from the horizontal string.
				case 2:
					{
						
						eyeImg.sprite = Resources.Load<Sprite>("Texture/CheckRecord/printUI/yanwei_shuangyan");

						
						var useList1 = mCurData.MEyePosition.VerticalAnisometric.Split('|').Select(s1 => s1.Split(','))
						                       .Where(parts1 => parts1.Length == 2).Select(parts1 => (parts1[0], parts1[1]))
						                       .ToList();

						eye_Both_right_Zero.text = useList1[0].Item1 + "/" + useList1[0].Item2;
						eye_Both_right_Up.text = useList1[1].Item1 + "/" + useList1[1].Item2;
						eye_Both_right_Down.text = useList1[2].Item1 + "/" + useList1[2].Item2;
						eye_Both_right_Left.text = useList1[3].Item1 + "/" + useList1[3].Item2;
						eye_Both_right_Right.text = useList1[4].Item1 + "/" + useList1[4].Item2;
						eye_Both_right_leftUp.text = useList1[5].Item1 + "/" + useList1[5].Item2;
						eye_Both_right_leftDown.text = useList1[6].Item1 + "/" + useList1[6].Item2;
						eye_Both_right_RightUp.text = useList1[7].Item1 + "/" + useList1[7].Item2;
						eye_Both_right_RightDown.text = useList1[8].Item1 + "/" + useList1[8].Item2;

						var useList = mCurData.MEyePosition.HorizontalAnisometric.Split('|').Select(s => s.Split(','))
							.Where(parts => parts.Length == 2).Select(parts => (parts[0], parts[1])).ToList();

						eye_Both_left_Zero.text = useList[0].Item1 + "/" + useList[0].Item2;
						eye_Both_left_Up.text = useList[1].Item1 + "/" + useList[1].Item2;
						eye_Both_left_Down.text = useList[2].Item1 + "/" + useList[2].Item2;
						eye_Both_left_Left.text = useList[3].Item1 + "/" + useList[3].Item2;
						eye_Both_left_Right.text = useList[4].Item1 + "/" + useList[4].Item2;
						eye_Both_left_leftUp.text = useList[5].Item1 + "/" + useList[5].Item2;
						eye_Both_left_leftDown.text = useList[6].Item1 + "/" + useList[6].Item2;
						eye_Both_left_RightUp.text = useList[7].Item1 + "/" + useList[7].Item2;
						eye_Both_left_RightDown.text = useList[8].Item1 + "/" + useList[8].Item2;
					}
					break;
				}

				// Suggestion applies to whichever layout is shown.
				eyePos_Suggestion.SetText(mCurData.MEyePosition.Eyesug);

			}

			// Blend block is shown only when its separate-break value is non-empty, even when
			// other blend values exist.
			isCheck = false;
			if (mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null && !string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak))
			{
				isCheck = true;
			}

			blendGo.SetActive(isCheck);
			if (isCheck)
			{
				// Each of blur, break and restore shows "-" when it is an empty string, then the
				// three are joined with "/". Example: blur "", break "12", restore "8" gives
				// "-/12/8". A null value prints as nothing, because only "" is replaced.
				tx_spread.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null
					? $"--"
					: $"{(mCurData.MBlendDetection?.SeparateBlur == "" ? "-" : mCurData.MBlendDetection?.SeparateBlur)}/{(mCurData.MBlendDetection?.SeparateBreak == "" ? "-" : mCurData.MBlendDetection?.SeparateBreak)}/{(mCurData.MBlendDetection?.SeparateRestore == "" ? "-" : mCurData.MBlendDetection?.SeparateRestore)}");
				// Converge values follow the same blur/break/restore rule as the spread line
				// above.
				tx_gather.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null
					? "--"
					: $"{(mCurData.MBlendDetection.ConvergeBlur == "" ? "-" : mCurData.MBlendDetection.ConvergeBlur)}/{(mCurData.MBlendDetection.ConvergeBreak == "" ? "-" : mCurData.MBlendDetection.ConvergeBreak)}/{(mCurData.MBlendDetection.ConvergeRestore == "" ? "-" : mCurData.MBlendDetection.ConvergeRestore)}");

				tx_blend_Suggesiton.SetText(mCurData.MBlendDetection.BlendSug);
			}

            isCheck = false;
            // Second blend block uses the same rules on the fields ending in 3 and is gated on
            // SeparateBreak3.
            if (mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null && !string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak3))
            {
                isCheck = true;
            }

            blendGo3.SetActive(isCheck);
            if (isCheck)
            {
                tx_spread3.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null
                    ? $"--"
                    : $"{(mCurData.MBlendDetection?.SeparateBlur3 == "" ? "-" : mCurData.MBlendDetection?.SeparateBlur3)}/{(mCurData.MBlendDetection?.SeparateBreak3 == "" ? "-" : mCurData.MBlendDetection?.SeparateBreak3)}/{(mCurData.MBlendDetection?.SeparateRestore3 == "" ? "-" : mCurData.MBlendDetection?.SeparateRestore3)}");
                tx_gather3.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null
                    ? "--"
                    : $"{(mCurData.MBlendDetection.ConvergeBlur3 == "" ? "-" : mCurData.MBlendDetection.ConvergeBlur3)}/{(mCurData.MBlendDetection.ConvergeBreak3 == "" ? "-" : mCurData.MBlendDetection.ConvergeBreak3)}/{(mCurData.MBlendDetection.ConvergeRestore3 == "" ? "-" : mCurData.MBlendDetection.ConvergeRestore3)}");

                tx_blend3_Suggesiton.SetText(mCurData.MBlendDetection.BlendSug3);
            }




            // Stereopsis has no container of its own. Each distance block is shown when its value
            // is non-zero and hidden when it is 0.
            isCheck = mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null && true;
            if (isCheck)
            {
                // Stereoscopic feeds the near block, Stereoscopic3 the far block; each value is
                // printed followed by a double-quote mark.
                if (mCurData.MStereopsis.Stereoscopic == 0)
                {
                    rds_40cmGo.SetActive(false);
                }
                else
                {
                    rds_40cmGo.SetActive(true);
                    tx_rds_40cm.text = $"{(mCurData.MStereopsis.Stereoscopic)}\"";
                    tx_rds_40cm_suggestion.SetText(mCurData.MStereopsis.StereSug);
                }

                if (mCurData.MStereopsis.Stereoscopic3 == 0)
                {
                    rds_3mGo.SetActive(false);
                }
                else
                {
                    rds_3mGo.SetActive(true);
                    tx_rds_3m.text = $"{(mCurData.MStereopsis.Stereoscopic3)}\"";
                    tx_rds_3m_suggestion.SetText(mCurData.MStereopsis.StereSug3);
                }



            }



            // Large-stereo, dynamic-stereo and Titmus blocks show a result and a suggestion when
            // their flag and data are present.
            isCheck = mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null;
            mBigStereoscopicGo.SetActive(isCheck);
            if (isCheck)
            {
                mtx_BigStereoscopic.SetText(mCurData.IsLargeStere == 0 || mCurData.MLargeStereCheck == null ? $"--" : mCurData.MLargeStereCheck.Result);
                BigStereoscopicTxSuggestion.SetText(mCurData.MLargeStereCheck.NormalSug);


            }

            isCheck = mCurData.IsDynamicStere ==1 && mCurData.MDynamicStereCheck !=null;
            mDynamicStereoscopic.SetActive(isCheck);
            if (isCheck)
            {
                mtx_DynamicStereoscopic.SetText(mCurData.IsDynamicStere == 0 || mCurData.MDynamicStereCheck == null ? $"--" : mCurData.MDynamicStereCheck.Result);
                DynamicStereoscopicTxSuggestion.SetText(mCurData.MDynamicStereCheck.NormalSug);


            }


            isCheck = mCurData.IsTitmusCheck ==1 && mCurData.MTitmusCheck != null;
            mTimusGo.SetActive(isCheck);
            if (isCheck)
            {
                timusTx1.SetText(mCurData.IsTitmusCheck == 0 || mCurData.MTitmusCheck == null ? $"--" : mCurData.MTitmusCheck.Fly);
                timusTx2.SetText(mCurData.IsTitmusCheck == 0 || mCurData.MTitmusCheck == null ? $"--" : mCurData.MTitmusCheck.Animal);
                timusTx3.SetText(mCurData.IsTitmusCheck == 0 || mCurData.MTitmusCheck == null ? $"--" : mCurData.MTitmusCheck.Circle);
                timusTxSuggestion.SetText(mCurData.MTitmusCheck.TitmusSug);
                // One frame lets the layout place the freshly filled block, so that the position
                // test below reads its final position.
                yield return null;
                // This is the page-break pattern that every following section repeats.
                if (ItemIsOverA4(mTimusGo))
                {
                    // The overflowing section is hidden first, so that it is not captured half off
                    // the page.
                    GameObjectTool.SetActiveSelf(mTimusGo, false);
                    // Waits before capturing so that the camera has rendered the page without the
                    // hidden section.
                    yield return new WaitForSeconds(1f);
                    // Captures the page as it stands: every section placed so far except the one
                    // that did not fit.
                    CaptureReport(mCheckInfoParam.IsPrint);
                    // Waits after the capture too; with the wait before, this keeps page
                    // timestamps at least two seconds apart.
                    yield return new WaitForSeconds(1f);
                    // Clears the page, then re-shows only the separator and the carried-over
                    // section as the start of the next page.
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(mTimusGo, true);
                }
            }




            // Signal-to-noise block; the shown text is right and left motion results joined by
            // "/".
            isCheck = mCurData.IsSignalToNoiseRatioCheck == 1 && mCurData.MSignalToNoiseRatio != null;
            xinzaobiGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_xinzaobi.SetText(mCurData.IsSignalToNoiseRatioCheck == 0 || mCurData.MSignalToNoiseRatio == null ? $"--" : mCurData.MSignalToNoiseRatio.Motionresult);
                tx_xinzaobi.SetText((mCurData.IsSignalToNoiseRatioCheck == 0 || mCurData.MSignalToNoiseRatio == null ? $"--" : mCurData.MSignalToNoiseRatio.Motionresultright) + "/" + (mCurData.IsSignalToNoiseRatioCheck == 0 || mCurData.MSignalToNoiseRatio == null ? $"--" : mCurData.MSignalToNoiseRatio.Motionresult));
                // Like most sections, the suggestion is set without a null check on its text.
                tx_xinzaobi_reference_Suggesiton.SetText(mCurData.MSignalToNoiseRatio.SignalSug);

                // Same page-break pattern as the Titmus block.
                yield return null;
                if (ItemIsOverA4(xinzaobiGo))
                {
                    GameObjectTool.SetActiveSelf(xinzaobiGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(xinzaobiGo, true);
                }

            }

            // Remaining sections follow the same fill, yield one frame, measure, break pattern.
            isCheck = mCurData.IsAnisomorphism == 1 && mCurData.MAnisomorphism != null;
            budengxiangGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_budengxiang.SetText(mCurData.IsAnisomorphism == 0 || mCurData.MAnisomorphism == null ? $"--" : mCurData.MAnisomorphism.Result);
                tx_budengxiang_reference_Suggesiton.SetText(mCurData.MAnisomorphism.AnisomoSug);

                yield return null;
                if (ItemIsOverA4(budengxiangGo))
                {
                    GameObjectTool.SetActiveSelf(budengxiangGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(budengxiangGo, true);
                }



            }

            // Contrast block: ShowChart rebuilds the chart series before the block is measured.
            isCheck = mCurData.IsContratSensitivityCheck == 1 && mCurData.MContrat != null;
            contrastSensitivityGo.SetActive(isCheck);
            if (isCheck)
            {
                // If the record has no usable curve, ShowChart hides the chart's parent and the
                // block may shrink before measurement.
                ShowChart(mCurData.MContrat);
                tx_contrast_sensitivity_Suggesiton.SetText(mCurData.MContrat.ContrastSug);

                yield return null;
                if (ItemIsOverA4(contrastSensitivityGo))
                {
                    GameObjectTool.SetActiveSelf(contrastSensitivityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(contrastSensitivityGo, true);
                }



            }

            // Colour vision block shows one result string and its suggestion.
            isCheck = mCurData.IsColorVisionCheck == 1 && mCurData.MColor != null;
            colorvisionGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_colorvision.SetText(mCurData.IsColorVisionCheck == 0 || mCurData.MColor == null ? $"--" : mCurData.MColor.ColorVision);
                tx_colorvision_Suggestion.SetText(mCurData.MColor.ColorSug);
                yield return null;

                if (ItemIsOverA4(colorvisionGo))
                {
                    GameObjectTool.SetActiveSelf(colorvisionGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(colorvisionGo, true);
                }
            }

            // Gaze block: suggestion first, then the prefab and percentages from
            // ShowEyeStareRecordView.
            isCheck = mCurData.IsGazeCheck == 1 && mCurData.MGaze !=null;
            zhuShiGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_zhushi_sug.SetText(mCurData.MGaze.GazeSug);
                // Adds a prefab instance under the block, which can change its size before the
                // overflow test.
                ShowEyeStareRecordView(mCurData.MGaze);
                yield return null;

                if (ItemIsOverA4(zhuShiGo))
                {
                    GameObjectTool.SetActiveSelf(zhuShiGo.gameObject, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(zhuShiGo.gameObject, true);
                }
            }

            // Scan block: the image comes from ShowEyeScanRecordView, the number from Correctnum.
            isCheck = mCurData.IsScanningCheck == 1 && mCurData.MScanning !=null;
            saoShiGo.SetActive(isCheck);
            if (isCheck)
            {
                // Does nothing when any of the scan result strings is null, so the block then
                // shows only its texts.
                ShowEyeScanRecordView(mCurData.MScanning);
                // Correctnum is converted with ToString, so the "??" fallback never supplies the
                // empty string.
                tx_saoShi_result.SetText(mCurData.MScanning.Correctnum.ToString() ?? "");
                tx_saoShi_suggestion.SetText(mCurData.MScanning.ScanningSug);
                yield return null;
                if (ItemIsOverA4(saoShiGo))
                {
                    GameObjectTool.SetActiveSelf(saoShiGo.gameObject, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(saoShiGo.gameObject, true);
                }
            }

            // Following block: ShowFollowData adds four images and sets the grade label.
            isCheck = mCurData.IsFollowTheInspectionCheck == 1 && mCurData.MFollow != null;
            genSuiGo.SetActive(isCheck);
            if (isCheck)
            {
                // Returns early when any tracking field is null, leaving the result label with its
                // prefab text.
                ShowFollowData(mCurData.MFollow);
                tx_gensui_suggestion.SetText(mCurData.MFollow.FollowSug);
                yield return null;
                if (ItemIsOverA4(genSuiGo))
                {
                    GameObjectTool.SetActiveSelf(genSuiGo.gameObject, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(genSuiGo.gameObject, true);
                }
            }

            // Reading block has no text labels here; all its content comes from the two prefabs
            // added by ShowReadData.
            isCheck = mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null;
            readGo.SetActive(isCheck);
            if (isCheck)
            {
                // Needs Eyemovementnum of at least 1; see ShowReadData.
                ShowReadData(mCurData.MReading);
                yield return null;
                if (ItemIsOverA4(readGo))
                {
                    GameObjectTool.SetActiveSelf(readGo.gameObject, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(readGo.gameObject, true);
                }
            }

            // Accommodation block is shown when any one of the three eyes has data; each row is
            // then toggled separately.
            isCheck = (mCurData.IsRightEye == 1 && mCurData.MRightEye != null)
                || (mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null)
                || (mCurData.IsBothEye == 1 && mCurData.MBothEye != null);

            adjustGo.SetActive(isCheck);
            if (isCheck)
            {
                // Lens symbols are indexed by Difficultlens, valid range 0 to 3.
                string[] picSizeModes = { "/", "+", "-", "±" };
                // Decimal acuity labels used when Picsizetype is 0; valid Picsize 0 to 14.
                string[] picSizeNum = { "0.1", "0.12", "0.15", "0.2", "0.25", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0", "1.2", "1.5" };
                // Fraction labels used for other Picsizetype values, indexed by Picsize minus 6,
                // so Picsize 6, 7, 8 map to these three.
                string[] picSize4m = { "20/50", "20/40", "20/30" };

                // One suggestion string per eye; only one of them is shown, chosen after all rows
                // are filled.
                var loadString1 = "";
                var loadString2= "";
                var loadString3 = "";

                // Right-eye row.
                isCheck = mCurData.IsRightEye == 1 && mCurData.MRightEye != null;
                adjust_Item_right.SetActive(isCheck);
                if (isCheck)
                {
                    // A null suggestion leaves the string empty, so the choice below moves on to
                    // the next eye.
                    if (mCurData.MRightEye.AdjustSug != null)
                    {
                        loadString1 = mCurData.MRightEye.AdjustSug;
                    }
                    // Size text: with Picsizetype 0, Picsize below 15 picks the decimal label and
                    // 15 or more falls back to "0.1". Otherwise Picsize 7 gives "20/40", and
                    // Picsize 9 or more falls back to "20/50". Picsize below 6 in that branch
                    // makes a negative index and throws.
                    adjust_Item_right_tx_Esize.SetText(mCurData.MRightEye.Picsizetype == 0 ? mCurData.MRightEye.Picsize < picSizeNum.Length ? picSizeNum[mCurData.MRightEye.Picsize] : picSizeNum[0] : mCurData.MRightEye.Picsize - 6 < picSize4m.Length ? picSize4m[mCurData.MRightEye.Picsize - 6] : picSize4m[0]);
                    // Period prints with the "cpm" unit.
                    adjust_Item_right_tx_cycle.SetText($"{mCurData.MRightEye.Examperiod}cpm");
                    // Difficultlens outside 0 to 3 throws IndexOutOfRangeException.
                    adjust_Item_right_tx_lens.SetText(picSizeModes[mCurData.MRightEye.Difficultlens]);
                }

                isCheck = mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null;
                adjust_Item_left.SetActive(isCheck);
                if (isCheck)
                {
                    if (mCurData.MLeftEye.AdjustSug != null)
                    {
                        loadString2 = mCurData.MLeftEye.AdjustSug;
                    }
                    adjust_Item_left_tx_Esize.SetText(mCurData.MLeftEye.Picsizetype == 0 ? mCurData.MLeftEye.Picsize < picSizeNum.Length ? picSizeNum[mCurData.MLeftEye.Picsize] : picSizeNum[0] : mCurData.MLeftEye.Picsize - 6 < picSize4m.Length ? picSize4m[mCurData.MLeftEye.Picsize - 6] : picSize4m[0]);
                    adjust_Item_left_tx_cycle.SetText($"{mCurData.MLeftEye.Examperiod}cpm");
                    adjust_Item_left_tx_lens.SetText(picSizeModes[mCurData.MLeftEye.Difficultlens]);
                }

                isCheck = mCurData.IsBothEye == 1 && mCurData.MBothEye != null;
                adjust_Item_double.SetActive(isCheck);
                if (isCheck)
                {
                    if (mCurData.MBothEye.AdjustSug != null)
                    {
                        loadString3 = mCurData.MBothEye.AdjustSug;
                    }
                    adjust_Item_double_tx_Esize.SetText(mCurData.MBothEye.Picsizetype == 0 ? mCurData.MBothEye.Picsize < picSizeNum.Length ? picSizeNum[mCurData.MBothEye.Picsize] : picSizeNum[0] : mCurData.MBothEye.Picsize - 6 < picSize4m.Length ? picSize4m[mCurData.MBothEye.Picsize - 6] : picSize4m[0]);
                    adjust_Item_double_tx_cycle.SetText($"{mCurData.MBothEye.Examperiod}cpm");
                    adjust_Item_double_tx_lens.SetText(picSizeModes[mCurData.MBothEye.Difficultlens]);
                }

                // Right-eye suggestion wins, then left, then both. An eye with an empty text is
                // skipped, so both-eye text shows only when neither single eye has one.
                if (loadString1 != "")
                {
                    adjust_sug.SetText(loadString1);
                }
                else if (loadString2 != "")
                {
                    adjust_sug.SetText(loadString2);
                }
                else
                {
                    adjust_sug.SetText(loadString3);
                }

                yield return null;
                if (ItemIsOverA4(adjustGo))
                {
                    GameObjectTool.SetActiveSelf(adjustGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(adjustGo, true);
                }
            }

            // Vergence block shows its result with the "cpm" unit.
            isCheck = mCurData.IsVergenceSensitivityCheck == 1 && mCurData.MVergence != null;
            vergenceSensitivityGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_vergence_sensitivity.SetText(mCurData.IsVergenceSensitivityCheck == 0 || mCurData.MVergence == null ? $"--" : mCurData.MVergence.Result + "cpm");
                tx_vergence_sensitivity_Suggesiton.SetText(mCurData.MVergence.VergenceSug);

                yield return null;
                if (ItemIsOverA4(vergenceSensitivityGo))
                {
                    GameObjectTool.SetActiveSelf(vergenceSensitivityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(vergenceSensitivityGo, true);
                }
            }


            // This block and the six after it show a result plus a reference text. The reference
            // comes from the record itself, not from the check object.
            isCheck = mCurData.IsDiscriminative == 1 && mCurData.MDiscriminativeAbilityCheck != null;
            discriminativeAbilityGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_discriminativeAbility.SetText(mCurData.IsDiscriminative == 0 || mCurData.MDiscriminativeAbilityCheck == null ? $"--" : mCurData.MDiscriminativeAbilityCheck.Result);
                // A null reference text is passed straight to SetText.
                tx_discriminativeAbility_reference.SetText(mCurData.DiscriminativeReference);

                yield return null;
                if (ItemIsOverA4(discriminativeAbilityGo))
                {
                    GameObjectTool.SetActiveSelf(discriminativeAbilityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(discriminativeAbilityGo, true);
                }
            }



            // Memory ability block, same pattern.
            isCheck = mCurData.IsMemory == 1 && mCurData.MMemoryAbilityCheck != null;
            memoryAbilityGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_memoryAbility.SetText(mCurData.IsMemory == 0 || mCurData.MMemoryAbilityCheck == null ? $"--" : mCurData.MMemoryAbilityCheck.Result);
                tx_memoryAbility_reference.SetText(mCurData.MemoryReference);

                yield return null;
                if (ItemIsOverA4(memoryAbilityGo))
                {
                    GameObjectTool.SetActiveSelf(memoryAbilityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(memoryAbilityGo, true);
                }
            }


            // Discrimination ability block, same pattern.
            isCheck = mCurData.IsDiscrimination == 1 && mCurData.MDiscriminationAbilityCheck != null;
            discriminationAbilityGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_discriminationAbility.SetText(mCurData.IsDiscrimination == 0 || mCurData.MDiscriminationAbilityCheck == null ? $"--" : mCurData.MDiscriminationAbilityCheck.Result);
                tx_discriminationAbility_reference.SetText(mCurData.DiscriminationReference);

                yield return null;
                if (ItemIsOverA4(discriminationAbilityGo))
                {
                    GameObjectTool.SetActiveSelf(discriminationAbilityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(discriminationAbilityGo, true);
                }
            }

            // Replication capability block, same pattern.
            isCheck = mCurData.IsReplication == 1 && mCurData.MReplicationCapabilityCheck != null;
            replicationCapabilityGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_replicationCapability.SetText(mCurData.IsReplication == 0 || mCurData.MReplicationCapabilityCheck == null ? $"--" : mCurData.MReplicationCapabilityCheck.Result);
                tx_replicationCapability_reference.SetText(mCurData.ReplicationReference);

                yield return null;
                if (ItemIsOverA4(replicationCapabilityGo))
                {
                    GameObjectTool.SetActiveSelf(replicationCapabilityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(replicationCapabilityGo, true);
                }
            }


            // Visual profile block, same pattern.
            isCheck = mCurData.IsProfileInspection == 1 && mCurData.MVisualProfileInspection != null;
            visualProfileInspectionGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_visualProfileInspection.SetText(mCurData.IsProfileInspection == 0 || mCurData.MVisualProfileInspection == null ? $"--" : mCurData.MVisualProfileInspection.Result);
                tx_visualProfileInspection_reference.SetText(mCurData.ProfileInspectionReference);

                yield return null;
                if (ItemIsOverA4(visualProfileInspectionGo))
                {
                    GameObjectTool.SetActiveSelf(visualProfileInspectionGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(visualProfileInspectionGo, true);
                }
            }


            // Spatial orientation block, same pattern.
            isCheck = mCurData.IsSpatialOrientation == 1 && mCurData.MSpatialOrientationCheck != null;
            spatialOrientationGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_spatialOrientation.SetText(mCurData.IsSpatialOrientation == 0 || mCurData.MSpatialOrientationCheck == null ? $"--" : mCurData.MSpatialOrientationCheck.Result);
                tx_spatialOrientation_reference.SetText(mCurData.SpatialOrientationReference);

                yield return null;
                if (ItemIsOverA4(spatialOrientationGo))
                {
                    GameObjectTool.SetActiveSelf(spatialOrientationGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(spatialOrientationGo, true);
                }
            }

            // Detail ability block, same pattern.
            isCheck = mCurData.IsDetailed == 1 && mCurData.MDetailedAbilityCheck != null;
            detailedAbilityGo.SetActive(isCheck);
            if (isCheck)
            {
                tx_detailedAbility.SetText(mCurData.IsDetailed == 0 || mCurData.MDetailedAbilityCheck == null ? $"--" : mCurData.MDetailedAbilityCheck.Result);
                tx_detailedAbility_reference.SetText(mCurData.DetailedReference);

                yield return null;
                if (ItemIsOverA4(detailedAbilityGo))
                {
                    GameObjectTool.SetActiveSelf(detailedAbilityGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(detailedAbilityGo, true);
                }
            }






            // TVPS table: seven subtests and a total, each a comma-separated score string written
            // into one row.
            isCheck = mCurData.IsVisualPerception == 1 && mCurData.MVisualPerceptionCheck != null;
            tvpsGo.SetActive(isCheck);

            if (isCheck)
            {
                // Reused for each row; holds that row's split scores.
                string[] tstrTvps;
                // A subtest string of "999" leaves the row with its prefab text. A null string is
                // not "999" and makes the split throw.
                if (mCurData.MVisualPerceptionCheck.Dis != "999")
                {
                    // Splitting never returns null, so the null check below always passes.
                    tstrTvps  = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Dis);
                    if (tstrTvps != null)
                    {
                        // Writes the split parts into the row's children in order. The row needs
                        // at least as many parts as it has children, or indexing throws.
                        for (var i = 0; i < tvps_OneGo.transform.childCount; i++)
                        {
                            // The last child takes a grade word instead of the raw part. Example:
                            // "12,34,2" in a three-child row shows "12", "34", then the word for
                            // grade 2.
                            if (i == tvps_OneGo.transform.childCount - 1)
                            {
                                tvps_OneGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_OneGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Men != "999")
                {
                    tstrTvps = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Men);
                    if (tstrTvps != null)
                    {
                        for (var i = 0; i < tvps_TwoGo.transform.childCount; i++)
                        {
                            if (i == tvps_TwoGo.transform.childCount - 1)
                            {
                                tvps_TwoGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_TwoGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Spa !="999")
                {
                    tstrTvps  = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Spa);
                    if (tstrTvps != null)
                    {
                        for (var i = 0; i < tvps_ThreeGo.transform.childCount; i++)
                        {
                            if (i == tvps_ThreeGo.transform.childCount - 1)
                            {
                                tvps_ThreeGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_ThreeGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Con !="999")
                {
                    tstrTvps =TVPSCheckStr(mCurData.MVisualPerceptionCheck.Con);
                    if (tstrTvps != null)
                    {
                        for (var i = 0; i < tvps_FourGo.transform.childCount; i++)
                        {
                            if (i == tvps_FourGo.transform.childCount - 1)
                            {
                                tvps_FourGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_FourGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Seq != "999")
                {
                    tstrTvps = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Seq);
                    if (tstrTvps != null)
                    {
                        for (var i = 0; i < tvps_FiveGo.transform.childCount; i++)
                        {
                            if (i == tvps_FiveGo.transform.childCount - 1)
                            {
                                tvps_FiveGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_FiveGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Fgr != "999")
                {
                    tstrTvps = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Fgr);
                    if (tstrTvps != null)
                    {
                        for (var i = 0; i < tvps_SixGo.transform.childCount; i++)
                        {
                            if (i == tvps_SixGo.transform.childCount - 1)
                            {
                                tvps_SixGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_SixGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Clo != "999")
                {
                    tstrTvps = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Clo);
                    if (tstrTvps != null)
                    {
                        for (var i = 0; i < tvps_SevenGo.transform.childCount; i++)
                        {
                            if (i == tvps_SevenGo.transform.childCount - 1)
                            {
                                tvps_SevenGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                            }
                            else
                            {
                                tvps_SevenGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                            }
                        }
                    }
                }

                // The total row has no "999" check, so it is always written when the table is
                // shown.
                tstrTvps = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Sum);
                if (tstrTvps != null )
                {
                    for (var i = 0; i < tvps_EightGo.transform.childCount; i++)
                    {
                        if (i == tvps_EightGo.transform.childCount - 1)
                        {
                            tvps_EightGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = TVPSCheckStr_Rank(tstrTvps[i]);
                        }
                        else
                        {
                            tvps_EightGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = tstrTvps[i];
                        }
                    }
                }

                // Table is measured after all eight rows are filled.
                yield return null;
                if (ItemIsOverA4(tvpsGo))
                {
                    GameObjectTool.SetActiveSelf(tvpsGo, false);
                    yield return new WaitForSeconds(1f);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1f);
                    HideAllItem();
                    lineGo.SetActive(true);
                    GameObjectTool.SetActiveSelf(tvpsGo, true);

                }
                else
                {
                    // When the table fits, it is set active again with the same value, which
                    // leaves it shown.
                    tvpsGo.SetActive(isCheck);
                }
            }

            // General suggestion block always appears, even with no text, so the page always has
            // it above the signature.
            suggestionGo.SetActive(true);

            // Cleared first so that an empty or null Allsug shows a blank box, not prefab text.
            tx_suggestio.SetText("");

            if (!string.IsNullOrEmpty(mCurData.Allsug))
            {
                tx_suggestio.SetText(mCurData.Allsug);
            }
            yield return null;
            // The general suggestion block can also start a new page.
            if (ItemIsOverA4(suggestionGo))
            {
                GameObjectTool.SetActiveSelf(suggestionGo.gameObject, false);
                yield return new WaitForSeconds(1f);
                CaptureReport(mCheckInfoParam.IsPrint);
                yield return new WaitForSeconds(1f);
                HideAllItem();
                lineGo.SetActive(true);
                GameObjectTool.SetActiveSelf(suggestionGo.gameObject, true);
            }
            
            // Signature is always the last block.
            signGo.SetActive(true);
            yield return null;
            // If the signature does not fit, it moves to a page of its own.
            if (ItemIsOverA4(signGo))
            {
                GameObjectTool.SetActiveSelf(signGo.gameObject, false);
                yield return new WaitForSeconds(1f);
                CaptureReport(mCheckInfoParam.IsPrint);
                yield return new WaitForSeconds(1f);
                HideAllItem();
                // Separator is not turned back on here, so a page holding only the signature has
                // no separator line.
                GameObjectTool.SetActiveSelf(signGo.gameObject, true);
            }

            // Final capture of whatever is on the page now; every report produces at least this
            // one page.
            yield return new WaitForSeconds(1f);
            CaptureReport(mCheckInfoParam.IsPrint);
            yield return new WaitForSeconds(1f);
            // After the last page: batch printing on Windows, or a tip when not printing.
            if (mCheckInfoParam.IsPrint)
            {
                // One-page mode has already printed each page inside CaptureReport, so only batch
                // mode has work left here.
                if (mCheckInfoParam.IsOnePagePrint == false)
                {
                    switch (Application.platform)
                    {
                        case RuntimePlatform.WindowsEditor:
                        case RuntimePlatform.WindowsPlayer:
                            // All collected page paths go to the external print tool in capture
                            // order.
                            LaunchExternalApp(_filePaths.ToArray());
                            break;
                        default: break;
                    }    
                }
            }
            else
            {
                // The tip shows the folder, not the individual file names.
                CommonTools.OneBtnTip("检查记录已经保存到地址：" + fileName);
            }

            // Waits two seconds, then destroys the panel and closes the loading overlay. This runs
            // on every path, printed or not.
            yield return new WaitForSeconds(2f);
            UIPanelManager.DestroyPanel(this);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
        }

        /// <summary>
        /// 把当前机制返回的字符串处理成字符串数组
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string[] TVPSCheckStr(string str)
        {
	        string[] tstrTvps;
	        // Plain comma split; no trimming, so " 2" with a space stays different from "2".
	        tstrTvps = str.Split(',');
	        return tstrTvps;
        }
        /// <summary>
        /// 把1，2，3，4返回为优秀，良好，中等，较差
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string TVPSCheckStr_Rank(string str)
        {
	        // The string comparison is exact, so "04" or " 3" fall through to the default.
	        if (str == "4")
	        {
		        return "较差";
	        }
	        else if(str == "3")
	        {
		        return "中等";
	        }
	        else if(str == "2")
	        {
		        return "良好";
	        }
	        else if (str == "1")
	        {
		        return "优秀";
	        }

	        // Any other value, including empty text, gets the same word as grade 4.
	        return "较差";
        }

        /// <summary>
        /// Adds four tracking images under the following block and sets the grade label from
        /// Result. All five fields must be non-null; otherwise nothing is added and the label keeps
        /// its prefab text.
        /// </summary>
        private void ShowFollowData(IxriTro.WinCheckup.FollowTheInspectionCheck rd)
        {
	        if (rd == null || rd.Horizontalresult == null || rd.Verticalresult == null
	            || rd.Left == null || rd.Result == null || rd.Right == null)
	        {
		        return;
	        }

	        // Each prefab variant is loaded, parented to the block and reset. Only the one child
	        // "tu1" to "tu4" that matches its position stays active.
	        follow1 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo", "prefab"));
	        // Parenting is reset so that the position and scale set below are relative to
	        // genSuiGo.
	        GameObjectTool.SetParentAndReset(follow1, genSuiGo);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu1"), true);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu2"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu3"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu4"), false);
	        // The four images form a 2x2 grid at x -500 and -180, y 270 and 50, each at one fifth
	        // scale.
	        follow1.GetComponent<RectTransform>().anchoredPosition = new Vector2(-500, 270);
	        follow1.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);

	        follow2 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo1", "prefab"));
	        GameObjectTool.SetParentAndReset(follow2, genSuiGo);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu1"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu2"), true);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu3"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu4"), false);
	        follow2.GetComponent<RectTransform>().anchoredPosition = new Vector2(-180, 270);
	        follow2.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);

	        follow3 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo2", "prefab"));
	        GameObjectTool.SetParentAndReset(follow3, genSuiGo);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu1"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu2"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu3"), true);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu4"), false);
	        follow3.GetComponent<RectTransform>().anchoredPosition = new Vector2(-500, 50);
	        follow3.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);

	        follow4 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo3", "prefab"));
	        GameObjectTool.SetParentAndReset(follow4, genSuiGo);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu1"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu2"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu3"), false);
	        GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu4"), true);
	        follow4.GetComponent<RectTransform>().anchoredPosition = new Vector2(-180, 50);
	        follow4.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
	       

	        Logger.Log("rd.Result==" + rd.Result);
	        // Result must be an integer string; anything else throws FormatException out of the
	        // coroutine step. 0 gives "4+", 1 "3+", 2 "2+".
	        switch (int.Parse(rd.Result))
	        {
		        case 0:
			        tx_gensui_result.text = "4+";
			        break;
		        case 1:
			        tx_gensui_result.text = "3+";
			        break;
		        case 2:
			        tx_gensui_result.text = "2+";
			        break;
		        // Any other integer, including negatives, shows the abnormal text.
		        default:
			        tx_gensui_result.text = "异常";
			        break;
	        }
        }
        
        /// <summary>
        /// Adds the scan image under the scan block when all four result strings are non-null.
        /// Sizes and position are fixed, and the content comes from a stored render texture and a
        /// sprite, not from the result values.
        /// </summary>
        private void ShowEyeScanRecordView(IxriTro.WinCheckup.ScanningCheck sc)
        {
	        if (sc == null || sc.Smallresult == null || sc.Mediumresult == null
	            || sc.Largeresult == null || sc.Rightresult == null)
	        {
		        return;
	        }

	        // Instantiated from a prefab path; parenting resets its transform before the size is
	        // set.
	        var tg = ResTool.Load<GameObject>(ResTool.GetResPath("UI/CheckRecord/EyeScanCheckInfo", "prefab"));
	        GameObjectTool.SetParentAndReset(tg, saoShiGo);
	        var rtf = tg.GetComponent<RectTransform>();
	        rtf.sizeDelta = new Vector2(480, 350);

	        // The raw image is 480x270 inside a 480x350 frame; the icon is 150x150.
	        tg.FindChildRectTran("RawImage").sizeDelta = new Vector2(480, 270);
	        tg.FindChildRectTran("Image").sizeDelta = new Vector2(150, 150);

	        // Left half of the block, raised by 80 units.
	        rtf.anchoredPosition = new Vector2(-374, 80f);

	        // Texture and sprite are loaded without instantiation, so the same shared assets are
	        // referenced.
	        tg.GetChildUIScript<RawImage>("RawImage").texture = ResTool.LoadNoInstantiate<RenderTexture>("UI/CheckRecord/EyeScanCheckInfo_1");
	        tg.GetChildUIScript<Image>("Image").sprite = ResTool.LoadNoInstantiate<Sprite>("Texture/CheckRecord/saoshi_heng");
        }

        /// <summary>
        /// Adds two reading prefabs side by side under the reading block. Both need Eyemovementnum
        /// of at least 1 and at most the number of children under their "game" node.
        /// </summary>
        private void ShowReadData(IxriTro.WinCheckup.ReadingAbilityCheck rd)
        {
	        if (rd == null || rd.Eyemovement == null || rd.Eyemovement2 == null)
	        {
		        return;
	        }

	        // The first prefab goes on the left at x -374.
	        readGo1 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo", "prefab"));
	        GameObjectTool.SetParentAndReset(readGo1, readGo);
	        var tobiiReadObj = GameObjectTool.FindChildObj(readGo1, "game");
	        
	        Logger.Log($"rd.Eyemovementnum==={rd.Eyemovementnum}");
	        
	        // Eyemovementnum is 1-based: a value of 3 turns on child index 2 and that child's
	        // first child. A value of 0 gives index -1 and throws.
	        GameObjectTool.SetActiveSelf(tobiiReadObj.transform.GetChild(rd.Eyemovementnum - 1).gameObject, true);
	        GameObjectTool.SetActiveSelf(tobiiReadObj.transform.GetChild(rd.Eyemovementnum - 1).GetChild(0).gameObject, true);
	        readGo1.GetComponent<RectTransform>().anchoredPosition = new Vector2(-374, 0);
	        readGo1.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

	        readGo2 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo1", "prefab"));
	        GameObjectTool.SetParentAndReset(readGo2, readGo);
	        var tobiiReadObj2 = GameObjectTool.FindChildObj(readGo2, "game");
	        // The second prefab shows the same numbered child, but with its first child off and
	        // its second child on, so the two halves show different layers of one item.
	        GameObjectTool.SetActiveSelf(tobiiReadObj2.transform.GetChild(rd.Eyemovementnum - 1).gameObject, true);
	        GameObjectTool.SetActiveSelf(tobiiReadObj2.transform.GetChild(rd.Eyemovementnum - 1).GetChild(0).gameObject, false);
	        GameObjectTool.SetActiveSelf(tobiiReadObj2.transform.GetChild(rd.Eyemovementnum - 1).GetChild(1).gameObject, true);

	        // Right half at x 376, both halves at three tenths scale.
	        readGo2.GetComponent<RectTransform>().anchoredPosition = new Vector2(376, 0);
	        readGo2.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        }

        /// <summary>
        /// Adds the gaze prefab and fills the six percentage labels. Result must be a JSON array of
        /// integers with at least six elements. Elements 0 and 1 are not shown as text but still go
        /// into the circle drawing.
        /// </summary>
        private void ShowEyeStareRecordView(IxriTro.WinCheckup.GazeCheck gc)
        {
	        if (gc == null || gc.Result == null)
	        {
		        return;
	        }

	        // Loaded and parented to the gaze block before the labels are filled.
	        GameObject tob = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/EyeStare/EyeStareCheckState", "prefab"));
	        GameObjectTool.SetParentAndReset(tob, zhuShiGo);
	        // A malformed JSON string throws here, before any label changes.
	        var mSummonSkillValue = JsonConvert.DeserializeObject<List<int>>(gc.Result);
	        // Elements 2 to 5 go to the first four labels. Example: [0,0,40,30,20,10] shows 40%,
	        // 30%, 20%, 10%.
	        tx_zhushi_result_0.SetText(mSummonSkillValue[2] + "%");
	        tx_zhushi_result_1.SetText(mSummonSkillValue[3] + "%");
	        tx_zhushi_result_2.SetText(mSummonSkillValue[4] + "%");
	        tx_zhushi_result_3.SetText(mSummonSkillValue[5] + "%");
	        // The last two labels are sums of neighbouring pairs; with the example above they show
	        // 70% and 30%.
	        tx_zhushi_result_4.SetText((mSummonSkillValue[2] + mSummonSkillValue[3]) + "%");
	        tx_zhushi_result_5.SetText((mSummonSkillValue[4] + mSummonSkillValue[5]) + "%");
	        EyeStareCheck eyeStareCheck = tob.GetComponent<EyeStareCheck>();
	        // The whole list, elements 0 and 1 included, is passed to the prefab's circle drawing.
	        eyeStareCheck.CreateCircle(mSummonSkillValue, false);
	        eyeStareCheck.SetImage(4);
	        eyeStareCheck.ChangeTipPosition(4);
	        // Position is set before the tip image; the prefab's own methods handle the remaining
	        // layout.
	        tob.transform.localPosition = new Vector2(-290, 75);
	        eyeStareCheck.SetTipImage(4);
	        eyeStareCheck.ChangeOtherResetGameObject();
        }
        
        /// <summary>
        /// 显示对比敏感度曲线图。
        /// </summary>
        /// <param name="con">对比敏感度检查结果</param>
        public void ShowChart(IxriTro.WinCheckup.ContratSensitivityCheck con)
        {
	        // A null check hides the chart's parent and skips all data. Parsing is left to
	        // UpdateVisionImprove.
	        if(con == null)
	        {
		        contrastSensitivityChart.transform.parent.gameObject.SetActive(false);
		        return;
	        }
	        else
	        {
		        contrastSensitivityChart.transform.parent.gameObject.SetActive(true);
	        }
	        // Old series are removed first so that a reused chart does not keep lines from a
	        // previous record.
	        contrastSensitivityChart.RemoveData();
			// The chart maps indices through GetIndexByChart.
			contrastSensitivityChart.GetIndexAction = GetIndexByChart;
			
			
			// "无" ("none"), null or empty gives null for that eye; otherwise the comma-split
			// values are kept as strings.
			List<string> leftResult = con.ContrastSensitivityLeft == "无" || con.ContrastSensitivityLeft.IsNullOrEmpty() || con.ContrastSensitivityLeft == "" ? null : new List<string>(con.ContrastSensitivityLeft.Split(','));
            List<string> rightResult = con.ContrastSensitivityRight == "无" || con.ContrastSensitivityRight.IsNullOrEmpty() || con.ContrastSensitivityRight == "" ? null : new List<string>(con.ContrastSensitivityRight.Split(','));
            List<string> bothResult = con.ContrastSensitivityBoth == "无" || con.ContrastSensitivityBoth.IsNullOrEmpty() || con.ContrastSensitivityBoth == "" ? null : new List<string>(con.ContrastSensitivityBoth.Split(','));
            // Nulls are allowed; UpdateVisionImprove skips them.
            UpdateVisionImprove(leftResult, rightResult, bothResult);
		}
		
		/// <summary>
		/// 更新视力提升的图表数据
		/// </summary>
		/// <param name="leftResult">左眼值</param>
		/// <param name="rightResult">右眼值</param>
		/// <param name="bothResult">双眼值</param>
		public void UpdateVisionImprove(List<string> leftResult, List<string> rightResult, List<string> bothResult)
		{
			Logger.Log("init");

			// Column labels A to F, so each curve can have at most six points; a seventh throws
			// when its label is looked up.
			string[] contrastColums = {"A", "B", "C", "D", "E", "F" };
			// Legend names and their data lists are added together, keeping series index j matched
			// with allList[j].
			List<string> leftTitle = new List<string>();
			
			List<List<string>> allList = new List<List<string>>();

			// Order is left, right, both; a missing eye shifts the later series down by one index.
			if (leftResult != null && leftResult.Count > 0)
			{
				leftTitle.Add("左眼");
				allList.Add(leftResult);
			} 
			
			if(rightResult!=null && rightResult.Count>0)
			{
				leftTitle.Add("右眼");
				allList.Add(rightResult);
				
            }
			if(bothResult!=null && bothResult.Count>0)
			{
				leftTitle.Add("双眼");
				allList.Add(bothResult);
			}

			// With no eye data at all, the chart's parent is hidden instead of showing empty axes.
			if (leftTitle.Count > 0)
			{
                // Axis labels are cleared and the series removed again, so the data added below
                // starts from an empty chart.
                contrastSensitivityChart.xAxes[0].ClearData();
                contrastSensitivityChart.xAxes[0].splitNumber = 9;
                contrastSensitivityChart.RemoveData();

                // One smooth line series per present eye, named with the legend text.
                for (int i = 0; i < leftTitle.Count; i++)
                {
                    contrastSensitivityChart.AddSerie(XCharts.SerieType.Line);
                    contrastSensitivityChart.series.GetSerie(i).name = leftTitle[i];
                    contrastSensitivityChart.series.GetSerie(i).lineType = XCharts.LineType.Smooth;
                }

                // Legend is pinned to the top right, 10 units from the top and 30 from the right.
                contrastSensitivityChart.legend.show = true;
                contrastSensitivityChart.legend.location.align = XCharts.Location.Align.TopRight;
                contrastSensitivityChart.legend.location.top = 10;
                contrastSensitivityChart.legend.location.right = 30;

                // Point count comes from the first present series. Every other series must have at
                // least that many values. Example: left "10,20,30" and right "15,25,35" give x
                // labels A, B, C and two lines of three points.
                for (int i = 0; i < allList[0].Count; i++)
                {
                    contrastSensitivityChart.AddXAxisData(contrastColums[i]);

                    for (int j = 0; j < allList.Count; j++)
                    {
                        // Each value must parse as an integer; a value such as "1.5" throws
                        // FormatException.
                        contrastSensitivityChart.AddData(j,int.Parse(allList[j][i]));
                    }
                }
			}
			else
			{
	            contrastSensitivityChart.transform.parent.gameObject.SetActive(false);
			}
        }

		/// <summary>
		/// Divides the chart's value by 3, e.g. 9 becomes 3 and 4 becomes 1.333.
		/// </summary>
		private float GetIndexByChart(float num)
		{
			return num / 3;
		}

		/// <summary>
		/// Hiding this panel also destroys it, so it cannot be shown again with new data.
		/// </summary>
		public override void OnHide()
		{
			base.OnHide();
			
			UIPanelManager.DestroyPanel(this);
		}


		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		public override void Dispose()
		{
			base.Dispose();
		}
		
		
		/// <summary>
		/// Windows Forms print path for pages collected in _filePaths. It shows the page setup
		/// dialog first and, only when that returns OK, copies its settings into the document and
		/// opens the print dialog. Dialog errors are logged, not thrown.
		/// </summary>
		public void PrintScreenshots()
		{
		    // Cursor reset so that PrintPage starts at the first collected page.
		    _currentPageIndex = 0;
		 
		    try
		    {
			    // Each page the document prints raises PrintPage, which draws one stored image.
			    PrintDocument pd = new PrintDocument();
			    pd.PrintPage += PrintPage;
			    PrintDialog dialog = new PrintDialog
			    {
				    Document = pd,
				    AllowSomePages = true,
				    ShowHelp = true
			    };
			    // Page setup starts from fresh default settings, not from the document's settings.
			    System.Windows.Forms.PageSetupDialog pageSetupDialog = new System.Windows.Forms.PageSetupDialog
			    {
				    Document = pd,
				    PageSettings = new PageSettings()
			    };
			    if (pageSetupDialog.ShowDialog() == DialogResult.OK)
			    {
				    pd.DefaultPageSettings = pageSetupDialog.PageSettings;
				    dialog.ShowDialog();
			    }

            
		    }
		    catch (Exception ex)
		    {
			    Logger.LogError(ex.Message);
		    }
		}

		/// <summary>
		/// Draws the next collected image on one sheet and reports whether more remain. A missing
		/// or unreadable file is logged, and its sheet is still consumed, so later images keep
		/// their order.
		/// </summary>
		private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// If no paths remain, the job ends without drawing.
			if (_currentPageIndex < _filePaths.Count)
			{
				string filePath = _filePaths[_currentPageIndex];

				try
				{
					if (File.Exists(filePath))
					{
						// The image is disposed after drawing, which also releases the file.
						using (System.Drawing.Image image = System.Drawing.Image.FromFile(filePath))
						{
							// 图片适应打印页面的大小
							Rectangle rect = e.MarginBounds;
							// Fits the image inside the margins keeping its aspect ratio, anchored
							// at the top-left margin corner. Example: image 2480x3508 (ratio
							// 0.707) with margins 700x1000 (ratio 0.7) takes the first branch;
							// height becomes 3508/2480*700, about 990, so the rect is 700x990.
							if ((double) image.Width / image.Height > (double) rect.Width / rect.Height)
							{
								rect.Height = (int) ((double) image.Height / image.Width * rect.Width);
							}
							else
							{
								// Taller images keep the margin height and get a narrower width
								// instead.
								rect.Width = (int) ((double) image.Width / image.Height * rect.Height);
							}

							e.Graphics.DrawImage(image, rect);
						}
					}
					else
					{
						// 文件不存在时记录错误
						Logger.LogError("File not found: " + filePath);
					}
				}
				catch (Exception ex)
				{
					// 记录异常信息
					Logger.LogError(ex.Message);
				}

				// The cursor advances even after a failure, so one bad file does not loop on the
				// same page.
				_currentPageIndex++;
				
				// 设置是否有更多页需要打印
				e.HasMorePages = _currentPageIndex < _filePaths.Count;
			}
			else
			{
				// 没有更多页需要打印
				e.HasMorePages = false;
			}
		}

		/// <summary>
		/// Handler that resets the page cursor so that a print job starts at the first image.
		/// </summary>
		private void BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// 重置当前页码
			_currentPageIndex = 0;
		}

		/// <summary>
		/// Handler that only logs the end of a print job.
		/// </summary>
		private void EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			Logger.Log("Printing completed.");
		}

		/// <summary>
		/// Starts the bundled print tool with every page image as an argument. It checks that the
		/// tool exists, that the list is not empty, and that each file exists; on the first failure
		/// it logs and returns without starting anything.
		/// </summary>
		public void LaunchExternalApp(string[] imagePaths)
		{
			// The tool is expected under StreamingAssets in "PrintImagesTool".
			string relativePath = Path.Combine(Application.streamingAssetsPath, "PrintImagesTool/PrintImagesTool.exe");

			if (!File.Exists(relativePath))
			{
                Logger.LogError("可执行文件不存在: " + relativePath);
				return;
			}

			// Both null and an empty array count as nothing to print.
			if (imagePaths == null || imagePaths.Length == 0)
			{
				Logger.LogError("请提供图片文件路径。");
				return;
			}

			// Every path is checked before launch, so the tool never receives a partial list.
			foreach (var imagePath in imagePaths)
			{
				if (!File.Exists(imagePath))
				{
					Logger.LogError("文件不存在: " + imagePath);
					return;
				}
			}

			// Each path is wrapped in double quotes after removing any quotes it contains, so
			// paths with spaces stay single arguments. Example: two files give "a.png" "b.png"
			// separated by one space.
			string arguments = string.Join(" ", imagePaths.Select(p => "\"" + p.Replace("\"", "") + "\""));
			// Runs directly, not through the shell, with no console window.
			var processStartInfo = new System.Diagnostics.ProcessStartInfo
			{
				FileName = relativePath,
				Arguments = arguments,
				UseShellExecute = false,
				CreateNoWindow = true
			};

			try
			{
				var process = new System.Diagnostics.Process
				{
					StartInfo = processStartInfo
				};

				// Process is started and not waited on; the panel continues and is destroyed while
				// the tool may still be running.
				process.Start(); 
			}
			catch (System.Exception e)
			{
                Logger.LogError("无法启动外部应用程序: " + e.Message);
			}
		}
		
		/// <summary>
		/// Formats a vertical deviation with its direction. 0 gives "0"; a positive value gives
		/// "L/R" plus its magnitude to two decimals, e.g. 1.234 gives "L/R1.23"; a negative value
		/// gives "R/L", e.g. -0.5 gives "R/L0.50".
		/// </summary>
		internal static string FormatDeviation(float y)
		{
			// Only an exact zero takes this branch; a tiny value like 0.001 prints as "L/R0.00".
			if (y == 0)
			{
				return $"0";
			}
			return y > 0 ? $"L/R{Mathf.Abs(y):f2}" : $"R/L{Mathf.Abs(y):f2}";
		}
	}
}
