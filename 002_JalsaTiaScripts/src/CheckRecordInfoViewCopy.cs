/*
 * A Unity UI panel that requests one check record over the network and renders it as a scrolling
 * report with one section per test. Init looks up every label and section root by hierarchy path,
 * InitEvent wires the save and print buttons, and OnShow reads the panel parameter and sends
 * either a preview request or a record request. RefreshView stores the returned CheckIdSuc in
 * mCurData, then RefreshBase fills the person data and RefreshCheckRecord shows or hides each
 * section by its Is flag and its data object. Some sections instantiate prefabs at run time: the
 * gaze view, the scan, follow and reading traces drawn with LineRenderers, and the
 * contrast-sensitivity chart. Their thumbnails switch between small and enlarged on click, and
 * OnHide and Dispose destroy these instances. The save and print handlers pass mCurData and the
 * panel options to a separate save view through dispatched commands.
 */
using IxriTro;
using Scripts.UIScripts.InformationPanelNew;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using System.Linq;
using XCharts;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Every field in this adapter is a cached scene reference, apart from the current parameter,
    /// the current record and one state flag. Every refresh method writes into these caches, so
    /// Init has to run before RefreshView.
    /// </summary>
    public class CheckRecordInfoViewCopy : BasePanelAdapter
    {
        public static string PanelName { get { return "1111112222"; } }
        /// <summary>
        /// Sets the panel type and level on the base adapter when the object is constructed, which
        /// is before Init or OnShow can run.
        /// </summary>
        public CheckRecordInfoViewCopy()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;

            SetPanelPrefabPath("");
        }

        /// <summary>
        /// Parameter for the current showing, cast from m_params in OnShow. The save and print
        /// handlers read IsEasyMode and IsNeedSuggestion from it, so they expect OnShow to have
        /// stored a non-null value.
        /// </summary>
        CheckRecordInfoViewData mParam;
        Button mSaveBtn;
        Button mPrintBtn;
        Button mOnePagePrintBtn;
        //可上下滑动面板中的基本信息
        TMPro.TextMeshProUGUI tx_Time;
        TMPro.TextMeshProUGUI tx_name;
        TMPro.TextMeshProUGUI tx_sex;
        /// <summary>
        /// RefreshBase sets this label on every call and then hides its object in the same call.
        /// </summary>
        TMPro.TextMeshProUGUI tx_phone;
        TMPro.TextMeshProUGUI tx_birthday;

        /// <summary>
        /// RefreshBase copies Peopleinfo strings into these labels unchanged. The OD labels get the
        /// right-eye fields (Lrighteye, Jrighteye, Rquguang) and the OS labels get the left-eye
        /// fields.
        /// </summary>
        TMPro.TextMeshProUGUI tx_LyOD;
        TMPro.TextMeshProUGUI tx_LyOS;
        TMPro.TextMeshProUGUI tx_JZOD;
        TMPro.TextMeshProUGUI tx_JZOS;
        TMPro.TextMeshProUGUI tx_QGOD;
        TMPro.TextMeshProUGUI tx_QGOS;
        TMPro.TextMeshProUGUI tx_LQGDS;
        TMPro.TextMeshProUGUI tx_RQGDS;
        TMPro.TextMeshProUGUI tx_LQGDC;
        TMPro.TextMeshProUGUI tx_RQGDC;

        /// <summary>
        /// Section that is shown only when People.Peopletype is 1. Its three labels are written
        /// only in that case.
        /// </summary>
        GameObject amblyopiaGo;
        TMPro.TextMeshProUGUI tx_RS_Reson;
        TMPro.TextMeshProUGUI tx_RS_EyeSide;
        TMPro.TextMeshProUGUI tx_RS_Nystagmus;

        /// <summary>
        /// Simultaneous-vision section. It shows up to three scores joined with slashes, plus the
        /// suggestion text.
        /// </summary>
        GameObject worth4Go;
        TMPro.TextMeshProUGUI tx_worth4;
        TMPro.TextMeshProUGUI tx_worth4_reference;

        /// <summary>
        /// Eye-position section. eyeImg is the Image on this same object, and its sprite is swapped
        /// for each layout. eye_Both and eye_Single are two label grids, and exactly one of them is
        /// active after a refresh.
        /// </summary>
        GameObject eyeposGo;
        Image eyeImg;
        GameObject eye_Both;
        GameObject eye_Single;

        /// <summary>
        /// Each grid has nine labels. They are filled in the fixed order zero, up, down, left,
        /// right, leftUp, leftDown, rightUp, rightDown from parsed pairs 0 to 8.
        /// </summary>
        TMPro.TextMeshProUGUI eye_Both_right_Zero;
        TMPro.TextMeshProUGUI eye_Both_right_Up;
        TMPro.TextMeshProUGUI eye_Both_right_Down;
        TMPro.TextMeshProUGUI eye_Both_right_Left;
        TMPro.TextMeshProUGUI eye_Both_right_Right;
        TMPro.TextMeshProUGUI eye_Both_right_leftUp;
        TMPro.TextMeshProUGUI eye_Both_right_leftDown;
        TMPro.TextMeshProUGUI eye_Both_right_RightUp;
        TMPro.TextMeshProUGUI eye_Both_right_RightDown;

        /// <summary>
        /// Left-eye grid of the two-eye layout. It is filled from HorizontalAnisometric using the
        /// swapped prefixes of GetVerticalTypeLeft.
        /// </summary>
        TMPro.TextMeshProUGUI eye_Both_left_Zero;
        TMPro.TextMeshProUGUI eye_Both_left_Up;
        TMPro.TextMeshProUGUI eye_Both_left_Down;
        TMPro.TextMeshProUGUI eye_Both_left_Left;
        TMPro.TextMeshProUGUI eye_Both_left_Right;
        TMPro.TextMeshProUGUI eye_Both_left_leftUp;
        TMPro.TextMeshProUGUI eye_Both_left_leftDown;
        TMPro.TextMeshProUGUI eye_Both_left_RightUp;
        TMPro.TextMeshProUGUI eye_Both_left_RightDown;

        /// <summary>
        /// Single-eye grid, shared by both one-string layouts. It gets the vertical string when the
        /// horizontal one is empty, and the horizontal string otherwise.
        /// </summary>
        TMPro.TextMeshProUGUI eye_Single_Zero;
        TMPro.TextMeshProUGUI eye_Single_Up;
        TMPro.TextMeshProUGUI eye_Single_Down;
        TMPro.TextMeshProUGUI eye_Single_Left;
        TMPro.TextMeshProUGUI eye_Single_Right;
        TMPro.TextMeshProUGUI eye_Single_leftUp;
        TMPro.TextMeshProUGUI eye_Single_leftDown;
        TMPro.TextMeshProUGUI eye_Single_RightUp;
        TMPro.TextMeshProUGUI eye_Single_RightDown;

        TMPro.TextMeshProUGUI eyePos_Suggestion;

        /// <summary>
        /// Blend section for the fields without a suffix. blendGo3 below shows the parallel set of
        /// fields ending in 3. Each section is shown only when its own SeparateBreak value is
        /// non-empty.
        /// </summary>
        GameObject blendGo;
        TMPro.TextMeshProUGUI tx_spread;
        TMPro.TextMeshProUGUI tx_gather;
        TMPro.TextMeshProUGUI tx_gather_reference;

        GameObject blendGo3;
        TMPro.TextMeshProUGUI tx_spread3;
        TMPro.TextMeshProUGUI tx_gather3;
        TMPro.TextMeshProUGUI tx_gather_reference3;

        GameObject stereoscopicGo;
        TMPro.TextMeshProUGUI tx_stereoscopic;
        TMPro.TextMeshProUGUI tx_stereoscopic_reference;

        GameObject xinzaobiGo;
        TMPro.TextMeshProUGUI tx_xinzaobi;
        TMPro.TextMeshProUGUI tx_xinzaobi_reference;

        GameObject budengxiangGo;
        TMPro.TextMeshProUGUI tx_budengxiang;
        TMPro.TextMeshProUGUI tx_budengxiang_reference;

        GameObject vergenceSensitivityGo;
        TMPro.TextMeshProUGUI tx_vergence_sensitivity;
        TMPro.TextMeshProUGUI tx_vergence_sensitivity_Suggesiton;

        GameObject contrastSensitivityGo;
        /// <summary>
        /// Chart filled by ShowChart and UpdateVisionImprove. The chart's parent object is hidden
        /// when no side has data.
        /// </summary>
        LineChart contrastSensitivityChart;
        TMPro.TextMeshProUGUI tx_contrast_sensitivity_reference;

        GameObject discriminativeAbilityGo;
        TMPro.TextMeshProUGUI tx_discriminativeAbility;
        TMPro.TextMeshProUGUI tx_discriminativeAbility_reference;

        GameObject memoryAbilityGo;
        TMPro.TextMeshProUGUI tx_memoryAbility;
        TMPro.TextMeshProUGUI tx_memoryAbility_reference;

        GameObject discriminationAbilityGo;
        TMPro.TextMeshProUGUI tx_discriminationAbility;
        TMPro.TextMeshProUGUI tx_discriminationAbility_reference;

        GameObject replicationCapabilityGo;
        TMPro.TextMeshProUGUI tx_replicationCapability;
        TMPro.TextMeshProUGUI tx_replicationCapability_reference;

        GameObject visualProfileInspectionGo;
        TMPro.TextMeshProUGUI tx_visualProfileInspection;
        TMPro.TextMeshProUGUI tx_visualProfileInspection_reference;

        GameObject spatialOrientationGo;
        TMPro.TextMeshProUGUI tx_spatialOrientation;
        TMPro.TextMeshProUGUI tx_spatialOrientation_reference;

        GameObject detailedAbilityGo;
        TMPro.TextMeshProUGUI tx_detailedAbility;
        TMPro.TextMeshProUGUI tx_detailedAbility_reference;

        GameObject colorvisionGo;
        TMPro.TextMeshProUGUI tx_colorvision;
        TMPro.TextMeshProUGUI tx_colorvision_Suggestion;

        GameObject zhuShiGo;
        /// <summary>
        /// Six percentage labels. The first four show entries 2 to 5 of the gaze result list, and
        /// the last two show the sums of entries 2 and 3 and of entries 4 and 5.
        /// </summary>
        TMPro.TextMeshProUGUI tx_zhushi_result_0, tx_zhushi_result_1, tx_zhushi_result_2, tx_zhushi_result_3, tx_zhushi_result_4, tx_zhushi_result_5;
        TMPro.TextMeshProUGUI tx_zhushi_sug;

        GameObject saoShiGo;
        TMPro.TextMeshProUGUI tx_saoShi_result;
        TMPro.TextMeshProUGUI tx_saoShi_reference;

        GameObject genSuiGo;
        TMPro.TextMeshProUGUI tx_gensui_result;
        TMPro.TextMeshProUGUI tx_gensui_reference;

        /// <summary>
        /// Container that the two reading-trace prefabs are parented under. ReadChangeSize moves
        /// them out to Root and back again.
        /// </summary>
        GameObject readGo;

        /// <summary>
        /// Adjust section with up to three rows in a grid: right eye, left eye and both eyes. The
        /// section and its suggestion box are resized according to how many rows are active.
        /// </summary>
        GameObject adjustGo;
        GameObject adjust_Item_right;
        TMPro.TextMeshProUGUI adjust_Item_right_tx_Esize;
        TMPro.TextMeshProUGUI adjust_Item_right_tx_cycle;
        TMPro.TextMeshProUGUI adjust_Item_right_tx_lens;
        GameObject adjust_Item_left;
        TMPro.TextMeshProUGUI adjust_Item_left_tx_Esize;
        TMPro.TextMeshProUGUI adjust_Item_left_tx_cycle;
        TMPro.TextMeshProUGUI adjust_Item_left_tx_lens;
        GameObject adjust_Item_double;
        TMPro.TextMeshProUGUI adjust_Item_double_tx_Esize;
        TMPro.TextMeshProUGUI adjust_Item_double_tx_cycle;
        TMPro.TextMeshProUGUI adjust_Item_double_tx_lens;
        /// <summary>
        /// Suggestion box of the adjust section. It is kept as a GameObject so its RectTransform
        /// height can be changed.
        /// </summary>
        GameObject adjust_sug_go;
        TMPro.TextMeshProUGUI adjust_sug;


        GameObject suggestionGo;
        TMPro.TextMeshProUGUI tx_suggestio;

        /// <summary>
        /// Camera rig instance used by the scan view. It is parented under the scene object named
        /// Canvas, outside Root.
        /// </summary>
        GameObject mEyeScanCheckInfoCameras;
        /// <summary>
        /// Scan thumbnail instance, kept so OnHide can destroy it and reset the field.
        /// </summary>
        GameObject mEyeScanCheckInfoGo;
        /// <summary>
        /// Gaze view instance, kept so OnHide can destroy it and reset the field.
        /// </summary>
        GameObject mEyeStareGo;

        /// <summary>
        /// Titmus section. Its three labels take Fly, Animal and Circle in that order.
        /// </summary>
        GameObject mTimusGo;
        TMPro.TextMeshProUGUI timusTx1;
        TMPro.TextMeshProUGUI timusTx2;
        TMPro.TextMeshProUGUI timusTx3;
        TMPro.TextMeshProUGUI timusTxSuggestion;

        GameObject mBigStereoscopicGo;
        TMPro.TextMeshProUGUI mtx_BigStereoscopic;
        TMPro.TextMeshProUGUI BigStereoscopicTxSuggestion;

        /// <summary>
        /// Dynamic section. Its value label is found under a child named tx_BigStereoscopic, the
        /// same child name used in the BigStereoscopic section.
        /// </summary>
        GameObject mDynamicStereoscopic;
        TMPro.TextMeshProUGUI mtx_DynamicStereoscopic;
        TMPro.TextMeshProUGUI DynamicStereoscopicTxSuggestion;

        /// <summary>
        /// Record last passed to RefreshView. Every refresh helper and the save and print handlers
        /// read it, so it must be set before any of them run.
        /// </summary>
        IxriTro.Record.CheckIdSuc mCurData;

        /// <summary>
        /// The four follow-trace instances created by ShowFollowData. They are held in fields so
        /// OnHide can destroy them, and the click handlers read these fields.
        /// </summary>
        GameObject follow1;
        GameObject follow2;
        GameObject follow3;
        GameObject follow4;
        /// <summary>
        /// The two reading-trace instances created by ShowReadData. They are held for the click
        /// handlers and for OnHide.
        /// </summary>
        GameObject readGo1;
        GameObject readGo2;
        /// <summary>
        /// A single flag recording whether the gaze view is enlarged, used by ChangeSize. OnHide
        /// resets it to false, so a reopened panel starts small.
        /// </summary>
        bool isBig;

        /// <summary>
        /// Resolves every cached reference by a path relative to Root or to a section object. The
        /// paths must match the prefab hierarchy. Lookups made relative to a section object depend
        /// on that object having been found earlier in this method.
        /// </summary>
        public override void Init()
        {
            base.Init();
            mSaveBtn = GameObjectTool.GetChildUIScript<Button>(Root, "SaveBtn");
            mPrintBtn = GameObjectTool.GetChildUIScript<Button>(Root, "PrintBtn");
            mOnePagePrintBtn = GameObjectTool.GetChildUIScript<Button>(Root, "OnePagePrintBtn");

            // The time label sits under bg_buttom, outside the scroll content, unlike the other
            // basic-info labels.
            tx_Time = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "bg_buttom/tx_Time");
            tx_name = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_name");
            tx_sex = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_sex");
            tx_phone = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_phone");
            tx_birthday = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_birthday");
            tx_LyOD = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_LyOD");
            tx_LyOS = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_LyOS");
            tx_JZOD = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_JZOD");
            tx_JZOS = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_JZOS");
            tx_QGOD = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_QGOD");
            tx_QGOS = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_QGOS");
            tx_LQGDS = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_LQGDS");
            tx_RQGDS = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_RQGDS");
            tx_LQGDC = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_LQGDC");
            tx_RQGDC = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Basic/tx_RQGDC");

            amblyopiaGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Amblyopia");
            tx_RS_Reson =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Amblyopia/tx_RS_Reson");
            tx_RS_EyeSide =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Amblyopia/tx_RS_EyeSide");
            tx_RS_Nystagmus =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Amblyopia/tx_RS_Nystagmus");


            // From here, several sections are found once and their labels are looked up relative
            // to that section object instead of from Root.
            worth4Go = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Worth4");
            tx_worth4 =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(worth4Go, "tx_worth4");
            tx_worth4_reference =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(worth4Go, "tx_suggestion");

            eyeposGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Eyepos");
            // The Eyepos object is read twice: once as a GameObject to toggle, and once for its
            // Image component, whose sprite RefreshCheckRecord replaces.
            eyeImg = GameObjectTool.GetChildUIScript<Image>(Root, "Scroll View/Viewport/Content/Eyepos");
            eye_Both = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Eyepos/both");
            eye_Single = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Eyepos/single");

            eye_Both_right_Zero =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Eyepos/both/rightEye/zero");
            eye_Both_right_Up =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/up");
            eye_Both_right_Down =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/down");
            eye_Both_right_Left =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/left");
            eye_Both_right_Right =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/right");
            eye_Both_right_leftUp =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/leftup");
            eye_Both_right_leftDown =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/leftdown");
            eye_Both_right_RightUp =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/rightup");
            eye_Both_right_RightDown =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/rightEye/rightdown");


            eye_Both_left_Zero =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/zero");
            eye_Both_left_Up =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/up");
            eye_Both_left_Down =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/down");
            eye_Both_left_Left =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/left");
            eye_Both_left_Right =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/right");
            eye_Both_left_leftUp =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/leftup");
            eye_Both_left_leftDown =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/leftdown");
            eye_Both_left_RightUp =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/rightup");
            eye_Both_left_RightDown =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/both/leftEye/rightdown");


            eye_Single_Zero =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Eyepos/single/zero");
            eye_Single_Up =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Eyepos/single/up");
            eye_Single_Down =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/down");
            eye_Single_Left =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/left");
            eye_Single_Right =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/right");
            eye_Single_leftUp =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/leftup");
            eye_Single_leftDown =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/leftdown");
            eye_Single_RightUp =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/rightup");
            eye_Single_RightDown =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,
                    "Scroll View/Viewport/Content/Eyepos/single/rightdown");

            eyePos_Suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>
                (Root, "Scroll View/Viewport/Content/Eyepos/tx_suggestion");

            blendGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Blend");
            tx_spread = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(blendGo, "tx_spread");
            tx_gather = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(blendGo, "tx_gather");
            tx_gather_reference =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(blendGo, "tx_suggestion");

            blendGo3 = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Blend3");
            tx_spread3 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(blendGo3, "tx_spread");
            tx_gather3 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(blendGo3, "tx_gather");
            tx_gather_reference3 =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(blendGo3, "tx_suggestion");

            stereoscopicGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Stereoscopic");
            tx_stereoscopic = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(stereoscopicGo, "tx_stereoscopic");
            tx_stereoscopic_reference =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(stereoscopicGo, "tx_stereoscopic_reference");

            xinzaobiGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/XinZaoBi");
            tx_xinzaobi = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(xinzaobiGo, "tx_xinzaobi");
            tx_xinzaobi_reference =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(xinzaobiGo, "tx_xinzaobi_reference");

            budengxiangGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/BuDengXiang");
            tx_budengxiang = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(budengxiangGo, "tx_budengxiang");
            tx_budengxiang_reference =
                GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(budengxiangGo, "tx_budengxiang_reference");

            vergenceSensitivityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/VergenceSensitivity");
            tx_vergence_sensitivity = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(vergenceSensitivityGo,
                "tx_vergence_sensitivity");
            tx_vergence_sensitivity_Suggesiton = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(vergenceSensitivityGo,
                "tx_vergence_sensitivity_reference");

            contrastSensitivityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/ContrastSensitivity");
            // The chart is the LineChart component on the child named LineChart inside the
            // contrast section.
            contrastSensitivityChart = GameObjectTool.GetChildUIScript<LineChart>(contrastSensitivityGo,
                "LineChart");
            tx_contrast_sensitivity_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(contrastSensitivityGo,
                "tx_contrast_sensitivity_reference");

            // The perception sections all use the child names tx_value and tx_reference. Each
            // lookup must therefore be relative to its own section object, not to Root.
            discriminativeAbilityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/DiscriminativeAbility");
            tx_discriminativeAbility = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(discriminativeAbilityGo,
                "tx_value");
            tx_discriminativeAbility_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(discriminativeAbilityGo,
                "tx_reference");

            memoryAbilityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/MemoryAbility");
            tx_memoryAbility = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(memoryAbilityGo,
                "tx_value");
            tx_memoryAbility_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(memoryAbilityGo,
                "tx_reference");

            discriminationAbilityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/DiscriminationAbility");
            tx_discriminationAbility = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(discriminationAbilityGo,
                "tx_value");
            tx_discriminationAbility_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(discriminationAbilityGo,
                "tx_reference");

            replicationCapabilityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/ReplicationCapability");
            tx_replicationCapability = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(replicationCapabilityGo,
                "tx_value");
            tx_replicationCapability_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(replicationCapabilityGo,
                "tx_reference");

            visualProfileInspectionGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/VisualProfileInspection");
            tx_visualProfileInspection = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(visualProfileInspectionGo,
                "tx_value");
            tx_visualProfileInspection_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(visualProfileInspectionGo,
                "tx_reference");

            spatialOrientationGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/SpatialOrientation");
            tx_spatialOrientation = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(spatialOrientationGo,
                "tx_value");
            tx_spatialOrientation_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(spatialOrientationGo,
                "tx_reference");

            detailedAbilityGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/DetailedAbility");
            tx_detailedAbility = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(detailedAbilityGo,
                "tx_value");
            tx_detailedAbility_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(detailedAbilityGo,
                "tx_reference");

            colorvisionGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Colorvision");
            tx_colorvision = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(colorvisionGo,
                "tx_colorvision");
            tx_colorvision_Suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(colorvisionGo,
                "tx_suggestion");

            zhuShiGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/ZhuShi");
            tx_zhushi_result_0 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_zhushi_result_0");
            tx_zhushi_result_1 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_zhushi_result_1");
            tx_zhushi_result_2 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_zhushi_result_2");
            tx_zhushi_result_3 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_zhushi_result_3");
            tx_zhushi_result_4 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_zhushi_result_4");
            tx_zhushi_result_5 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_zhushi_result_5");
            tx_zhushi_sug = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(zhuShiGo, "tx_suggestion");

            saoShiGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/SaoShi");
            tx_saoShi_result = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(saoShiGo, "tx_saoShi_result");
            tx_saoShi_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(saoShiGo, "tx_saoShi_reference");

            genSuiGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/GenSui");
            tx_gensui_result = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(genSuiGo, "tx_gensui_result");
            tx_gensui_reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(genSuiGo, "tx_gensui_reference");

            readGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Read");

            adjustGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Adjust");
            // The three adjust rows are named Itemr, Iteml and Itemd under Adjust/Grid, and are
            // mapped to right, left and both eyes.
            adjust_Item_right = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Adjust/Grid/Itemr");
            adjust_Item_right_tx_Esize = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_right, "tx_Esize");
            adjust_Item_right_tx_cycle = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_right, "tx_cycle");
            adjust_Item_right_tx_lens = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_right, "tx_lens");
            adjust_Item_left = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Adjust/Grid/Iteml");
            adjust_Item_left_tx_Esize = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_left, "tx_Esize");
            adjust_Item_left_tx_cycle = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_left, "tx_cycle");
            adjust_Item_left_tx_lens = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_left, "tx_lens");
            adjust_Item_double = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Adjust/Grid/Itemd");
            adjust_Item_double_tx_Esize = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_double, "tx_Esize");
            adjust_Item_double_tx_cycle = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_double, "tx_cycle");
            adjust_Item_double_tx_lens = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjust_Item_double, "tx_lens");
            // The suggestion box is kept as an object for resizing, and its label is read through
            // the sug/tx_suggestion path.
            adjust_sug_go = GameObjectTool.FindChildObj(adjustGo, "sug");
            adjust_sug = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(adjustGo, "sug/tx_suggestion");

            mTimusGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Titmus");
            timusTx1 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Titmus/tx_1");
            timusTx2 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Titmus/tx_2");
            timusTx3 = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Titmus/tx_3");
            timusTxSuggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/Titmus/tx_suggestion");

            mBigStereoscopicGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/BigStereoscopic");
            mtx_BigStereoscopic = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/BigStereoscopic/tx_BigStereoscopic");
            BigStereoscopicTxSuggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/BigStereoscopic/tx_suggestion");

            mDynamicStereoscopic = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/DynamicStereoscopic");
            mtx_DynamicStereoscopic = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/DynamicStereoscopic/tx_BigStereoscopic");
            DynamicStereoscopicTxSuggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/DynamicStereoscopic/tx_suggestion");

            suggestionGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Suggestion");
            tx_suggestio = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(suggestionGo, "tx_suggestion");

            tx_Title = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/tx_Title");

            // Eight row objects under TVPSCheck. RefreshCheckRecord writes into the
            // TextMeshProUGUI on each child of a row, so the children themselves are not cached.
            tvpsGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck");
            tvps_OneGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/One");
            tvps_TwoGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Two");
            tvps_ThreeGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Three");
            tvps_FourGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Four");
            tvps_FiveGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Five");
            tvps_SixGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Six");
            tvps_SevenGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Seven");
            tvps_EightGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/TVPSCheck/Eight");

            // The 3 m and 40 cm rows use the same child names, tx_rds and tx_suggestion, under
            // different parents.
            rds_3mGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/RDSCheck_3m");
            tx_rds_3m = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/RDSCheck_3m/tx_rds");
            tx_rds_3m_suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/RDSCheck_3m/tx_suggestion");

            rds_40cmGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/RDSCheck_40cm");
            tx_rds_40cm = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/RDSCheck_40cm/tx_rds");
            tx_rds_40cm_suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Scroll View/Viewport/Content/RDSCheck_40cm/tx_suggestion");
        }

        /// <summary>
        /// Set from UserManager.reportTitle on every OnShow, independently of the record data.
        /// </summary>
        TMPro.TextMeshProUGUI tx_Title;

        /// <summary>
        /// Row objects for the eight TVPS result strings: Dis, Men, Spa, Con, Seq, Fgr, Clo and
        /// Sum, in that order.
        /// </summary>
        GameObject tvpsGo;
        GameObject tvps_OneGo;
        GameObject tvps_TwoGo;
        GameObject tvps_ThreeGo;
        GameObject tvps_FourGo;
        GameObject tvps_FiveGo;
        GameObject tvps_SixGo;
        GameObject tvps_SevenGo;
        GameObject tvps_EightGo;

        /// <summary>
        /// Distance rows of the stereopsis test. Each row is toggled by its own value being
        /// non-zero.
        /// </summary>
        GameObject rds_3mGo;
        TMPro.TextMeshProUGUI tx_rds_3m;
        TMPro.TextMeshProUGUI tx_rds_3m_suggestion;
        GameObject rds_40cmGo;
        TMPro.TextMeshProUGUI tx_rds_40cm;
        TMPro.TextMeshProUGUI tx_rds_40cm_suggestion;

        /// <summary>
        /// Adds the three button listeners. It reads the button fields, so Init must already have
        /// filled them. Unity's AddListener appends, so each extra call registers the handlers
        /// again.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            mSaveBtn.onClick.AddListener(OnSave);
            mPrintBtn.onClick.AddListener(OnPrint);
            mOnePagePrintBtn.onClick.AddListener(OnOnePagePrint);
        }

        /// <summary>
        /// Resets the title and then picks which request to send from the panel parameter. The
        /// panel content itself is filled later through RefreshView with the returned record.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            tx_Title.text = SQSingleton<UserManager>.Instance.reportTitle;
            // A parameter of another type, or none at all, leaves mParam null and no request is
            // sent. The view then keeps whatever it showed before.
            mParam = m_params as CheckRecordInfoViewData;
            if (mParam == null)
                return;
            // Preview sends the ready-made Req from the parameter with the command pair
            // 10135/20135 and skips the normal request.
            if (mParam.IsPreview)
            {
                NetWorkManager.Instance.SendCmd(10135, 20135, mParam.Req);
                return;
            }
            // The normal path builds the record request from the list item's People and Checkid
            // and sends it with the pair 10131/20131.
            IxriTro.Record.CheckIdReq req = new IxriTro.Record.CheckIdReq { People = mParam.Item.People, Checkid = mParam.Item.Checkid };
            NetWorkManager.Instance.SendCmd(10131, 20131, req);
        }

        /// <summary>
        /// Stores the record first, because RefreshBase and RefreshCheckRecord read only mCurData.
        /// Base info is filled before the test sections.
        /// </summary>
        public void RefreshView(IxriTro.Record.CheckIdSuc data)
        {
            mCurData = data;
            RefreshBase();
            RefreshCheckRecord();
        }
        /// <summary>
        /// Fills the header and person data from mCurData. It expects mCurData, Peopleinfo and
        /// People to be non-null.
        /// </summary>
        void RefreshBase()
        {
            // Createtime is cast to long and formatted with the spaced date pattern, after the
            // fixed prefix text.
            tx_Time.SetText("检查日期：" + Tool.GetDateStr((long)mCurData.Createtime, "yyyy - MM - dd HH:mm:ss"));
            tx_name.SetText(mCurData.Peopleinfo.Realname);
            // Sex accepts both the code "0" and the literal "男" as the first value. Any other
            // value, including null or empty, shows "女".
            tx_sex.SetText(mCurData.Peopleinfo.Sex == "0" || mCurData.Peopleinfo.Sex == "男" ? "男" : "女");
            tx_phone.SetText(mCurData.Peopleinfo.Telphone);
            GameObjectTool.SetActiveSelf(tx_phone.gameObject, false);
            // Age is the difference of calendar years only, with no month or day check. A birth
            // year 10 below the current year shows 10 followed by 岁, even before that year's
            // birthday.
            tx_birthday.SetText(((DateTime.Now.Year - Tool.GetDateTime((Int64)mCurData.Peopleinfo.Birthday).Year).ToString() + "岁"));
            tx_LyOD.SetText(mCurData.Peopleinfo.Lrighteye);
            tx_LyOS.SetText(mCurData.Peopleinfo.Llefteye);
            tx_JZOD.SetText(mCurData.Peopleinfo.Jrighteye);
            tx_JZOS.SetText(mCurData.Peopleinfo.Jlefteye);
            tx_QGOD.SetText(mCurData.Peopleinfo.Rquguang);
            tx_QGOS.SetText(mCurData.Peopleinfo.Lquguang);
            tx_LQGDS.SetText(mCurData.Peopleinfo.Lds);
            tx_RQGDS.SetText(mCurData.Peopleinfo.Rds);
            tx_LQGDC.SetText(mCurData.Peopleinfo.Ldc);
            tx_RQGDC.SetText(mCurData.Peopleinfo.Rdc);
            // Peopletype 1 turns the amblyopia section on. Any other value hides it without
            // clearing its earlier labels.
            if (mCurData.People.Peopletype == 1)
            {
                // Eyetypeid indexes this four-entry array, so values 0 to 3 are expected, and 3
                // maps to a blank.
                string[] eyeSideStr = new string[] { "左眼", "右眼", "双眼", " " };
                tx_RS_Reson.SetText(mCurData.Peopleinfo.Resion);
                tx_RS_EyeSide.SetText(eyeSideStr[mCurData.Peopleinfo.Eyetypeid]);
                // Nystagmus 0 shows "否" and any other value shows "是".
                tx_RS_Nystagmus.SetText(mCurData.Peopleinfo.Nystagmus == 0 ? "否" : "是");
                amblyopiaGo.SetActive(true);
            }
            else
            {
                amblyopiaGo.SetActive(false);
            }
        }

        /// <summary>
        /// 数据更新视图
        /// </summary>
        private void RefreshCheckRecord()
        {
            // Formats a signed number. Zero becomes "0". Otherwise the prefix is L/R for a
            // positive value or R/L for a negative one, followed by the absolute value with two
            // decimals. For example, 1.5 gives L/R1.50 and -0.25 gives R/L0.25.
            string GetVerticalType(float value)
            {
                if (value == 0f)
                {
                    return "0";
                }
                return (value > 0f ? "L/R" : "R/L") + Mathf.Abs(value).ToString("f2");
            }

            // Same as GetVerticalType with the two prefixes swapped. It is used only for the
            // left-eye grid of the two-eye layout, where 1.5 gives R/L1.50.
            string GetVerticalTypeLeft(float value)
            {
                if (value == 0f)
                {
                    return "0";
                }
                return (value > 0f ? "R/L" : "L/R") + Mathf.Abs(value).ToString("f2");
            }

            #region 4prism
            // Every section below follows the same pattern. It is shown only when its Is flag
            // equals 1 and its data object is non-null, and its labels are written only then, so a
            // hidden section keeps its earlier text.
            bool isWorth = mCurData.IsSimultaneousVision == 1 && mCurData.MSimultaneous != null;
            worth4Go.SetActive(isWorth);
            if (isWorth)
            {
                string LeftScore = "";
                string RightScore = "";
                string DoubleScore = "";
                // The value 999 leaves a score empty, so it is dropped from the joined text. Any
                // other value is shifted by 2 and capped at 5, so 1 shows 3 and 4 shows 5.
                if (mCurData.MSimultaneous.Simultaneous != 999)
                {
                    LeftScore = mCurData.MSimultaneous.Simultaneous + 2 >= 5 ? "5" : (mCurData.MSimultaneous.Simultaneous + 2).ToString();
                }
                if (mCurData.MSimultaneous.Simultaneous1 != 999)
                {
                    RightScore = mCurData.MSimultaneous.Simultaneous1 + 2 >= 5 ? "5" : (mCurData.MSimultaneous.Simultaneous1 + 2).ToString();
                }
                if (mCurData.MSimultaneous.Simultaneous3 != 999)
                {
                    DoubleScore = mCurData.MSimultaneous.Simultaneous3 + 2 >= 5 ? "5" : (mCurData.MSimultaneous.Simultaneous3 + 2).ToString();
                }


                // Scores are joined with slashes in the order double, right, left. With
                // Simultaneous3 at 0, Simultaneous1 at 999 and Simultaneous at 1, the text is 2/3.
                // If all three are 999, the label is empty.
                List<string> scoreList = new List<string>();
                if (!string.IsNullOrEmpty(DoubleScore)) { scoreList.Add(DoubleScore); }
                if (!string.IsNullOrEmpty(RightScore)) { scoreList.Add(RightScore); }
                if (!string.IsNullOrEmpty(LeftScore)) { scoreList.Add(LeftScore); }

                string worth4_result = string.Join("/", scoreList);
                tx_worth4.SetText(worth4_result);
                tx_worth4_reference.SetText(mCurData.MSimultaneous.Simultsug);
            }

            isWorth = mCurData.IsEyePosition == 1 && mCurData.MEyePosition != null;
            eyeposGo.SetActive(isWorth);
            if (isWorth)
            {
                // code picks the layout: 2 when both strings are non-empty, 1 when only
                // HorizontalAnisometric is non-empty, and 0 otherwise.
                int code = 0;
                if (!string.IsNullOrEmpty(mCurData.MEyePosition.HorizontalAnisometric) && !string.IsNullOrEmpty(mCurData.MEyePosition.VerticalAnisometric))
                {
                    code = 2;
                }
                else if (!string.IsNullOrEmpty(mCurData.MEyePosition.HorizontalAnisometric))
                {
                    code = 1;
                }
                else
                {
                    code = 0;
                }

                // code 2 shows the two-eye grid and hides the single grid. Codes 0 and 1 do the
                // reverse.
                GameObjectTool.SetActiveSelf(eye_Both, code > 1);
                GameObjectTool.SetActiveSelf(eye_Single, code < 2);
                switch (code)
                {
                    // Case 0 is reached whenever the horizontal string is empty, so it expects the
                    // vertical string to be present.
                    case 0:
                        // The sprite is loaded from Resources for each layout: yanwei_youyan for
                        // case 0, yanwei_zuoyan for case 1 and yanwei_shuangyan for case 2.
                        eyeImg.sprite = Resources.Load<Sprite>("Texture/CheckRecord/yanwei_youyan");
                        // The string is split on '|' into items, and each item on ',' into a label
                        // and a number. Items that do not split into exactly two parts are
                        // dropped, so at least nine well-formed items are needed for indexes 0 to
                        // 8 below.
                        var pairs = mCurData.MEyePosition.VerticalAnisometric.Split('|').Select(s1 => s1.Split(',')).Where(parts1 => parts1.Length == 2).Select(parts1 => (parts1[0], parts1[1])).ToList();
                        // A label of "0" is dropped and the formatted number is appended. So the
                        // item 3,1.5 shows 3L/R1.50, and 0,0 shows 0. float.Parse uses the current
                        // culture's number format.
                        eye_Single_Zero.text = (pairs[0].Item1 == "0" ? "" : pairs[0].Item1) + GetVerticalType(float.Parse(pairs[0].Item2));
                        eye_Single_Up.text = (pairs[1].Item1 == "0" ? "" : pairs[1].Item1) + GetVerticalType(float.Parse(pairs[1].Item2));
                        eye_Single_Down.text = (pairs[2].Item1 == "0" ? "" : pairs[2].Item1) + GetVerticalType(float.Parse(pairs[2].Item2));
                        eye_Single_Left.text = (pairs[3].Item1 == "0" ? "" : pairs[3].Item1) + GetVerticalType(float.Parse(pairs[3].Item2));
                        eye_Single_Right.text = (pairs[4].Item1 == "0" ? "" : pairs[4].Item1) + GetVerticalType(float.Parse(pairs[4].Item2));
                        eye_Single_leftUp.text = (pairs[5].Item1 == "0" ? "" : pairs[5].Item1) + GetVerticalType(float.Parse(pairs[5].Item2));
                        eye_Single_leftDown.text = (pairs[6].Item1 == "0" ? "" : pairs[6].Item1) + GetVerticalType(float.Parse(pairs[6].Item2));
                        eye_Single_RightUp.text = (pairs[7].Item1 == "0" ? "" : pairs[7].Item1) + GetVerticalType(float.Parse(pairs[7].Item2));
                        eye_Single_RightDown.text = (pairs[8].Item1 == "0" ? "" : pairs[8].Item1) + GetVerticalType(float.Parse(pairs[8].Item2));
                        break;
                    // Case 1 fills the same single grid from the horizontal string with the same
                    // formatting, and sets its sprite after the labels.
                    case 1:
                        var pairs3 = mCurData.MEyePosition.HorizontalAnisometric.Split('|').Select(s => s.Split(',')).Where(parts => parts.Length == 2).Select(parts => (parts[0], parts[1])).ToList();
                        eye_Single_Zero.text = (pairs3[0].Item1 == "0" ? "" : pairs3[0].Item1) + GetVerticalType(float.Parse(pairs3[0].Item2));
                        eye_Single_Up.text = (pairs3[1].Item1 == "0" ? "" : pairs3[1].Item1) + GetVerticalType(float.Parse(pairs3[1].Item2));
                        eye_Single_Down.text = (pairs3[2].Item1 == "0" ? "" : pairs3[2].Item1) + GetVerticalType(float.Parse(pairs3[2].Item2));
                        eye_Single_Left.text = (pairs3[3].Item1 == "0" ? "" : pairs3[3].Item1) + GetVerticalType(float.Parse(pairs3[3].Item2));
                        eye_Single_Right.text = (pairs3[4].Item1 == "0" ? "" : pairs3[4].Item1) + GetVerticalType(float.Parse(pairs3[4].Item2));
                        eye_Single_leftUp.text = (pairs3[5].Item1 == "0" ? "" : pairs3[5].Item1) + GetVerticalType(float.Parse(pairs3[5].Item2));
                        eye_Single_leftDown.text = (pairs3[6].Item1 == "0" ? "" : pairs3[6].Item1) + GetVerticalType(float.Parse(pairs3[6].Item2));
                        eye_Single_RightUp.text = (pairs3[7].Item1 == "0" ? "" : pairs3[7].Item1) + GetVerticalType(float.Parse(pairs3[7].Item2));
                        eye_Single_RightDown.text = (pairs3[8].Item1 == "0" ? "" : pairs3[8].Item1) + GetVerticalType(float.Parse(pairs3[8].Item2));
                        eyeImg.sprite = Resources.Load<Sprite>("Texture/CheckRecord/yanwei_zuoyan");
                        break;
                    // Case 2 fills the right-eye grid from the vertical string and the left-eye
                    // grid from the horizontal string.
                    case 2:
                        eyeImg.sprite = Resources.Load<Sprite>("Texture/CheckRecord/yanwei_shuangyan");
                        var pairs1 = mCurData.MEyePosition.VerticalAnisometric.Split('|').Select(s1 => s1.Split(',')).Where(parts1 => parts1.Length == 2).Select(parts1 => (parts1[0], parts1[1])).ToList();
                        eye_Both_right_Zero.text = (pairs1[0].Item1 == "0" ? "" : pairs1[0].Item1) + GetVerticalType(float.Parse(pairs1[0].Item2));
                        eye_Both_right_Up.text = (pairs1[1].Item1 == "0" ? "" : pairs1[1].Item1) + GetVerticalType(float.Parse(pairs1[1].Item2));
                        eye_Both_right_Down.text = (pairs1[2].Item1 == "0" ? "" : pairs1[2].Item1) + GetVerticalType(float.Parse(pairs1[2].Item2));
                        eye_Both_right_Left.text = (pairs1[3].Item1 == "0" ? "" : pairs1[3].Item1) + GetVerticalType(float.Parse(pairs1[3].Item2));
                        eye_Both_right_Right.text = (pairs1[4].Item1 == "0" ? "" : pairs1[4].Item1) + GetVerticalType(float.Parse(pairs1[4].Item2));
                        eye_Both_right_leftUp.text = (pairs1[5].Item1 == "0" ? "" : pairs1[5].Item1) + GetVerticalType(float.Parse(pairs1[5].Item2));
                        eye_Both_right_leftDown.text = (pairs1[6].Item1 == "0" ? "" : pairs1[6].Item1) + GetVerticalType(float.Parse(pairs1[6].Item2));
                        eye_Both_right_RightUp.text = (pairs1[7].Item1 == "0" ? "" : pairs1[7].Item1) + GetVerticalType(float.Parse(pairs1[7].Item2));
                        eye_Both_right_RightDown.text = (pairs1[8].Item1 == "0" ? "" : pairs1[8].Item1) + GetVerticalType(float.Parse(pairs1[8].Item2));

                        var pairs2 = mCurData.MEyePosition.HorizontalAnisometric.Split('|').Select(s => s.Split(',')).Where(parts => parts.Length == 2).Select(parts => (parts[0], parts[1])).ToList();
                        // Left-eye labels keep a "0" label and add a space before the swapped
                        // prefix. So 3,1.5 shows 3 R/L1.50, and 0,0 shows 0 0.
                        eye_Both_left_Zero.text = pairs2[0].Item1+" " + GetVerticalTypeLeft(float.Parse(pairs2[0].Item2));
                        eye_Both_left_Up.text = pairs2[1].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[1].Item2));
                        eye_Both_left_Down.text = pairs2[2].Item1 + " " + GetVerticalTypeLeft(float.Parse((pairs2[2].Item2)));
                        eye_Both_left_Left.text = pairs2[3].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[3].Item2));
                        eye_Both_left_Right.text = pairs2[4].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[4].Item2));
                        eye_Both_left_leftUp.text = pairs2[5].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[5].Item2));
                        eye_Both_left_leftDown.text = pairs2[6].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[6].Item2));
                        eye_Both_left_RightUp.text = pairs2[7].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[7].Item2));
                        eye_Both_left_RightDown.text = pairs2[8].Item1 + " " + GetVerticalTypeLeft(float.Parse(pairs2[8].Item2));
                        break;

                }
                eyePos_Suggestion.SetText(mCurData.MEyePosition.Eyesug);
            }

            // This section needs a non-empty SeparateBreak, so blend data without that value hides
            // it.
            isWorth = mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null && !string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak);
            blendGo.SetActive(isWorth);
            if (isWorth)
            {
                // Blur, break and restore each show "-" when equal to the empty string, and are
                // joined with slashes. Blur "", break 12 and restore 8 give -/12/8.
                tx_spread.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null ? "--" : (mCurData.MBlendDetection.SeparateBlur == "" ? "-" : mCurData.MBlendDetection.SeparateBlur) + "/" + (mCurData.MBlendDetection.SeparateBreak == "" ? "-" : mCurData.MBlendDetection.SeparateBreak) + "/" + (mCurData.MBlendDetection.SeparateRestore == "" ? "-" : mCurData.MBlendDetection.SeparateRestore));
                tx_gather.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null ? "--" : (mCurData.MBlendDetection.ConvergeBlur == "" ? "-" : mCurData.MBlendDetection.ConvergeBlur) + "/" + (mCurData.MBlendDetection.ConvergeBreak == "" ? "-" : mCurData.MBlendDetection.ConvergeBreak) + "/" + (mCurData.MBlendDetection.ConvergeRestore == "" ? "-" : mCurData.MBlendDetection.ConvergeRestore));
                tx_gather_reference.SetText(mCurData.MBlendDetection.BlendSug);
            }

            // The same rule applies to the set ending in 3, which is gated by SeparateBreak3
            // alone. Either blend section can therefore show without the other.
            isWorth = mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null && !string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak3);
            blendGo3.SetActive(isWorth);
            if (isWorth)
            {
                tx_spread3.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null ? "--" : (mCurData.MBlendDetection.SeparateBlur3 == "" ? "-" : mCurData.MBlendDetection.SeparateBlur3) + "/" + (mCurData.MBlendDetection.SeparateBreak3 == "" ? "-" : mCurData.MBlendDetection.SeparateBreak3) + "/" + (mCurData.MBlendDetection.SeparateRestore3 == "" ? "-" : mCurData.MBlendDetection.SeparateRestore3));
                tx_gather3.SetText(mCurData.IsBlendDetection == 0 || mCurData.MBlendDetection == null ? "--" : (mCurData.MBlendDetection.ConvergeBlur3 == "" ? "-" : mCurData.MBlendDetection.ConvergeBlur3) + "/" + (mCurData.MBlendDetection.ConvergeBreak3 == "" ? "-" : mCurData.MBlendDetection.ConvergeBreak3) + "/" + (mCurData.MBlendDetection.ConvergeRestore3 == "" ? "-" : mCurData.MBlendDetection.ConvergeRestore3));
                tx_gather_reference3.SetText(mCurData.MBlendDetection.BlendSug3);
            }

            isWorth = mCurData.IsSignalToNoiseRatioCheck == 1 && mCurData.MSignalToNoiseRatio != null;
            xinzaobiGo.SetActive(isWorth);
            if (isWorth)
            {
                // Shows Motionresultright before Motionresult, separated by a slash.
                tx_xinzaobi.SetText(
                    (mCurData.IsSignalToNoiseRatioCheck == 0 || mCurData.MSignalToNoiseRatio == null
                        ? "--" : mCurData.MSignalToNoiseRatio.Motionresultright
                    ) + "/" + (
                    mCurData.IsSignalToNoiseRatioCheck == 0 || mCurData.MSignalToNoiseRatio == null
                        ? "--" : mCurData.MSignalToNoiseRatio.Motionresult
                    ));
                tx_xinzaobi_reference.SetText(mCurData.MSignalToNoiseRatio.SignalSug);
            }

            isWorth = mCurData.IsAnisomorphism == 1 && mCurData.MAnisomorphism != null;
            budengxiangGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_budengxiang.SetText(mCurData.IsAnisomorphism == 0 || mCurData.MAnisomorphism == null ? "--" : mCurData.MAnisomorphism.Result);
                tx_budengxiang_reference.SetText(mCurData.MAnisomorphism.AnisomoSug);
            }

            isWorth = mCurData.IsVergenceSensitivityCheck == 1 && mCurData.MVergence != null;
            vergenceSensitivityGo.SetActive(isWorth);
            if (isWorth)
            {
                // Result and Reactiontime are joined with "cpm/", so 20 and 3.5 show 20cpm/3.5.
                tx_vergence_sensitivity.SetText(
                    mCurData.IsVergenceSensitivityCheck == 0 || mCurData.MVergence == null
                        ? "--" : mCurData.MVergence.Result+"cpm/"+mCurData.MVergence.Reactiontime
                    );
                tx_vergence_sensitivity_Suggesiton.SetText(mCurData.MVergence.VergenceSug);
            }

            isWorth = mCurData.IsContratSensitivityCheck == 1 && mCurData.MContrat != null;
            contrastSensitivityGo.SetActive(isWorth);
            if (isWorth)
            {
                // The chart is rebuilt before the reference text is written.
                ShowChart(mCurData.MContrat);

                tx_contrast_sensitivity_reference.SetText(mCurData.MContrat.ContrastSug);
            }

            isWorth = mCurData.IsColorVisionCheck == 1 && mCurData.MColor != null;
            colorvisionGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_colorvision.SetText(
                    mCurData.IsColorVisionCheck == 0 || mCurData.MColor == null
                        ? "--" : mCurData.MColor.ColorVision
                    );
                tx_colorvision_Suggestion.SetText(mCurData.MColor.ColorSug);
            }

            isWorth = mCurData.IsGazeCheck == 1 && mCurData.MGaze != null;
            zhuShiGo.SetActive(isWorth);
            if (isWorth)
            {
                // The gaze view is built first; it also writes the six percentage labels. The
                // suggestion is set afterwards.
                ShowEyeStareRecordView(mCurData.MGaze);
                tx_zhushi_sug.SetText(mCurData.MGaze.GazeSug);
            }

            isWorth = mCurData.IsScanningCheck == 1 && mCurData.MScanning != null;
            saoShiGo.SetActive(isWorth);
            if (isWorth)
            {
                // The scan thumbnail is rebuilt before the count label is written.
                ShowEyeScanRecordView(mCurData.MScanning);
                tx_saoShi_result.SetText(mCurData.MScanning.Correctnum.ToString() ?? "");
                tx_saoShi_reference.SetText(mCurData.MScanning.ScanningSug);
            }

            isWorth = mCurData.IsFollowTheInspectionCheck == 1 && mCurData.MFollow != null;
            genSuiGo.SetActive(isWorth);
            if (isWorth)
            {
                // ShowFollowData writes tx_gensui_result itself. Here only the reference text is
                // set.
                ShowFollowData(mCurData.MFollow);
                tx_gensui_reference.SetText(mCurData.MFollow.FollowSug);
            }

            isWorth = mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null;
            readGo.SetActive(isWorth);
            if (isWorth)
            {
                // The reading section has no text labels of its own and shows only the two traces.
                ShowReadData(mCurData.MReading);
            }

            // The adjust section shows when any one of the three eye records is present. Each row
            // is then toggled on its own below.
            isWorth = mCurData.IsRightEye == 1 && mCurData.MRightEye != null ||
                mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null ||
                mCurData.IsBothEye == 1 && mCurData.MBothEye != null;
            adjustGo.SetActive(isWorth);
            if (isWorth)
            {
                // GoggleNum is indexed by Difficultlens, with values 0 to 3. EArray is indexed by
                // Picsize when Picsizetype is 0, and EArrayFt by Picsize minus 6 otherwise.
                string[] GoggleNum = new string[] { "/", "+", "-", "±" };
                string[] EArray = new string[] { "0.1", "0.12", "0.15", "0.2", "0.25", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0", "1.2", "1.5" };
                string[] EArrayFt = new string[] { "20/50", "20/40", "20/30" };
                // Counts the active rows so the section can be resized after all three are
                // processed.
                int hasItemcount = 0;
                string AdjustsugRight = "";
                string AdjustsugLeft = "";
                string AdjustsugDouble = "";
                isWorth = mCurData.IsRightEye == 1 && mCurData.MRightEye != null;
                adjust_Item_right.SetActive(isWorth);
                if (isWorth)
                {
                    AdjustsugRight = mCurData.MRightEye.AdjustSug == null ? "" : mCurData.MRightEye.AdjustSug;
                    Logger.Log("right===" + AdjustsugRight);
                    // An index past the end of the array falls back to the first entry.
                    // Picsizetype 0 with Picsize 20 shows 0.1, and Picsizetype 1 with Picsize 7
                    // uses index 1 and shows 20/40.
                    adjust_Item_right_tx_Esize.SetText(mCurData.MRightEye.Picsizetype == 0 ? (mCurData.MRightEye.Picsize < EArray.Count() ? EArray[mCurData.MRightEye.Picsize] : EArray[0]) : ((mCurData.MRightEye.Picsize - 6 < EArrayFt.Count() ? EArrayFt[mCurData.MRightEye.Picsize - 6] : EArrayFt[0])));
                    // Examperiod is shown with a cpm suffix. The same formatting is repeated for
                    // the left and both-eye rows.
                    adjust_Item_right_tx_cycle.SetText(mCurData.MRightEye.Examperiod.ToString() + "cpm");
                    adjust_Item_right_tx_lens.SetText(GoggleNum[mCurData.MRightEye.Difficultlens]);
                    hasItemcount++;
                }

                isWorth = mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null;
                adjust_Item_left.SetActive(isWorth);
                if (isWorth)
                {
                    AdjustsugLeft = mCurData.MLeftEye.AdjustSug == null ? "" : mCurData.MLeftEye.AdjustSug;
                    Logger.Log("left===" + AdjustsugLeft);
                    adjust_Item_left_tx_Esize.SetText(mCurData.MLeftEye.Picsizetype == 0 ? (mCurData.MLeftEye.Picsize < EArray.Count() ? EArray[mCurData.MLeftEye.Picsize] : EArray[0]) : ((mCurData.MLeftEye.Picsize - 6 < EArrayFt.Count() ? EArrayFt[mCurData.MLeftEye.Picsize - 6] : EArrayFt[0])));
                    adjust_Item_left_tx_cycle.SetText(mCurData.MLeftEye.Examperiod.ToString() + "cpm");
                    adjust_Item_left_tx_lens.SetText(GoggleNum[mCurData.MLeftEye.Difficultlens]);
                    hasItemcount++;
                }

                isWorth = mCurData.IsBothEye == 1 && mCurData.MBothEye != null;
                adjust_Item_double.SetActive(isWorth);
                if (isWorth)
                {
                    AdjustsugDouble = mCurData.MBothEye.AdjustSug == null ? "" : mCurData.MBothEye.AdjustSug;
                    Logger.Log("both===" + AdjustsugDouble);
                    adjust_Item_double_tx_Esize.SetText(mCurData.MBothEye.Picsizetype == 0 ? (mCurData.MBothEye.Picsize < EArray.Count() ? EArray[mCurData.MBothEye.Picsize] : EArray[0]) : ((mCurData.MBothEye.Picsize - 6 < EArrayFt.Count() ? EArrayFt[mCurData.MBothEye.Picsize - 6] : EArrayFt[0])));
                    adjust_Item_double_tx_cycle.SetText(mCurData.MBothEye.Examperiod.ToString() + "cpm");
                    adjust_Item_double_tx_lens.SetText(GoggleNum[mCurData.MBothEye.Difficultlens]);
                    hasItemcount++;
                }

                // With one row the prefab sizes are kept. With n rows (two or three), the
                // suggestion height becomes 117 + (n-1) * 113 and the section becomes 1680 wide
                // and 254 + (n-1) * 251 tall. Two rows give 230 and 505; three rows give 343 and
                // 756.
                if (hasItemcount > 0)
                {
                    switch (hasItemcount)
                    {
                        case 1:
                            break;
                        case 2:
                            {
                                //两个item
                                Vector2 v1 = adjust_sug_go.transform.GetComponent<RectTransform>().sizeDelta;
                                v1.y = 117 + (hasItemcount - 1) * 113;
                                adjust_sug_go.transform.GetComponent<RectTransform>().sizeDelta = v1;
                                adjustGo.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(1680, 254 + (hasItemcount - 1) * (113 + 138));
                            }
                            break;
                        case 3:
                            {
                                //3个item
                                Vector2 v1 = adjust_sug_go.transform.GetComponent<RectTransform>().sizeDelta;
                                v1.y = 117 + (hasItemcount - 1) * 113;
                                adjust_sug_go.transform.GetComponent<RectTransform>().sizeDelta = v1;
                                adjustGo.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(1680, 254 + (hasItemcount - 1) * (113 + 138));
                            }
                            break;
                    }
                }

                // Only one suggestion is shown, preferring right, then left, then both eyes. A
                // null AdjustSug was turned into empty text above, so these comparisons work for
                // absent rows.
                if (AdjustsugRight != "")
                {
                    adjust_sug.SetText(AdjustsugRight);
                }
                else if (AdjustsugLeft != "")
                {
                    adjust_sug.SetText(AdjustsugLeft);
                }
                else
                {
                    adjust_sug.SetText(AdjustsugDouble);
                }
            }

            // The perception sections show Result from their check object but take the reference
            // text from a field on mCurData itself.
            isWorth = mCurData.IsDiscriminative == 1 && mCurData.MDiscriminativeAbilityCheck != null;
            discriminativeAbilityGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_discriminativeAbility.SetText(mCurData.IsDiscriminative == 0 || mCurData.MDiscriminativeAbilityCheck == null ? "--" : mCurData.MDiscriminativeAbilityCheck.Result);
                tx_discriminativeAbility_reference.SetText(mCurData.DiscriminativeReference);
            }

            isWorth = mCurData.IsMemory == 1 && mCurData.MMemoryAbilityCheck != null;
            memoryAbilityGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_memoryAbility.SetText(mCurData.IsMemory == 0 || mCurData.MMemoryAbilityCheck == null ? "--" : mCurData.MMemoryAbilityCheck.Result);
                tx_memoryAbility_reference.SetText(mCurData.MemoryReference);
            }

            isWorth = mCurData.IsDiscrimination == 1 && mCurData.MDiscriminationAbilityCheck != null;
            discriminationAbilityGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_discriminationAbility.SetText(mCurData.IsDiscrimination == 0 || mCurData.MDiscriminationAbilityCheck == null ? "--" : mCurData.MDiscriminationAbilityCheck.Result);
                tx_discriminationAbility_reference.SetText(mCurData.DiscriminationReference);
            }

            isWorth = mCurData.IsReplication == 1 && mCurData.MReplicationCapabilityCheck != null;
            replicationCapabilityGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_replicationCapability.SetText(mCurData.IsReplication == 0 || mCurData.MReplicationCapabilityCheck == null ? "--" : mCurData.MReplicationCapabilityCheck.Result);
                tx_replicationCapability_reference.SetText(mCurData.ReplicationReference);
            }

            isWorth = mCurData.IsProfileInspection == 1 && mCurData.MVisualProfileInspection != null;
            visualProfileInspectionGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_visualProfileInspection.SetText(mCurData.IsProfileInspection == 0 || mCurData.MVisualProfileInspection == null ? "--" : mCurData.MVisualProfileInspection.Result);
                tx_visualProfileInspection_reference.SetText(mCurData.ProfileInspectionReference);
            }

            isWorth = mCurData.IsSpatialOrientation == 1 && mCurData.MSpatialOrientationCheck != null;
            spatialOrientationGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_spatialOrientation.SetText(mCurData.IsSpatialOrientation == 0 || mCurData.MSpatialOrientationCheck == null ? "--" : mCurData.MSpatialOrientationCheck.Result);
                tx_spatialOrientation_reference.SetText(mCurData.SpatialOrientationReference);
            }

            isWorth = mCurData.IsDetailed == 1 && mCurData.MDetailedAbilityCheck != null;
            detailedAbilityGo.SetActive(isWorth);
            if (isWorth)
            {
                tx_detailedAbility.SetText(mCurData.IsDetailed == 0 || mCurData.MDetailedAbilityCheck == null ? "--" : mCurData.MDetailedAbilityCheck.Result);
                tx_detailedAbility_reference.SetText(mCurData.DetailedReference);
            }

            // The three Titmus labels take Fly, Animal and Circle, and the suggestion comes from
            // TitmusSug.
            isWorth = mCurData.IsTitmusCheck == 1 && mCurData.MTitmusCheck != null;
            mTimusGo.SetActive(isWorth);
            if (isWorth)
            {
                timusTx1.SetText(mCurData.IsTitmusCheck == 0 || mCurData.MTitmusCheck == null ? "--" : mCurData.MTitmusCheck.Fly);
                timusTx2.SetText(mCurData.IsTitmusCheck == 0 || mCurData.MTitmusCheck == null ? "--" : mCurData.MTitmusCheck.Animal);
                timusTx3.SetText(mCurData.IsTitmusCheck == 0 || mCurData.MTitmusCheck == null ? "--" : mCurData.MTitmusCheck.Circle);
                timusTxSuggestion.SetText(mCurData.MTitmusCheck.TitmusSug);
            }

            isWorth = mCurData.IsDynamicStere == 1 && mCurData.MDynamicStereCheck != null;
            mDynamicStereoscopic.SetActive(isWorth);
            if (isWorth)
            {
                mtx_DynamicStereoscopic.SetText(mCurData.IsDynamicStere == 0 || mCurData.MDynamicStereCheck == null ? "--" : mCurData.MDynamicStereCheck.Result);
                DynamicStereoscopicTxSuggestion.SetText(mCurData
                    .MDynamicStereCheck.NormalSug);
            }

            // The large-stereo section reads Result and NormalSug in the same way as the dynamic
            // section above.
            isWorth = mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null;
            mBigStereoscopicGo.SetActive(isWorth);
            if (isWorth)
            {
                mtx_BigStereoscopic.SetText(mCurData.IsLargeStere == 0 || mCurData.MLargeStereCheck == null ? "--" : mCurData.MLargeStereCheck.Result);
                BigStereoscopicTxSuggestion.SetText(mCurData.MLargeStereCheck.NormalSug);
            }

            // Both distance rows are hidden when the test is absent. Inside the branch each row is
            // toggled on its own value.
            isWorth = mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null;
            rds_40cmGo.SetActive(isWorth);
            rds_3mGo.SetActive(isWorth);
            if (isWorth)
            {
                // A value of 0 hides the 40 cm row. Otherwise the number is shown with a trailing
                // double-quote mark, so 40 shows 40".
                if (mCurData.MStereopsis.Stereoscopic == 0)
                {
                    rds_40cmGo.SetActive(false);
                }
                else
                {
                    rds_40cmGo.SetActive(true);
                    tx_rds_40cm.text = mCurData.MStereopsis.Stereoscopic + "\"";
                    tx_rds_40cm_suggestion.SetText(mCurData.MStereopsis.StereSug);
                }
                // The 3 m row applies the same rule to Stereoscopic3 and StereSug3.
                if (mCurData.MStereopsis.Stereoscopic3 == 0)
                {
                    rds_3mGo.SetActive(false);
                }
                else
                {
                    rds_3mGo.SetActive(true);
                    tx_rds_3m.text = mCurData.MStereopsis.Stereoscopic3 + "\"";
                    tx_rds_3m_suggestion.SetText(mCurData.MStereopsis.StereSug3);
                }
            }

            isWorth = mCurData.IsVisualPerception == 1 && mCurData.MVisualPerceptionCheck != null;
            tvpsGo.SetActive(isWorth);
            if (isWorth)
            {
                string[] strArray;
                // Each of the first seven rows is skipped when its value is the text "999", which
                // leaves that row's earlier labels in place.
                if (mCurData.MVisualPerceptionCheck.Dis != "999")
                {
                    // The comma-separated parts go into the row's children in order. The last
                    // child gets the rank label of the part at its index, not the raw part. For a
                    // three-child row, "12,85,2" writes 12, 85 and the label for 2. The string
                    // needs at least as many parts as the row has children.
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Dis);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_OneGo.transform.childCount; i++)
                        {
                            if (i == tvps_OneGo.transform.childCount - 1)
                            {
                                tvps_OneGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_OneGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Men != "999")
                {
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Men);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_TwoGo.transform.childCount; i++)
                        {
                            if (i == tvps_TwoGo.transform.childCount - 1)
                            {
                                tvps_TwoGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_TwoGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];

                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Spa != "999")
                {
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Spa);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_ThreeGo.transform.childCount; i++)
                        {
                            if (i == tvps_ThreeGo.transform.childCount - 1)
                            {
                                tvps_ThreeGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_ThreeGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Con != "999")
                {
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Con);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_FourGo.transform.childCount; i++)
                        {
                            if (i == tvps_FourGo.transform.childCount - 1)
                            {
                                tvps_FourGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_FourGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                            }
                        }
                    }
                }
                if (mCurData.MVisualPerceptionCheck.Seq != "999")
                {
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Seq);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_FiveGo.transform.childCount; i++)
                        {
                            if (i == tvps_FiveGo.transform.childCount - 1)
                            {
                                tvps_FiveGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_FiveGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Fgr != "999")
                {
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Fgr);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_SixGo.transform.childCount; i++)
                        {
                            if (i == tvps_SixGo.transform.childCount - 1)
                            {
                                tvps_SixGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_SixGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                            }
                        }
                    }
                }

                if (mCurData.MVisualPerceptionCheck.Clo != "999")
                {
                    strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Clo);
                    if (strArray != null)
                    {
                        for (int i = 0; i < tvps_SevenGo.transform.childCount; i++)
                        {
                            if (i == tvps_SevenGo.transform.childCount - 1)
                            {
                                tvps_SevenGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                    TVPSCheckStr_Rank(strArray[i]);
                            }
                            else
                            {
                                tvps_SevenGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                            }
                        }
                    }
                }

                // The Sum row has no 999 check and is always written when the section is shown, so
                // Sum is expected to be non-null.
                strArray = TVPSCheckStr(mCurData.MVisualPerceptionCheck.Sum);
                if (strArray != null)
                {
                    for (int i = 0; i < tvps_EightGo.transform.childCount; i++)
                    {
                        if (i == tvps_EightGo.transform.childCount - 1)
                        {
                            tvps_EightGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strArray[i]);
                        }
                        else
                        {
                            tvps_EightGo.transform.GetChild(i).GetComponent<TMPro.TextMeshProUGUI>().text = strArray[i];
                        }
                    }
                }
            }

            // The overall suggestion is written only when non-empty, so an empty Allsug leaves the
            // earlier text. Its section is never toggled here.
            if (!string.IsNullOrEmpty(mCurData.Allsug))
            {
                tx_suggestio.SetText(mCurData.Allsug);
            }
            #endregion

        }

        /// <summary>
        /// Splits a row string on commas without trimming, so "12, 85" keeps the leading space on
        /// its second part. A null input throws from Split.
        /// </summary>
        string[] TVPSCheckStr(string str)
        {
            string[] strArray = str.Split(',');
            return strArray;
        }

        /// <summary>
        /// Maps "1" to "4" to the four rank labels. "4" and any other text, including empty text or
        /// values with spaces, get the same label.
        /// </summary>
        string TVPSCheckStr_Rank(string str)
        {
            if (str == "4")
            {
                return "较差";
            }
            else if (str == "3")
            {
                return "中等";
            }
            else if (str == "2")
            {
                return "良好";
            }
            else if (str == "1")
            {
                return "优秀";
            }
            else
            {
                return "较差";
            }
        }

        /// <summary>
        /// Builds four trace thumbnails from the follow record (horizontal, vertical, left and
        /// right point lists) and writes the result label. All five strings must be non-null, or
        /// nothing is created and the result label keeps its earlier text.
        /// </summary>
        private void ShowFollowData(IxriTro.WinCheckup.FollowTheInspectionCheck rd)
        {
            if (rd != null)
            {
                if (rd.Horizontalresult != null && rd.Verticalresult != null && rd.Left != null && rd.Result != null && rd.Right != null)
                {
                    // Each list is a JSON array of strings that alternate x and y, and each even
                    // index starts a pair. So ["1","2","3","4"] gives the points (1,2,0) and
                    // (3,4,0). An even element count is expected.
                    List<string> SkewHD = JsonConvert.DeserializeObject<List<string>>(rd.Horizontalresult);
                    List<Vector3> dotHD = new List<Vector3>();
                    for (int i = 0; i < SkewHD.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            dotHD.Add(new Vector3(float.Parse(SkewHD[i]), float.Parse(SkewHD[i + 1]), 0));
                        }
                    }

                    // The loaded object is reparented under the follow section. These instances
                    // are removed only in OnHide, not when the record is refreshed.
                    follow1 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo", "prefab"));
                    GameObjectTool.SetParentAndReset(follow1, genSuiGo);
                    // Each thumbnail activates exactly one of its tu children: tu1 for the
                    // horizontal trace, and tu2, tu3 and tu4 for the vertical, left and right
                    // traces.
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu1"), true);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu2"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu3"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu4"), false);

                    // The thumbnails sit in a 2x2 grid at x -353 or -83 and y 188 or 24, scaled to
                    // 0.13. The same position is passed to FollowChangeSize so it can put the
                    // thumbnail back.
                    follow1.GetComponent<RectTransform>().anchoredPosition = new Vector2(-353, 188);
                    follow1.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
                    // The lambda reads the field follow1 when clicked, so it acts on whichever
                    // instance the field holds at that moment.
                    follow1.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        FollowChangeSize(follow1, new Vector2(-353, 188));
                    });

                    // The line template is taken from follow1 and cloned for all four thumbnails.
                    // Each clone goes under its own parentLine, on the layers RawRender,
                    // RawRender1, RawRender2 and RawRender5 respectively.
                    var line1Go = GameObjectTool.FindChildObj(follow1, "line");
                    GameObject lingGo = GameObject.Instantiate(line1Go);
                    GameObjectTool.SetParentAndReset(lingGo, GameObjectTool.FindChildObj(follow1, "parentLine"));
                    lingGo.layer = LayerMask.NameToLayer("RawRender");
                    LineRenderer line = lingGo.GetComponent<LineRenderer>();
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    // positionCount is set before SetPositions so the whole point array is
                    // written.
                    line.positionCount = dotHD.Count;
                    line.SetPositions(dotHD.ToArray());

                    List<string> SkewVD = JsonConvert.DeserializeObject<List<string>>(rd.Verticalresult);
                    List<Vector3> dotVD = new List<Vector3>();
                    for (int i = 0; i < SkewVD.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            dotVD.Add(new Vector3(float.Parse(SkewVD[i]), float.Parse(SkewVD[i + 1]), 0));
                        }
                    }

                    follow2 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo1", "prefab"));
                    GameObjectTool.SetParentAndReset(follow2, genSuiGo);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu1"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu2"), true);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu3"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu4"), false);

                    follow2.GetComponent<RectTransform>().anchoredPosition = new Vector2(-83, 188);
                    follow2.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
                    follow2.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        FollowChangeSize(follow2, new Vector2(-83, 188));
                    });

                    GameObject lingGo2 = GameObject.Instantiate(line1Go);
                    GameObjectTool.SetParentAndReset(lingGo2, GameObjectTool.FindChildObj(follow2, "parentLine"));
                    lingGo2.layer = LayerMask.NameToLayer("RawRender1");
                    LineRenderer line2 = lingGo2.GetComponent<LineRenderer>();
                    line2.startColor = Color.red;
                    line2.endColor = Color.red;
                    line2.startWidth = 0.02f;
                    line2.endWidth = 0.02f;
                    line2.positionCount = dotVD.Count;
                    line2.SetPositions(dotVD.ToArray());

                    List<string> SkewLeft = JsonConvert.DeserializeObject<List<string>>(rd.Left);

                    List<Vector3> dotLeft = new List<Vector3>();
                    for (int i = 0; i < SkewLeft.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            dotLeft.Add(new Vector3(float.Parse(SkewLeft[i]), float.Parse(SkewLeft[i + 1]), 0));
                        }
                    }

                    follow3 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo2", "prefab"));
                    GameObjectTool.SetParentAndReset(follow3, genSuiGo);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu1"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu2"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu3"), true);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu4"), false);

                    follow3.GetComponent<RectTransform>().anchoredPosition = new Vector2(-353, 24);
                    follow3.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
                    follow3.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        FollowChangeSize(follow3, new Vector2(-353, 24));
                    });

                    GameObject lingGo3 = GameObject.Instantiate(line1Go);
                    GameObjectTool.SetParentAndReset(lingGo3, GameObjectTool.FindChildObj(follow3, "parentLine"));
                    lingGo3.layer = LayerMask.NameToLayer("RawRender2");
                    LineRenderer line3 = lingGo3.GetComponent<LineRenderer>();
                    line3.startColor = Color.red;
                    line3.endColor = Color.red;
                    line3.startWidth = 0.02f;
                    line3.endWidth = 0.02f;
                    line3.positionCount = dotLeft.Count;
                    line3.SetPositions(dotLeft.ToArray());

                    List<string> SkewRight = JsonConvert.DeserializeObject<List<string>>(rd.Right);
                    List<Vector3> dotRight = new List<Vector3>();
                    for (int i = 0; i < SkewRight.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            dotRight.Add(new Vector3(float.Parse(SkewRight[i]), float.Parse(SkewRight[i + 1]), 0));
                        }
                    }

                    follow4 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo3", "prefab"));
                    GameObjectTool.SetParentAndReset(follow4, genSuiGo);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu1"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu2"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu3"), false);
                    GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu4"), true);

                    follow4.GetComponent<RectTransform>().anchoredPosition = new Vector2(-83, 24);
                    follow4.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
                    follow4.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        FollowChangeSize(follow4, new Vector2(-83, 24));
                    });

                    GameObject lingGo4 = GameObject.Instantiate(line1Go);
                    GameObjectTool.SetParentAndReset(lingGo4, GameObjectTool.FindChildObj(follow4, "parentLine"));
                    lingGo4.layer = LayerMask.NameToLayer("RawRender5");
                    LineRenderer line4 = lingGo4.GetComponent<LineRenderer>();
                    line4.startColor = Color.red;
                    line4.endColor = Color.red;
                    line4.startWidth = 0.02f;
                    line4.endWidth = 0.02f;
                    line4.positionCount = dotRight.Count;
                    line4.SetPositions(dotRight.ToArray());

                    Logger.Log("rd.Result==" + rd.Result);
                    string followres = "";
                    // Result must be an integer string. 0, 1 and 2 give 4+, 3+ and 2+, and any
                    // other integer gives 异常.
                    switch (int.Parse(rd.Result))
                    {
                        case 0:
                            {
                                followres = "4+";
                                break;
                            }
                        case 1:
                            {
                                followres = "3+";
                                break;
                            }
                        case 2:
                            {
                                followres = "2+";
                                break;
                            }
                        default:
                            {
                                followres = "异常";
                                break;
                            }
                    }
                    tx_gensui_result.text = followres;
                }
            }
        }
        /// <summary>
        /// Switches a follow thumbnail between the 0.13 scale in the follow section and a 0.5 scale
        /// centred on Root. The test compares against the same 0.13f literal that was assigned, so
        /// exact equality holds. v1 is the thumbnail's home position.
        /// </summary>
        void FollowChangeSize(GameObject go, Vector2 v1)
        {
            if (go.transform.localScale.x == 0.13f)
            {
                // SetParent keeps the world position by default, so the scale and anchored
                // position are set after the move.
                go.transform.SetParent(Root.transform);
                go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }
            else
            {
                go.transform.SetParent(genSuiGo.transform);
                go.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
                go.GetComponent<RectTransform>().anchoredPosition = v1;
            }
        }
        /// <summary>
        /// Builds the scan thumbnail: a new camera rig, one red trace from Smallresult, a render
        /// texture and a sprite. All four result strings must be non-null. Only Smallresult is
        /// drawn; the others are checked for null only.
        /// </summary>
        private void ShowEyeScanRecordView(IxriTro.WinCheckup.ScanningCheck sc)
        {
            if (sc != null)
            {
                if (sc.Smallresult != null && sc.Mediumresult != null && sc.Largeresult != null && sc.Rightresult != null)
                {
                    // The camera rig is kept in a field, replaced on each refresh and destroyed in
                    // Dispose. OnHide does not destroy it.
                    if (mEyeScanCheckInfoCameras != null)
                    {
                        GameObject.Destroy(mEyeScanCheckInfoCameras);
                    }
                    // The rig is parented under the object found by the name Canvas, not under
                    // this panel.
                    mEyeScanCheckInfoCameras = ResTool.Load<GameObject>(ResTool.GetResPath("UI/CheckRecord/EyeScanCheckInfoCameras", "prefab"));
                    GameObjectTool.SetParentAndReset(mEyeScanCheckInfoCameras, GameObject.Find("Canvas"));

                    // Here points are parsed as integers, not floats. Each pair is mapped from
                    // Root's local space to world space, so the pair 5,7 becomes
                    // Root.transform.TransformPoint applied to (5,7,0).
                    List<string> Skew = JsonConvert.DeserializeObject<List<string>>(sc.Smallresult);
                    List<Vector3> dot = new List<Vector3>();
                    for (int i = 0; i < Skew.Count; i++)
                    {
                        Logger.Log("temp" + Skew[i]);
                        if (i % 2 == 0)
                        {
                            dot.Add(Root.transform.TransformPoint(new Vector3(int.Parse(Skew[i]), int.Parse(Skew[i + 1]), 0)));
                        }
                    }

                    // The thumbnail is stored in mEyeScanCheckInfoGo for OnHide. The click lambda
                    // captures the local variable, so it always acts on this instance.
                    GameObject mEyeScanCheckInfo = ResTool.Load<GameObject>(ResTool.GetResPath("UI/CheckRecord/EyeScanCheckInfo", "prefab"));
                    GameObjectTool.SetParentAndReset(mEyeScanCheckInfo, saoShiGo);
                    mEyeScanCheckInfoGo = mEyeScanCheckInfo;
                    RectTransform rect = mEyeScanCheckInfo.GetComponent<RectTransform>();
                    // The thumbnail and its RawImage start at 384x216, and the Image child at
                    // 120x120. EyeScanChangeSize reads the 384 width as its small state.
                    rect.sizeDelta = new Vector2(384, 216);
                    GameObjectTool.FindChildRectTran(mEyeScanCheckInfo, "RawImage").sizeDelta = new Vector2(384, 216);
                    GameObjectTool.FindChildRectTran(mEyeScanCheckInfo, "Image").sizeDelta = new Vector2(120, 120);
                    rect.anchoredPosition = new Vector2(-248, 50);
                    mEyeScanCheckInfo.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        EyeScanChangeSize(mEyeScanCheckInfo, new Vector2(-248, 50));
                    });
                    // The trace is cloned from this prefab's own line child and put on the
                    // EyeScanInfo1 layer.
                    GameObject lingGo = GameObject.Instantiate(GameObjectTool.FindChildObj(mEyeScanCheckInfo, "line"));
                    GameObjectTool.SetParentAndReset(lingGo, GameObjectTool.FindChildObj(mEyeScanCheckInfo, "parentLine"));
                    lingGo.layer = LayerMask.NameToLayer("EyeScanInfo1");
                    LineRenderer line = lingGo.GetComponent<LineRenderer>();
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    line.positionCount = dot.Count;
                    line.SetPositions(dot.ToArray());

                    // The render texture and sprite are loaded as assets without instantiating
                    // them.
                    GameObjectTool.GetChildUIScript<RawImage>(mEyeScanCheckInfo, "RawImage").texture =
                        ResTool.LoadNoInstantiate<RenderTexture>("UI/CheckRecord/EyeScanCheckInfo_1");
                    GameObjectTool.GetChildUIScript<Image>(mEyeScanCheckInfo, "Image").sprite =
                        ResTool.LoadNoInstantiate<Sprite>("Texture/CheckRecord/saoshi_heng");
                }
            }
        }

        /// <summary>
        /// Switches between 384x216 in the scan section and 1440x810 centred on Root. The large
        /// size is 3.75 times the small one (384 * 3.75 = 1440, 216 * 3.75 = 810), so the points
        /// child is scaled by 3.75 as well. The state is read from sizeDelta.x, which must be
        /// exactly 384 when small.
        /// </summary>
        void EyeScanChangeSize(GameObject go, Vector2 v1)
        {
            RectTransform rect = go.GetComponent<RectTransform>();
            if (rect.sizeDelta.x == 384f)
            {
                go.transform.SetParent(Root.transform);
                rect.sizeDelta = new Vector2(1440, 810);
                GameObjectTool.FindChildRectTran(go, "RawImage").sizeDelta = new Vector2(1440, 810);
                GameObjectTool.FindChildTran(go, "points").localScale = Vector3.one * 3.75f;
                rect.anchoredPosition = Vector2.zero;
            }
            else
            {
                go.transform.SetParent(saoShiGo.transform);
                rect.sizeDelta = new Vector2(384, 216);
                GameObjectTool.FindChildRectTran(go, "RawImage").sizeDelta = new Vector2(384, 216);
                GameObjectTool.FindChildTran(go, "points").localScale = Vector3.one;
                rect.anchoredPosition = v1;
            }
        }

        /// <summary>
        /// Builds two reading thumbnails from Eyemovement and Eyemovement2, parsing points the same
        /// way as the follow traces. Eyemovementnum selects, counting from 1, which child of each
        /// prefab's game object is shown, so it must be at least 1 and at most that child count.
        /// </summary>
        private void ShowReadData(IxriTro.WinCheckup.ReadingAbilityCheck rd)
        {
            if (rd != null)
            {
                if (rd.Eyemovement != null && rd.Eyemovement2 != null)
                {
                    List<string> Skew = JsonConvert.DeserializeObject<List<string>>(rd.Eyemovement);
                    List<Vector3> dot = new List<Vector3>();
                    for (int i = 0; i < Skew.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            dot.Add(new Vector3(float.Parse(Skew[i]), float.Parse(Skew[i + 1]), 0));
                        }
                    }

                    readGo1 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo", "prefab"));
                    GameObjectTool.SetParentAndReset(readGo1, readGo);
                    var cc = GameObjectTool.FindChildObj(readGo1, "game");
                    Logger.Log(string.Format("rd.Eyemovementnum==={0}", rd.Eyemovementnum));
                    // readGo1 shows the selected child and its first child. readGo2 below shows
                    // the same child with its first child hidden and its second child shown.
                    GameObjectTool.SetActiveSelf(cc.transform.GetChild(rd.Eyemovementnum - 1).gameObject, true);
                    GameObjectTool.SetActiveSelf(cc.transform.GetChild(rd.Eyemovementnum - 1).GetChild(0).gameObject, true);
                    // The thumbnails are placed at x -280 and 300 with scale 0.18. ReadChangeSize
                    // uses that scale as its small state.
                    readGo1.GetComponent<RectTransform>().anchoredPosition = new Vector2(-280, 0);
                    readGo1.transform.localScale = new Vector3(0.18f, 0.18f, 0.18f);
                    readGo1.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        ReadChangeSize(readGo1, new Vector2(-280, 0));
                    });

                    var lineGo = GameObjectTool.FindChildObj(readGo1, "line");
                    // The line template is taken from readGo1 and cloned for readGo2 as well. The
                    // clones go on the layers RawRender3 and RawRender4.
                    GameObject lingGo = GameObject.Instantiate(lineGo);
                    GameObjectTool.SetParentAndReset(lingGo, GameObjectTool.FindChildObj(readGo1, "parentLine"));
                    lingGo.layer = LayerMask.NameToLayer("RawRender3");
                    LineRenderer line = lingGo.GetComponent<LineRenderer>();
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    line.positionCount = dot.Count;
                    line.SetPositions(dot.ToArray());

                    List<string> Skew2 = JsonConvert.DeserializeObject<List<string>>(rd.Eyemovement2);
                    List<Vector3> dot2 = new List<Vector3>();
                    for (int i = 0; i < Skew2.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            dot2.Add(new Vector3(float.Parse(Skew2[i]), float.Parse(Skew2[i + 1]), 0));
                        }
                    }

                    readGo2 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo1", "prefab"));
                    GameObjectTool.SetParentAndReset(readGo2, readGo);
                    var cc1 = GameObjectTool.FindChildObj(readGo2, "game");
                    GameObjectTool.SetActiveSelf(cc1.transform.GetChild(rd.Eyemovementnum - 1).gameObject, true);
                    GameObjectTool.SetActiveSelf(cc1.transform.GetChild(rd.Eyemovementnum - 1).GetChild(0).gameObject, false);
                    GameObjectTool.SetActiveSelf(cc1.transform.GetChild(rd.Eyemovementnum - 1).GetChild(1).gameObject, true);
                    readGo2.GetComponent<RectTransform>().anchoredPosition = new Vector2(300, 0);
                    readGo2.transform.localScale = new Vector3(0.18f, 0.18f, 0.18f);
                    readGo2.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        ReadChangeSize(readGo2, new Vector2(300, 0));
                    });

                    GameObject lingGo2 = GameObject.Instantiate(lineGo);
                    GameObjectTool.SetParentAndReset(lingGo2, GameObjectTool.FindChildObj(readGo2, "parentLine"));
                    lingGo2.layer = LayerMask.NameToLayer("RawRender4");
                    LineRenderer line2 = lingGo2.GetComponent<LineRenderer>();
                    line2.startColor = Color.red;
                    line2.endColor = Color.red;
                    line2.startWidth = 0.02f;
                    line2.endWidth = 0.02f;
                    line2.positionCount = dot2.Count;
                    line2.SetPositions(dot2.ToArray());
                }

            }
        }

        /// <summary>
        /// Switches a reading thumbnail between scale 0.18 in the reading section and scale 0.5
        /// centred on Root. The test compares against the same 0.18f literal that was assigned.
        /// </summary>
        void ReadChangeSize(GameObject go, Vector2 v1)
        {
            if (go.transform.localScale.x == 0.18f)
            {
                go.transform.SetParent(Root.transform);
                go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }
            else
            {
                go.transform.SetParent(readGo.transform);
                go.transform.localScale = new Vector3(0.18f, 0.18f, 0.18f);
                go.GetComponent<RectTransform>().anchoredPosition = v1;
            }
        }
        /// <summary>
        /// Rewrites each of the renderer's positionCount points. Each point is originalPositions[i]
        /// treated as a world position, converted into root's local space and multiplied by
        /// scaleFactor. A point at local (10,20,0) with factor 0.5 becomes (5,10,0).
        /// originalPositions needs at least positionCount entries.
        /// </summary>
        private void UpdateLineRenderer(LineRenderer lineRenderer, List<Vector3> originalPositions, float scaleFactor, GameObject root)
        {
            int positionCount = lineRenderer.positionCount;
            for (int i = 0; i < positionCount; i++)
            {
                Vector3 originalPosition = originalPositions[i];
                // 将坐标转换为父物体的局部坐标
                Vector3 localPosition = root.transform.InverseTransformPoint(originalPosition);
                // 缩放局部坐标
                Vector3 scaledPosition = new Vector3(localPosition.x * scaleFactor, localPosition.y * scaleFactor, localPosition.z * scaleFactor);
                Logger.Log($"scaledPosition=={scaledPosition}");
                // 将缩放后的坐标设置回 LineRenderer
                lineRenderer.SetPosition(i, scaledPosition);
            }
        }

        /// <summary>
        /// Creates the gaze view when Result is non-null and writes the six percentage labels. It
        /// then configures EyeStareCheck with the small-view factors 6, 5 and 3. The parsed list is
        /// captured so ChangeSize can rebuild the circles.
        /// </summary>
        void ShowEyeStareRecordView(IxriTro.WinCheckup.GazeCheck gc)
        {
            if (gc != null)
            {
                if (gc.Result != null)
                {
                    GameObject go = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/EyeStare/EyeStareCheckState", "prefab"));
                    GameObjectTool.SetParentAndReset(go, zhuShiGo);
                    mEyeStareGo = go;

                    var temp = JsonConvert.DeserializeObject<List<int>>(gc.Result);// 0  1  2 左上  3 右上  下左 下右
                    // Needs at least six entries. With entries 2 to 5 equal to 10, 20, 30 and 40,
                    // the labels read 10%, 20%, 30%, 40%, 30% and 70%.
                    tx_zhushi_result_0.SetText(temp[2] + "%");
                    tx_zhushi_result_1.SetText(temp[3] + "%");
                    tx_zhushi_result_2.SetText(temp[4] + "%");
                    tx_zhushi_result_3.SetText(temp[5] + "%");
                    tx_zhushi_result_4.SetText((temp[2] + temp[3]) + "%");
                    tx_zhushi_result_5.SetText((temp[4] + temp[5]) + "%");
                    go.GetComponent<EyeStareCheck>().CreateCircle(temp, false);
                    go.GetComponent<EyeStareCheck>().SetImage(6f);
                    go.GetComponent<EyeStareCheck>().ChangeTipPosition(5f);
                    go.GetComponent<EyeStareCheck>().SetTipImage(3f);

                    // Placed by localPosition rather than anchoredPosition, at (-213, 55);
                    // ChangeSize restores the same value.
                    go.transform.localPosition = new Vector2(-213, 55);

                    go.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        ChangeSize(temp, go);
                    });
                }
            }
        }

        /// <summary>
        /// Switches the gaze view using the single isBig flag instead of reading the view's own
        /// state. Enlarging moves it to Root at local (-0.1, -1.73), resets its background and
        /// objects, and applies factor 1.25 throughout. Shrinking returns it to (-213, 55),
        /// rebuilds the circles from list with true, and restores the small factors.
        /// </summary>
        void ChangeSize(List<int> list, GameObject go)
        {
            if (!isBig)
            {
                go.transform.SetParent(Root.transform);
                go.transform.localPosition = new Vector2(-0.1f, -1.73f);
                go.GetComponent<EyeStareCheck>().ResetBg();
                go.GetComponent<EyeStareCheck>().ResetGameObject();
                go.GetComponent<EyeStareCheck>().SetImage(1.25f);
                go.GetComponent<EyeStareCheck>().SetTipImage(1.25f);
                go.GetComponent<EyeStareCheck>().ChangeTipPosition(1.25f);
                isBig = true;
            }
            else
            {
                go.transform.SetParent(zhuShiGo.transform);
                go.transform.localPosition = new Vector2(-213, 55);
                isBig = false;
                go.GetComponent<EyeStareCheck>().CreateCircle(list, true);
                go.GetComponent<EyeStareCheck>().SetImage(6f);
                go.GetComponent<EyeStareCheck>().SetTipImage(3f);
                go.GetComponent<EyeStareCheck>().ChangeTipPosition(5f);
            }
        }

        /// <summary>
        /// Shows the chart's parent, clears old data and installs GetIndexByChart. It then turns
        /// each side's string into a list or null before calling UpdateVisionImprove. A null record
        /// hides the parent and returns.
        /// </summary>
        public void ShowChart(IxriTro.WinCheckup.ContratSensitivityCheck con)
        {
            if (con == null)
            {
                contrastSensitivityChart.transform.parent.gameObject.SetActive(false);
                return;
            }

            contrastSensitivityChart.transform.parent.gameObject.SetActive(true);

            contrastSensitivityChart.RemoveData();
            contrastSensitivityChart.GetIndexAction = GetIndexByChart;
            // A side counts as absent when its string is "无" or empty. Otherwise it is split on
            // commas, so "5,6,7" gives three entries.
            List<string> contrastSensitivityLeft = con.ContrastSensitivityLeft == "无" || con.ContrastSensitivityLeft.IsNullOrEmpty() || con.ContrastSensitivityLeft == "" ? null : new List<string>(con.ContrastSensitivityLeft.Split(','));
            List<string> contrastSensitivityRight = con.ContrastSensitivityRight == "无" || con.ContrastSensitivityRight.IsNullOrEmpty() || con.ContrastSensitivityRight == "" ? null : new List<string>(con.ContrastSensitivityRight.Split(','));
            List<string> contrastSensitivityBoth = con.ContrastSensitivityBoth == "无" || con.ContrastSensitivityBoth.IsNullOrEmpty() || con.ContrastSensitivityBoth == "" ? null : new List<string>(con.ContrastSensitivityBoth.Split(','));
            UpdateVisionImprove(contrastSensitivityLeft, contrastSensitivityRight, contrastSensitivityBoth);
        }

        /// <summary>
        /// 根据左眼、右眼及双眼的结果集更新对比敏感度图表
        /// </summary>
        public void UpdateVisionImprove(List<string> leftResult, List<string> rightResult, List<string> bothResult)
        {
            Debug.Log("init");
            // The X labels A to F allow at most six points. The point count comes from the first
            // present list, and every other list needs at least that many entries.
            string[] Xaxis = { "A", "B", "C", "D", "E", "F" };
            List<string> eyesideResult = new List<string>();
            List<List<string>> resultList = new List<List<string>> { };
            // Present sides are added in the order left, right, both, so series index j and
            // resultList[j] always refer to the same side. With only right and both present, they
            // become series 0 and 1.
            if (leftResult != null && leftResult.Count > 0)
            {
                eyesideResult.Add("左眼");
                resultList.Add(leftResult);
            }

            if (rightResult != null && rightResult.Count > 0)
            {
                eyesideResult.Add("右眼");
                resultList.Add(rightResult);
            }

            if (bothResult != null && bothResult.Count > 0)
            {
                eyesideResult.Add("双眼");
                resultList.Add(bothResult);
            }

            if (eyesideResult.Count > 0)
            {
                // Axis data and series are cleared again before rebuilding, and the axis
                // splitNumber is set to 9.
                contrastSensitivityChart.xAxes[0].ClearData();
                contrastSensitivityChart.xAxes[0].splitNumber=9;
                contrastSensitivityChart.RemoveData();
                for (int j = 0; j < eyesideResult.Count; j++)
                {
                    // One smooth line series is added per present side and named with that side's
                    // label.
                    contrastSensitivityChart.AddSerie(XCharts.SerieType.Line);
                    contrastSensitivityChart.series.GetSerie(j).name = eyesideResult[j];
                    contrastSensitivityChart.series.GetSerie(j).lineType = LineType.Smooth;
                }

                // The legend is shown at the top right, offset 10 from the top and 30 from the
                // right.
                contrastSensitivityChart.legend.show = true;
                contrastSensitivityChart.legend.location.align = XCharts.Location.Align.TopRight;
                contrastSensitivityChart.legend.location.top = 10;
                contrastSensitivityChart.legend.location.right = 30;

                for (int i = 0; i < resultList[0].Count; i++)
                {
                    contrastSensitivityChart.AddXAxisData(Xaxis[i]);
                    for (int j = 0; j < resultList.Count; j++)
                    {
                        // Values are parsed as integers. Left "5,6,7" and both "4,5,6" give labels
                        // A, B and C, series 0 points 5, 6 and 7, and series 1 points 4, 5 and 6.
                        contrastSensitivityChart.AddData(j, int.Parse(resultList[j][i]));
                    }
                }
            }
            else
            {
                // When no side has data, the chart's parent is hidden instead of drawing an empty
                // chart.
                contrastSensitivityChart.transform.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Assigned as the chart's GetIndexAction in ShowChart. It divides by 3, so 9 becomes 3 and
        /// 4 becomes about 1.33.
        /// </summary>
        float GetIndexByChart(float num)
        {
            return num / 3f;
        }

        /// <summary>
        /// Plays the click sound, opens the loading panel with a message and dispatches the
        /// save-view command with the flags false, false. It reads mParam and mCurData, so both
        /// must already be set.
        /// </summary>
        private void OnSave()
        {
            SourceManager.Instance.PlayButtonAudio();

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN", LoadingPanelParam.Get().Init("正在保存到相册，请稍后"));
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN", new CheckRecordInfoSaveViewData(false, false, mCurData, mParam.IsEasyMode, mParam.IsNeedSuggestion, ""));
        }

        /// <summary>
        /// Same sequence as OnSave, with a print message and the flags true, false.
        /// </summary>
        private void OnPrint()
        {
            SourceManager.Instance.PlayButtonAudio();

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN", LoadingPanelParam.Get().Init("正在打印，请稍后"));
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN", new CheckRecordInfoSaveViewData(true, false, mCurData, mParam.IsEasyMode, mParam.IsNeedSuggestion, ""));
        }

        /// <summary>
        /// Differs from OnPrint only in the second flag, which is true here.
        /// </summary>
        private void OnOnePagePrint()
        {
            SourceManager.Instance.PlayButtonAudio();

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN", LoadingPanelParam.Get().Init("正在打印，请稍后"));
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN", new CheckRecordInfoSaveViewData(true, true, mCurData, mParam.IsEasyMode, mParam.IsNeedSuggestion, ""));
        }

        public override void OnBack()
        {
            base.OnBack();
        }

        /// <summary>
        /// Run-time follow, reading, scan and gaze views are destroyed here, because they are
        /// rebuilt on every refresh.
        /// </summary>
        public override void OnHide()
        {
            // The base hide runs first, then each run-time instance is destroyed. The follow and
            // reading fields are not reset afterwards, but Unity's overloaded equality makes a
            // destroyed object compare equal to null, so a second OnHide skips them.
            base.OnHide();
            if (readGo1 != null)
            {
                GameObject.Destroy(readGo1);
            }
            if (readGo2 != null)
            {
                GameObject.Destroy(readGo2);
            }

            if (follow1 != null)
            {
                GameObject.Destroy(follow1);
            }
            if (follow2 != null)
            {
                GameObject.Destroy(follow2);
            }
            if (follow3 != null)
            {
                GameObject.Destroy(follow3);
            }
            if (follow4 != null)
            {
                GameObject.Destroy(follow4);
            }
            if (mEyeScanCheckInfoGo != null)
            {
                GameObject.Destroy(mEyeScanCheckInfoGo);
            }
            mEyeScanCheckInfoGo = null;
            if (mEyeStareGo != null)
            {
                GameObject.Destroy(mEyeStareGo);
            }
            mEyeStareGo = null;
            // Resetting isBig makes the next gaze view's first click enlarge it.
            isBig = false;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Runs the base disposal first, then destroys the camera rig kept under Canvas and clears
        /// its field.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (mEyeScanCheckInfoCameras != null)
            {
                GameObject.Destroy(mEyeScanCheckInfoCameras);
            }
            mEyeScanCheckInfoCameras = null;
        }
    }
}
