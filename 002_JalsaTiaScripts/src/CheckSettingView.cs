/*
 * Shows a settings panel for one examination item, passed in as a CheckItem, and turns that item's
 * stored parameters into control states and back. OnShow checks the item and lets ShowObj switch
 * on the matching sub-panel. It then fills dropdown lists and wires some listeners, and
 * InitDpValue copies the OurPeopleCheckArg values into the controls, often unpacking a number
 * stored as text into one toggle per bit position. Small toggle handlers keep at least one option
 * on in several groups by switching a fallback toggle back on. OnSureClick packs the controls into
 * a new PeopleCheckArg for the same People and sends it through NetWorkManager, while OnCloseClick
 * only destroys the panel.
 */
using IxriTro.Check;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// All of the panel's state lives in the control references, in _CheckItem and in mSensitivity.
    /// The per-check sub-panels sit in one prefab and are switched on and off rather than built
    /// separately, so every control is looked up once in Init even if only one group is ever shown.
    /// </summary>
    public class CheckSettingView : BasePanelAdapter
    {
        //----自定义控件检测项--- 

        CheckItem _CheckItem;

        #region 控件
        /// <summary>
        /// 常规调整界面
        /// </summary>
        GameObject _Regular;
        /// <summary>
        /// The type dropdown picks between the two size lists that OnRyeTypeChanged swaps in. The
        /// two glass dropdowns are shown only for the adjust checks, and their indexes go straight
        /// into Posmirror and Negmirror.
        /// </summary>
        TMP_Dropdown _eyeTypeDp;
        TMP_Dropdown _eyeSizeDp;
        TMP_Dropdown _positiveGlass;
        TMP_Dropdown _negativeGlass;

        /// <summary>
        /// 融像合像界面
        /// </summary>
        GameObject _Blend;
        /// <summary>
        /// distance40 writes bit position 1 of Fusiondistance and distance3 writes position 2.
        /// OnBlendValue makes distance40 the fallback when both are off.
        /// </summary>
        Toggle blend_distance40;
        Toggle blend_distance3;
        TMP_Dropdown blend_picTypeDp;
        TMP_Dropdown blend_modelTypeDp;
        TMP_Dropdown blend_initEyeDp;
        Toggle blend_blurCheckTg;
        Toggle blend_restartCheckTg;
        /// <summary>
        /// The slider and its text label are kept in step by OnBlendSensitivitySliderChange, which
        /// also copies the value into mSensitivity.
        /// </summary>
        Slider blend_SensitivitySlider;
        TextMeshProUGUI blend_SensitivityTx;
        /// <summary>
        /// Sensitivity as shown to the user. It is loaded as Fusionrate / 10 and saved as
        /// Math.Round(mSensitivity * 10), so a stored 4 shows as 0.40 and saves back as 4.
        /// </summary>
        float mSensitivity;


        /// <summary>
        /// 调节灵敏度界面
        /// </summary>
        GameObject _ContratSensitivity;
        /// <summary>
        /// These map one to one onto the Isleft, Isright and Isboth flags. The right toggle is the
        /// fallback when all three are off.
        /// </summary>
        Toggle ContratSensitivity_leftTg, ContratSensitivity_rightTg, ContratSensitivity_doubleTg;

        /// <summary>
        /// 同视界面
        /// </summary>
        GameObject _SimultaneousVision;
        /// <summary>
        /// SimultaneousVision4, 1 and 3 hold bit positions 1, 2 and 3 of Worthdistance, and
        /// SimultaneousVision4 is the fallback toggle.
        /// </summary>
        Toggle SimultaneousVision4, SimultaneousVision1, SimultaneousVision3;

        /// <summary>
        /// 聚散界面
        /// </summary>
        GameObject _TitmusCheck;
        /// <summary>
        /// These three hold bit positions 1, 2 and 3 of the Titmus value, and yuanhuan is the
        /// fallback when all three are off.
        /// </summary>
        Toggle cangying, dongwu, yuanhuan;

        /// <summary>
        /// 眼位界面
        /// </summary>
        GameObject _EyePosition;
        /// <summary>
        /// left and right are bit positions 1 and 2 of Eyepostype, with right as the fallback. one
        /// and nine choose Eyechecktype "1" or "0".
        /// </summary>
        Toggle EyePosition_left, EyePosition_right, EyePosition_one, EyePosition_nine;

        /// <summary>
        /// 集合敏感度界面
        /// </summary>
        GameObject _VergenceSensitivityCheck;
        /// <summary>
        /// Bit positions 1 and 2 of MVergence.Steredistance. No handler in this class forces one of
        /// them back on.
        /// </summary>
        Toggle VergenceSensitivityCheck_left, VergenceSensitivityCheck_right;

        /// <summary>
        /// 调整立体视界面
        /// </summary>
        GameObject _StereopsisDetection;
        /// <summary>
        /// ETg and GraphyTg choose Picsizetype 0 or 1. The 40 and 3 toggles are bit positions 1 and
        /// 2 of Steredistance, with 40 as the fallback.
        /// </summary>
        Toggle StereopsisDetection_ETg, StereopsisDetection_GraphyTg, StereopsisDetection_40Tg, StereopsisDetection_3Tg;

        /// <summary>
        /// 视显实验界面
        /// </summary>
        GameObject _TVPSCheck;
        /// <summary>
        /// The seven toggles are bit positions 1 to 7 of MVisual.Steredistance, and OneTg is the
        /// fallback when all seven are off.
        /// </summary>
        Toggle TVPSCheck_OneTg, TVPSCheck_TwoTg, TVPSCheck_ThreeTg, TVPSCheck_FourTg, TVPSCheck_FiveTg, TVPSCheck_SixTg, TVPSCheck_SevenTg;

        /// <summary>
        /// 静态定位功能
        /// </summary> 
        GameObject _StaticPositionCheck;
        /// <summary>
        /// The distance dropdown index is stored unchanged as CheckDistance.
        /// </summary>
        TMP_Dropdown StaticPosition_Distance;
        /// <summary>
        /// left and right encode WorseEye, off and on encode TargetStatus, and the three icon sizes
        /// encode TargetSize 0, 1 or 2.
        /// </summary>
        Toggle StaticPosition_left, StaticPosition_right, StaticPosition_off, StaticPosition_on, StaticPosition_iconSize_small, StaticPosition_iconSize_med, StaticPosition_iconSize_big;
        /// <summary>
        /// The mode pair encodes CheckMode 0 or not 0. The flash toggles, together with the flash
        /// toggle on the next line, encode WorseEyeBlink 0 to 3 in the order they are declared.
        /// </summary>
        Toggle StaticPosition_mode_one, StaticPosition_mode_many, StaticPosition_eye_flash_off, StaticPosition_eye_flash_300, StaticPosition_eye_flash_200;
        /// <summary>
        /// The three position toggles are bit positions 1, 2 and 3 of SpaceRange, with small as the
        /// fallback.
        /// </summary>
        Toggle StaticPosition_eye_flash_100, StaticPosition_position_small, StaticPosition_position_med, StaticPosition_position_big;
        #endregion

        Button _SureBtn, _CloseBtn;

        /// <summary>
        /// Fixed key for this panel type. It is not read anywhere in this class.
        /// </summary>
        public static string PanelName
        {
            get { return "PANEL_CHECK_SETTING_VIEW"; }
        }

        /// <summary>
        /// Sets the panel category, its level and the prefab path before the base class loads
        /// anything. The path must match the prefab location under the resources the panel manager
        /// loads from.
        /// </summary>
        public CheckSettingView()
        {
            panelType = EPanelType.Second;
            panelLevel = 2;
            SetPanelPrefabPath("UI/CheckManager/CheckSetting");
        }

        /// <summary>
        /// Finds every control once by its path under Root. Every later method dereferences these
        /// fields without null checks, so a renamed child in the prefab surfaces as a failure in
        /// InitEvent or OnShow.
        /// </summary>
        public override void Init()
        {
            base.Init();
             
            _eyeTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Regular/EyeType"); 
            _eyeSizeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Regular/EyeSize");
            _positiveGlass = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Regular/PositiveGlass");
            _negativeGlass = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Regular/NegativeGlass");

            _Regular = GameObjectTool.FindChildObj(Root, "Regular");
            _Blend = GameObjectTool.FindChildObj(Root, "Blend");
            blend_distance40 = GameObjectTool.GetChildUIScript<Toggle>(Root, "Blend/CheckSelect1/40");
            blend_distance3 = GameObjectTool.GetChildUIScript<Toggle>(Root, "Blend/CheckSelect1/3");

            blend_picTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Blend/PicType");
            blend_modelTypeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Blend/ModelSelect");
            blend_initEyeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Blend/InitEye");
            blend_blurCheckTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "Blend/CheckSelect/BlurTg");
            blend_restartCheckTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "Blend/CheckSelect/RestartTg");

            blend_SensitivitySlider = GameObjectTool.GetChildUIScript<Slider>(Root, "Blend/sensitivity/Slider");
            blend_SensitivityTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Blend/sensitivity/Slider/num");



            // Each sub-panel root is found first and its toggles are then fetched by full path
            // from Root. The root and the toggles are looked up separately, so the order of these
            // lines does not matter here.
            _ContratSensitivity = GameObjectTool.FindChildObj(Root, "ContratSensitivity");
            ContratSensitivity_leftTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "ContratSensitivity/CheckSelect/LeftTg");
            ContratSensitivity_rightTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "ContratSensitivity/CheckSelect/RightTg");
            ContratSensitivity_doubleTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "ContratSensitivity/CheckSelect/DoubleTg");


            _VergenceSensitivityCheck = GameObjectTool.FindChildObj(Root, "VergenceSensitivityCheck");
            VergenceSensitivityCheck_left = GameObjectTool.GetChildUIScript<Toggle>(Root, "VergenceSensitivityCheck/CheckSelect/LeftTg");
            VergenceSensitivityCheck_right = GameObjectTool.GetChildUIScript<Toggle>(Root, "VergenceSensitivityCheck/CheckSelect/RightTg");


            _SimultaneousVision = GameObjectTool.FindChildObj(Root, "SimultaneousVision");
            SimultaneousVision4 = GameObjectTool.GetChildUIScript<Toggle>(Root, "SimultaneousVision/CheckSelect/40");
            SimultaneousVision1 = GameObjectTool.GetChildUIScript<Toggle>(Root, "SimultaneousVision/CheckSelect/1");
            SimultaneousVision3 = GameObjectTool.GetChildUIScript<Toggle>(Root, "SimultaneousVision/CheckSelect/3");


            _TitmusCheck = GameObjectTool.FindChildObj(Root, "TitmusCheck");
            cangying = GameObjectTool.GetChildUIScript<Toggle>(Root, "TitmusCheck/CheckSelect/cangying");
            dongwu = GameObjectTool.GetChildUIScript<Toggle>(Root, "TitmusCheck/CheckSelect/dongwu");
            yuanhuan = GameObjectTool.GetChildUIScript<Toggle>(Root, "TitmusCheck/CheckSelect/yuanhuan");

            _EyePosition = GameObjectTool.FindChildObj(Root, "EyePosition");
            EyePosition_left = GameObjectTool.GetChildUIScript<Toggle>(Root, "EyePosition/CheckSelect/LeftTg");
            EyePosition_right = GameObjectTool.GetChildUIScript<Toggle>(Root, "EyePosition/CheckSelect/RightTg");
            EyePosition_one = GameObjectTool.GetChildUIScript<Toggle>(Root, "EyePosition/CheckMode/OneTg");
            EyePosition_nine = GameObjectTool.GetChildUIScript<Toggle>(Root, "EyePosition/CheckMode/NIneTg");


            _StereopsisDetection = GameObjectTool.FindChildObj(Root, "StereopsisDetection");
            StereopsisDetection_ETg = GameObjectTool.GetChildUIScript<Toggle>(Root, "StereopsisDetection/CheckSelect/ETg");
            StereopsisDetection_GraphyTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "StereopsisDetection/CheckSelect/GraphyTg");
            StereopsisDetection_40Tg = GameObjectTool.GetChildUIScript<Toggle>(Root, "StereopsisDetection/CheckDistance/distance_40Tg");
            StereopsisDetection_3Tg = GameObjectTool.GetChildUIScript<Toggle>(Root, "StereopsisDetection/CheckDistance/distance_3Tg");

            _TVPSCheck = GameObjectTool.FindChildObj(Root, "TVPSCheck");
            TVPSCheck_OneTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/oneTg");
            TVPSCheck_TwoTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/twoTg");
            TVPSCheck_ThreeTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/threeTg");
            TVPSCheck_FourTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/fourTg");
            TVPSCheck_FiveTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/fiveTg");
            TVPSCheck_SixTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/sixTg");
            TVPSCheck_SevenTg = GameObjectTool.GetChildUIScript<Toggle>(Root, "TVPSCheck/CheckSelect/GameObject/sevenTg");

            // This root must be found before the following lookups, because they search under
            // _StaticPositionCheck rather than Root.
            _StaticPositionCheck = GameObjectTool.FindChildObj(Root, "StaticPositionCheck");
            StaticPosition_Distance = GameObjectTool.GetChildUIScript<TMP_Dropdown>(_StaticPositionCheck, "Distance");
            StaticPosition_left = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckSelectEye/left");
            StaticPosition_right = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckSelectEye/right");
            StaticPosition_off = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckIconStatue/off");
            StaticPosition_on = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckIconStatue/on");
            StaticPosition_iconSize_small = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckIconSize/small");
            StaticPosition_iconSize_med = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckIconSize/med");
            StaticPosition_iconSize_big = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckIconSize/big");
            StaticPosition_mode_one = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckMode/one");
            StaticPosition_mode_many = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckMode/many");
            StaticPosition_eye_flash_off = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckWrongEyeFlash/off");
            StaticPosition_eye_flash_300= GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckWrongEyeFlash/300");
            StaticPosition_eye_flash_200 = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckWrongEyeFlash/200");
            StaticPosition_eye_flash_100 = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckWrongEyeFlash/100");
            StaticPosition_position_small = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckSelect/small");
            StaticPosition_position_med = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckSelect/med");
            StaticPosition_position_big = GameObjectTool.GetChildUIScript<Toggle>(_StaticPositionCheck, "CheckSelect/big");
            
            _SureBtn = GameObjectTool.GetChildUIScript<Button>(Root, "SureButton");
            _CloseBtn = GameObjectTool.GetChildUIScript<Button>(Root, "CloseBtn");
         
        }

        /// <summary>
        /// Wires the handlers that stay for the panel's lifetime. The Stereo, TVPS and
        /// static-position range handlers are added later, in OnShow, and only for the matching
        /// check kind.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            _SureBtn.onClick.AddListener(OnSureClick);
            _CloseBtn.onClick.AddListener(OnCloseClick);
            // Changing the chart type swaps the size list, so any code that sets _eyeTypeDp.value
            // before _eyeSizeDp.value gets the right list whenever the value actually changes.
            _eyeTypeDp.onValueChanged.AddListener(OnRyeTypeChanged);

            // The slider handler keeps the label text and mSensitivity in step with the slider
            // position.
            blend_SensitivitySlider.onValueChanged.AddListener(OnBlendSensitivitySliderChange);
            // All three toggles share one handler, which inspects every toggle itself and ignores
            // the bool argument, so the result does not depend on which toggle fired.
            ContratSensitivity_leftTg.onValueChanged.AddListener(OnChangeContratSensitivityVlaue);
            ContratSensitivity_rightTg.onValueChanged.AddListener(OnChangeContratSensitivityVlaue);
            ContratSensitivity_doubleTg.onValueChanged.AddListener(OnChangeContratSensitivityVlaue);

            blend_distance40.onValueChanged.AddListener(OnBlendValue);
            blend_distance3.onValueChanged.AddListener(OnBlendValue);

            SimultaneousVision4.onValueChanged.AddListener(OnSimultaneousValue);
            SimultaneousVision1.onValueChanged.AddListener(OnSimultaneousValue);
            SimultaneousVision3.onValueChanged.AddListener(OnSimultaneousValue);

            EyePosition_left.onValueChanged.AddListener(OnEyePosValue);
            EyePosition_right.onValueChanged.AddListener(OnEyePosValue);

            cangying.onValueChanged.AddListener(OnTimusValue);
            dongwu.onValueChanged.AddListener(OnTimusValue);
            yuanhuan.onValueChanged.AddListener(OnTimusValue);
            // Only the eye pair gets a guard here. The other static-position groups have no
            // handler in this class.
            StaticPosition_left.onValueChanged.AddListener(OnStaticPoint);
            StaticPosition_right.onValueChanged.AddListener(OnStaticPoint);
        }
        /// <summary>
        /// Stops the user clearing both eyes. If both end up off, right is switched back on, which
        /// OnSureClick then encodes as WorseEye 1.
        /// </summary>
        void OnStaticPoint(bool arg0)
        {
            if (!StaticPosition_left.isOn && !StaticPosition_right.isOn)
            {
                StaticPosition_right.isOn = true;
            }
        }
        /// <summary>
        /// Returns as soon as any of the three is on. Only when all are off is yuanhuan forced on,
        /// and that assignment raises this handler again, which then returns at once.
        /// </summary>
        void OnTimusValue(bool arg0)
        {
            if (cangying.isOn)
            {
                return;
            }
            if (dongwu.isOn)
            {
                return;
            }
            if (yuanhuan.isOn)
            {
                return;
            }
            yuanhuan.isOn = true;
        }
        /// <summary>
        /// Keeps at least one eye selected. If both are off, the right toggle comes back on.
        /// </summary>
        void OnEyePosValue(bool arg0)
        {
            if (EyePosition_left.isOn)
            {
                return;
            }
            if (EyePosition_right.isOn)
            {
                return;
            }
            EyePosition_right.isOn = true;
        }

        /// <summary>
        /// Logs each change. If all three distances are off, SimultaneousVision4 is turned back on,
        /// and its own event re-enters here and stops at the check.
        /// </summary>
        void OnSimultaneousValue(bool arg0)
        {
            Logger.Log(string.Format("OnSimultaneousValue=={0}", arg0));
            if (!SimultaneousVision4.isOn &&
                !SimultaneousVision1.isOn &&
                !SimultaneousVision3.isOn)
            {
                SimultaneousVision4.isOn = true;
            }
        }

        /// <summary>
        /// Keeps at least one blend distance on, using distance40 as the fallback.
        /// </summary>
        void OnBlendValue(bool arg0)
        {
            if (blend_distance40.isOn)
            {
                return;
            }
            if (blend_distance3.isOn)
            {
                return;
            }
            blend_distance40.isOn = true;
        }


        /// <summary>
        /// Keeps at least one of left, right or double on. If all are off, right is restored.
        /// </summary>
        void OnChangeContratSensitivityVlaue(bool arg0)
        {
            if (ContratSensitivity_leftTg.isOn)
            {
                return;
            }
            if (ContratSensitivity_rightTg.isOn)
            {
                return;
            }

            if (ContratSensitivity_doubleTg.isOn)
            {
                return;
            }
            ContratSensitivity_rightTg.isOn = true;
        }

        /// <summary>
        /// Keeps at least one range size on, with small as the fallback. It is attached only when
        /// OnShow sees a multi-point check.
        /// </summary>
        void OnChangeStaticPositionValue(bool arg0)
        {
            if (!StaticPosition_position_small.isOn && !StaticPosition_position_med.isOn && !StaticPosition_position_big.isOn)
            {
                StaticPosition_position_small.isOn = true;
            }
        }
        /// <summary>
        /// Also called directly from InitDpValue. Assigning the slider moves it to the loaded
        /// value, and when the call comes from the slider's own event the value is unchanged, so
        /// Unity does not raise the event again. The label uses two decimals, so 0.4 shows as
        /// "0.40".
        /// </summary>
        void OnBlendSensitivitySliderChange(float arg0)
        {
            blend_SensitivitySlider.value = arg0;
            mSensitivity = arg0;
            blend_SensitivityTx.text = mSensitivity.ToString("f2");
        }

        /// <summary>
        /// Each sub-panel's visibility follows one CheckItem predicate. _Regular is always hidden
        /// here, and only OnShow's final else branch shows it again.
        /// </summary>
        void ShowObj()
        {
            GameObjectTool.SetActiveSelf(_Blend, _CheckItem.IsBlendCheck());
            GameObjectTool.SetActiveSelf(_Regular, false);
            GameObjectTool.SetActiveSelf(_ContratSensitivity, _CheckItem.IsContratSensitivityCheck());
            GameObjectTool.SetActiveSelf(_StereopsisDetection, _CheckItem.IsStereopsisDetection());
            GameObjectTool.SetActiveSelf(_SimultaneousVision, _CheckItem.IsSimultaneousVision());
            GameObjectTool.SetActiveSelf(_EyePosition, _CheckItem.IsEyePosition());
            GameObjectTool.SetActiveSelf(_TitmusCheck, _CheckItem.IsTitmusCheck());
            GameObjectTool.SetActiveSelf(_VergenceSensitivityCheck, _CheckItem.IsVergenceSensitivityCheck());
            GameObjectTool.SetActiveSelf(_TVPSCheck, _CheckItem.IsTVPSCheck());
            GameObjectTool.SetActiveSelf(_StaticPositionCheck, _CheckItem.IsMultiPointCheck());
        }

        /// <summary>
        /// Every show starts by rereading _CheckItem from m_params. Population order matters:
        /// option lists and defaults are set first, and InitDpValue then overwrites them with the
        /// stored values.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            _CheckItem = m_params as CheckItem;
            // A missing item, or one that reports no settings, shows a one-button tip and destroys
            // the panel. The early return keeps the rest of the method away from a null
            // _CheckItem.
            if (_CheckItem == null || !(_CheckItem.IsNeedSetting()))
            {
                CommonTools.OneBtnTip("数据异常！！");
                UIPanelManager.DestroyPanel(this);
                return;
            }
            ShowObj();
            if (_CheckItem.IsBlendCheck())
            {
                // The list is rebuilt and reset to its first picture on every show. Pictype later
                // picks an index into this list, so the order of the entries defines what each
                // stored number means.
                blend_picTypeDp.options = new List<TMP_Dropdown.OptionData>() {
                new TMP_Dropdown.OptionData("苹果"),
                new TMP_Dropdown.OptionData("汽车"),
                new TMP_Dropdown.OptionData("胡萝卜"),
                new TMP_Dropdown.OptionData("恐龙"),
                new TMP_Dropdown.OptionData("小猫"),
                new TMP_Dropdown.OptionData("闹钟"),
                new TMP_Dropdown.OptionData("水瓶座"),
                new TMP_Dropdown.OptionData("白羊座"),
                new TMP_Dropdown.OptionData("巨蟹座"),
                new TMP_Dropdown.OptionData("金牛座"),
                new TMP_Dropdown.OptionData("双子座"),
                new TMP_Dropdown.OptionData("天秤座"),
                new TMP_Dropdown.OptionData("狮子座"),
                new TMP_Dropdown.OptionData("双鱼座"),
                new TMP_Dropdown.OptionData("天蝎座"),
                new TMP_Dropdown.OptionData("射手座"),
                new TMP_Dropdown.OptionData("摩羯座"),
                new TMP_Dropdown.OptionData("处女座")
                };
                blend_picTypeDp.value = 0;

                // Index 0 and 1 of this list become Mode unchanged when saving.
                blend_modelTypeDp.options = new List<TMP_Dropdown.OptionData>() {
                new TMP_Dropdown.OptionData("自动"),
                new TMP_Dropdown.OptionData("手动"),
                };
                blend_modelTypeDp.value = 0;

                // Index 0 saves as Initialeyepos 1 and index 1 saves as 0. InitDpValue applies the
                // same inversion when loading.
                blend_initEyeDp.options = new List<TMP_Dropdown.OptionData>() {
                new TMP_Dropdown.OptionData("默认"),
                new TMP_Dropdown.OptionData("归零"),
                };
                blend_initEyeDp.value = 0;

                // If setting the slider raises its handler, the label and mSensitivity it writes
                // are replaced by the next two lines. For a blend item, InitDpValue then replaces
                // them again with the stored Fusionrate.
                blend_SensitivitySlider.value = 52f / 390f;
                blend_SensitivityTx.text = "0.4";
                mSensitivity = 0.4f;
            }
            else if (_CheckItem.IsContratSensitivityCheck())
            {
            }
            else if (_CheckItem.IsStereopsisDetection())
            {
                // These listeners are added on the show itself rather than in InitEvent, so they
                // exist only for the check kinds that reach this branch.
                StereopsisDetection_40Tg.onValueChanged.AddListener(OnChangeStereo);
                StereopsisDetection_3Tg.onValueChanged.AddListener(OnChangeStereo);
            }
            else if (_CheckItem.IsTVPSCheck())
            {
                TVPSCheck_OneTg.onValueChanged.AddListener(OnChangeTVPS);
                TVPSCheck_TwoTg.onValueChanged.AddListener(OnChangeTVPS);
                TVPSCheck_ThreeTg.onValueChanged.AddListener(OnChangeTVPS);
                TVPSCheck_FourTg.onValueChanged.AddListener(OnChangeTVPS);
                TVPSCheck_FiveTg.onValueChanged.AddListener(OnChangeTVPS);
                TVPSCheck_SixTg.onValueChanged.AddListener(OnChangeTVPS);
                TVPSCheck_SevenTg.onValueChanged.AddListener(OnChangeTVPS);
            }
            else if (_CheckItem.IsMultiPointCheck())
            {
                // Two distance entries. Their index is saved unchanged as CheckDistance.
                StaticPosition_Distance.options = new List<TMP_Dropdown.OptionData>() {
                    new TMP_Dropdown.OptionData("0.4m"),
                    new TMP_Dropdown.OptionData("0.8m"),
                };
                StaticPosition_Distance.value = 0;
                StaticPosition_position_small.onValueChanged.AddListener(OnChangeStaticPositionValue);
                StaticPosition_position_med.onValueChanged.AddListener(OnChangeStaticPositionValue);
                StaticPosition_position_big.onValueChanged.AddListener(OnChangeStaticPositionValue);
            }
            else if (_CheckItem.IsSimultaneousVision())
            {

            }
            else if (_CheckItem.IsEyePosition())
            {

            }
            else if (_CheckItem.IsTitmusCheck())
            {

            }
            else if (_CheckItem.IsVergenceSensitivityCheck())
            {
                // With the permission flag IsShow equal to 1, the right toggle's Label text is
                // replaced. The bit it writes is the same either way.
                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                {
                    GameObjectTool.GetChildUIScript<Text>(VergenceSensitivityCheck_right.gameObject, "Label").text = "偏振分视";
                }
            }
            else
            {
                // The fallback branch covers every item none of the earlier predicates matched,
                // and it re-shows the Regular group that ShowObj hid.
                GameObjectTool.SetActiveSelf(_Regular, true);
                _eyeTypeDp.options = new List<TMP_Dropdown.OptionData>() {
                new TMP_Dropdown.OptionData("非常规视力表"),
                new TMP_Dropdown.OptionData("常规视力表"),
            };


                // The glass dropdowns appear only for adjust checks, and the chart-type dropdown
                // is hidden for stereopsis checks.
                _positiveGlass.gameObject.SetActive(_CheckItem.IsAdjustCkeck());
                _negativeGlass.gameObject.SetActive(_CheckItem.IsAdjustCkeck());

                _eyeTypeDp.gameObject.SetActive(!_CheckItem.IsStereopsisCheck());


                if (_CheckItem.IsAdjustCkeck())
                {
                    // Both branches load the same nine decimal sizes. They differ only in where
                    // the two dropdowns are anchored, because the adjust layout also has to fit
                    // the glass dropdowns.
                    _eyeSizeDp.options = new List<TMP_Dropdown.OptionData>() {
                    new TMP_Dropdown.OptionData("0.1"),
                    new TMP_Dropdown.OptionData("0.12"),
                    new TMP_Dropdown.OptionData("0.15"),
                    new TMP_Dropdown.OptionData("0.2"),
                    new TMP_Dropdown.OptionData("0.25"),
                    new TMP_Dropdown.OptionData("0.3"),
                    new TMP_Dropdown.OptionData("0.4"),
                    new TMP_Dropdown.OptionData("0.5"),
                    new TMP_Dropdown.OptionData("0.6"),
                };
                    _eyeTypeDp.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(60f, 138f);
                    _eyeSizeDp.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(60f, 49f);
                    List<TMP_Dropdown.OptionData> m_DropDown1 = new List<TMP_Dropdown.OptionData>();
                    m_DropDown1.Add(new TMP_Dropdown.OptionData("+1.5"));
                    m_DropDown1.Add(new TMP_Dropdown.OptionData("+2.0"));
                    m_DropDown1.Add(new TMP_Dropdown.OptionData("+2.5"));
                    m_DropDown1.Add(new TMP_Dropdown.OptionData("+3.0"));
                    _positiveGlass.options = m_DropDown1;
                    // The default for both glass dropdowns is index 1, the second entry of each
                    // list, until InitDpValue loads Posmirror and Negmirror.
                    _positiveGlass.value = 1;

                    List<TMP_Dropdown.OptionData> m_DropDown2 = new List<TMP_Dropdown.OptionData>();
                    m_DropDown2.Add(new TMP_Dropdown.OptionData("-1.5"));
                    m_DropDown2.Add(new TMP_Dropdown.OptionData("-2.0"));
                    m_DropDown2.Add(new TMP_Dropdown.OptionData("-2.5"));
                    m_DropDown2.Add(new TMP_Dropdown.OptionData("-3.0"));
                    _negativeGlass.options = m_DropDown2;
                    _negativeGlass.value = 1;
                }
                else
                {
                    _eyeSizeDp.options = new List<TMP_Dropdown.OptionData>() {
                    new TMP_Dropdown.OptionData("0.1"),
                    new TMP_Dropdown.OptionData("0.12"),
                    new TMP_Dropdown.OptionData("0.15"),
                    new TMP_Dropdown.OptionData("0.2"),
                    new TMP_Dropdown.OptionData("0.25"),
                    new TMP_Dropdown.OptionData("0.3"),
                    new TMP_Dropdown.OptionData("0.4"),
                    new TMP_Dropdown.OptionData("0.5"),
                    new TMP_Dropdown.OptionData("0.6"),
                    };
                    _eyeTypeDp.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(60f, 49f);
                    _eyeSizeDp.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(60f, -39f);
                }
            }
            // Runs for every check kind that passed the guard above, after all option lists exist,
            // so the stored indexes land on filled dropdowns.
            InitDpValue();
        }

        /// <summary>
        /// Checks the seven toggles in order and returns at the first one that is on. If none is
        /// on, OneTg is set, which re-enters and returns straight away.
        /// </summary>
        void OnChangeTVPS(bool x)
        {
            if (TVPSCheck_OneTg.isOn)
            {
                return;
            }
            if (TVPSCheck_TwoTg.isOn)
            {
                return;
            }
            if (TVPSCheck_ThreeTg.isOn)
            {
                return;
            }
            if (TVPSCheck_FourTg.isOn)
            {
                return;
            }
            if (TVPSCheck_FiveTg.isOn)
            {
                return;
            }
            if (TVPSCheck_SixTg.isOn)
            {
                return;
            }
            if (TVPSCheck_SevenTg.isOn)
            {
                return;
            }
            TVPSCheck_OneTg.isOn = true;
        }

        /// <summary>
        /// Keeps at least one stereo distance on, with 40 as the fallback.
        /// </summary>
        void OnChangeStereo(bool x)
        {
            if (!StereopsisDetection_3Tg.isOn && !StereopsisDetection_40Tg.isOn)
            {
                StereopsisDetection_40Tg.isOn = true;
            }
        }
        /// <summary>
        /// Copies the stored arguments into the controls according to _CheckItem.Id. Setting isOn
        /// or value fires the handlers wired earlier, so in each group the fallback toggle is
        /// assigned last: with a stored mask of 0, clearing it last leaves all toggles off, its
        /// handler turns it back on, and the group shows the fallback. uint.Parse throws on empty
        /// or non-numeric text, which would stop the method before the remaining controls are set.
        /// </summary>
        void InitDpValue()
        {
            if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.BLEND_DETECTION)
            {
                // Inverted mapping: a stored 0 selects index 1 and any other value selects index
                // 0, the reverse of what OnSureClick writes.
                blend_initEyeDp.value = _CheckItem.OurPeopleCheckArg.MBlendDetection.Initialeyepos == 0 ? 1 : 0;
                blend_blurCheckTg.isOn = _CheckItem.OurPeopleCheckArg.MBlendDetection.Isfuzzy == 1;
                blend_restartCheckTg.isOn = _CheckItem.OurPeopleCheckArg.MBlendDetection.Isrestore == 1;
                blend_modelTypeDp.value = _CheckItem.OurPeopleCheckArg.MBlendDetection.Mode;
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MBlendDetection.Fusiondistance);
                // The bit-1 toggle, the one OnBlendValue falls back to, is set last, as in the
                // Worth branch below.
                blend_distance3.isOn = BitUtil.GetBit(t, 2);
                blend_distance40.isOn = BitUtil.GetBit(t, 1);
                blend_picTypeDp.value = _CheckItem.OurPeopleCheckArg.MBlendDetection.Pictype;
                // Fusionrate is an int, so dividing the float cast by 10 keeps the fraction, and a
                // stored 7 gives 0.7. Passing the value through the slider handler moves the
                // slider and refreshes the label together.
                mSensitivity = (float)_CheckItem.OurPeopleCheckArg.MBlendDetection.Fusionrate / 10;
                OnBlendSensitivitySliderChange(mSensitivity);
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.SIMULTANEOUS_VISION)
            {
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MWorth.Worthdistance);
                Logger.Log(string.Format("_CheckItem.OurPeopleCheckArg.MWorth.Worthdistance=={0},{1}", _CheckItem.OurPeopleCheckArg.MWorth.Worthdistance, BitUtil.GetBit(t, 1)));
                SimultaneousVision1.isOn = BitUtil.GetBit(t, 2);
                SimultaneousVision3.isOn = BitUtil.GetBit(t, 3);
                SimultaneousVision4.isOn = BitUtil.GetBit(t, 1);
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.EYEPOS)
            {
                // Eyepostype is text holding a bit mask. Right, at position 2, is the fallback and
                // is set after left.
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MEyepo.Eyepostype);

                EyePosition_left.isOn = BitUtil.GetBit(t, 1);
                EyePosition_right.isOn = BitUtil.GetBit(t, 2);

                // Only the exact strings "0" and "1" switch a mode on. Any other text leaves both
                // mode toggles off, and OnSureClick then saves "1".
                EyePosition_nine.isOn = _CheckItem.OurPeopleCheckArg.MEyepo.Eyechecktype.Equals("0");
                EyePosition_one.isOn = _CheckItem.OurPeopleCheckArg.MEyepo.Eyechecktype.Equals("1");
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.TITMUS)
            {
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MTitmus.Titmus);
                cangying.isOn = BitUtil.GetBit(t, 1);
                dongwu.isOn = BitUtil.GetBit(t, 2);
                yuanhuan.isOn = BitUtil.GetBit(t, 3);
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.STEREOPSIS)
            { 
                // The size index is copied unchanged into the size dropdown. Only the first of the
                // two bits below is set before the fallback distance.
                _eyeSizeDp.value = _CheckItem.OurPeopleCheckArg.MStereopsis.Picsize;
                StereopsisDetection_ETg.isOn = _CheckItem.OurPeopleCheckArg.MStereopsis.Picsizetype == 0;
                StereopsisDetection_GraphyTg.isOn = _CheckItem.OurPeopleCheckArg.MStereopsis.Picsizetype == 1;
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MStereopsis.Steredistance);
                StereopsisDetection_3Tg.isOn = BitUtil.GetBit(t, 2);
                StereopsisDetection_40Tg.isOn = BitUtil.GetBit(t, 1);
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.TVPS_VISION)
            {
                // Positions 2 to 7 are applied first and OneTg last, because OneTg is the one
                // OnChangeTVPS restores.
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MVisual.Steredistance);
                TVPSCheck_TwoTg.isOn = BitUtil.GetBit(t, 2);
                TVPSCheck_ThreeTg.isOn = BitUtil.GetBit(t, 3);
                TVPSCheck_FourTg.isOn = BitUtil.GetBit(t, 4);
                TVPSCheck_FiveTg.isOn = BitUtil.GetBit(t, 5);
                TVPSCheck_SixTg.isOn = BitUtil.GetBit(t, 6);
                TVPSCheck_SevenTg.isOn = BitUtil.GetBit(t, 7);
                TVPSCheck_OneTg.isOn = BitUtil.GetBit(t, 1);
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.VEGENC_TIVITY)
            {
                // There is no fallback handler for this pair, so a stored mask of 0 shows both
                // toggles off.
                uint t = uint.Parse(_CheckItem.OurPeopleCheckArg.MVergence.Steredistance);
                VergenceSensitivityCheck_left.isOn = BitUtil.GetBit(t, 1);
                VergenceSensitivityCheck_right.isOn = BitUtil.GetBit(t, 2);
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.CONFRAT_SENSITIVITY)
            {
                // Each flag counts as on only when it equals 1. Right is assigned last because it
                // is the group's fallback.
                ContratSensitivity_leftTg.isOn = _CheckItem.OurPeopleCheckArg.MContrat.Isleft == 1;
                ContratSensitivity_doubleTg.isOn = _CheckItem.OurPeopleCheckArg.MContrat.Isboth == 1;
                ContratSensitivity_rightTg.isOn = _CheckItem.OurPeopleCheckArg.MContrat.Isright == 1;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.ADJUSTLEFT)
            {
                // The type is set first so that OnRyeTypeChanged can swap the size list before the
                // size index is applied. For type 0 the stored Picsize is used directly as an
                // index. Otherwise SizeToPicSize converts it, for example a stored 8 becomes index
                // 2.
                _eyeTypeDp.value = _CheckItem.OurPeopleCheckArg.MAdjustleft.Picsizetype;
                if (_CheckItem.OurPeopleCheckArg.MAdjustleft.Picsizetype == 0)
                {
                    _eyeSizeDp.value = _CheckItem.OurPeopleCheckArg.MAdjustleft.Picsize;
                }
                else
                {
                    _eyeSizeDp.value = SizeToPicSize(_CheckItem.OurPeopleCheckArg.MAdjustleft.Picsize);
                }
                _positiveGlass.value = _CheckItem.OurPeopleCheckArg.MAdjustleft.Posmirror;
                _negativeGlass.value = _CheckItem.OurPeopleCheckArg.MAdjustleft.Negmirror;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.ADJUSTRIGHT)
            {

                // Same load order and size conversion as the left-eye branch, reading
                // MAdjustright.
                _eyeTypeDp.value = _CheckItem.OurPeopleCheckArg.MAdjustright.Picsizetype;
                if (_CheckItem.OurPeopleCheckArg.MAdjustright.Picsizetype == 0)
                {
                    _eyeSizeDp.value = _CheckItem.OurPeopleCheckArg.MAdjustright.Picsize;
                }
                else
                {
                    _eyeSizeDp.value = SizeToPicSize(_CheckItem.OurPeopleCheckArg.MAdjustright.Picsize);
                }
                _positiveGlass.value = _CheckItem.OurPeopleCheckArg.MAdjustright.Posmirror;
                _negativeGlass.value = _CheckItem.OurPeopleCheckArg.MAdjustright.Negmirror;

            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.ADJUSTBOTH)
            {
                // Same load order and size conversion as the left-eye branch, reading MAdjustboth.
                _eyeTypeDp.value = _CheckItem.OurPeopleCheckArg.MAdjustboth.Picsizetype;
                if (_CheckItem.OurPeopleCheckArg.MAdjustboth.Picsizetype == 0)
                {
                    _eyeSizeDp.value = _CheckItem.OurPeopleCheckArg.MAdjustboth.Picsize;
                }
                else
                {
                    _eyeSizeDp.value = SizeToPicSize(_CheckItem.OurPeopleCheckArg.MAdjustboth.Picsize);
                }
                _positiveGlass.value = _CheckItem.OurPeopleCheckArg.MAdjustboth.Posmirror;
                _negativeGlass.value = _CheckItem.OurPeopleCheckArg.MAdjustboth.Negmirror;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.VERGENCE_BALANCE)
            {
                StaticPosition_Distance.value = _CheckItem.OurPeopleCheckArg.MMulti.CheckDistance;

                // WorseEye 0 selects left only and 1 selects right only. Any other value, such as
                // the 2 that OnSureClick writes, selects both.
                if (_CheckItem.OurPeopleCheckArg.MMulti.WorseEye == 0)
                {
                    StaticPosition_left.isOn = true;
                    StaticPosition_right.isOn = false;
                }
                else if (_CheckItem.OurPeopleCheckArg.MMulti.WorseEye == 1)
                {
                    StaticPosition_left.isOn = false;
                    StaticPosition_right.isOn = true;
                }
                else
                {
                    StaticPosition_left.isOn = true;
                    StaticPosition_right.isOn = true;
                }

                // Paired toggles are written as exact complements, so the two are never both on or
                // both off.
                StaticPosition_off.isOn = _CheckItem.OurPeopleCheckArg.MMulti.TargetStatus == 0;
                StaticPosition_on.isOn = _CheckItem.OurPeopleCheckArg.MMulti.TargetStatus != 0;

                // A TargetSize outside 0 to 2 turns all three size toggles off, and OnSureClick
                // would then save it as 2.
                StaticPosition_iconSize_small.isOn = _CheckItem.OurPeopleCheckArg.MMulti.TargetSize == 0;
                StaticPosition_iconSize_med.isOn = _CheckItem.OurPeopleCheckArg.MMulti.TargetSize == 1 ;
                StaticPosition_iconSize_big.isOn = _CheckItem.OurPeopleCheckArg.MMulti.TargetSize == 2 ;

                StaticPosition_mode_one.isOn = _CheckItem.OurPeopleCheckArg.MMulti.CheckMode == 0;
                StaticPosition_mode_many.isOn = _CheckItem.OurPeopleCheckArg.MMulti.CheckMode != 0;

                // WorseEyeBlink values 0 to 3 each select one flash toggle, and other values leave
                // all four off.
                StaticPosition_eye_flash_off.isOn = _CheckItem.OurPeopleCheckArg.MMulti.WorseEyeBlink == 0;
                StaticPosition_eye_flash_300.isOn = _CheckItem.OurPeopleCheckArg.MMulti.WorseEyeBlink == 1;
                StaticPosition_eye_flash_200.isOn = _CheckItem.OurPeopleCheckArg.MMulti.WorseEyeBlink == 2;
                StaticPosition_eye_flash_100.isOn = _CheckItem.OurPeopleCheckArg.MMulti.WorseEyeBlink == 3;


                // SpaceRange is stored as an int and is cast to uint only to read its bits. Small,
                // the fallback, is set last.
                uint t = (uint)_CheckItem.OurPeopleCheckArg.MMulti.SpaceRange;

                StaticPosition_position_med.isOn = BitUtil.GetBit(t, 2);
                StaticPosition_position_big.isOn = BitUtil.GetBit(t, 3);
                StaticPosition_position_small.isOn = BitUtil.GetBit(t, 1);
            }
        }
        /// <summary>
        /// Converts a stored size for the non-decimal chart into a dropdown index. Indexes 7 and 8
        /// give 1 and 2, 6 and below give 0, and any value past the table or below zero also gives
        /// 0.
        /// </summary>
        int SizeToPicSize(int idx)
        {
            int[] arr = { 0, 0, 0, 0, 0, 0,0, 1, 2, 2, 3, 3, 4, 5,6 };
            if (idx >= 0 && idx < arr.Length)
            {
                return arr[idx];
            }
            return 0;
        }
        /// <summary>
        /// The reverse of SizeToPicSize for the three-entry list: index 0, 1, 2 gives 6, 7, 8. Each
        /// result maps back to the same index, for example 7 maps to index 1 and back to 7. Any
        /// other index returns 0.
        /// </summary>
        int PicSizeToSize(int idx)
        {
            int[] arr = { 6, 7, 8 };
            if (idx >= 0 && idx < arr.Length)
            {
                return arr[idx];
            }
            return 0;
        }
        /// <summary>
        /// Type 0 loads the nine decimal sizes. Any other type loads three fractional sizes.
        /// </summary>
        void OnRyeTypeChanged(int v)
        {
            if (v == 0)
            {
                _eyeSizeDp.options = new List<TMP_Dropdown.OptionData>() {
                new TMP_Dropdown.OptionData("0.1"),
                new TMP_Dropdown.OptionData("0.12"),
                new TMP_Dropdown.OptionData("0.15"),
                new TMP_Dropdown.OptionData("0.2"),
                new TMP_Dropdown.OptionData("0.25"),
                new TMP_Dropdown.OptionData("0.3"),
                new TMP_Dropdown.OptionData("0.4"),
                new TMP_Dropdown.OptionData("0.5"),
                new TMP_Dropdown.OptionData("0.6"),
             };
            }
            else
            {
                _eyeSizeDp.options = new List<TMP_Dropdown.OptionData>() {
                new TMP_Dropdown.OptionData("20/50"),
                new TMP_Dropdown.OptionData("20/40"),
                    new TMP_Dropdown.OptionData("20/30"),

             };
                // Replacing the list does not move the selected index. An index above 2 would
                // point past the three entries, so it is reset to 0, for example "0.4" at index 6
                // becomes "20/50".
                if (_eyeSizeDp.value > 2)
                {
                    _eyeSizeDp.value = 0;
                }
            }
        }

        /// <summary>
        /// Builds a fresh request that carries over only People from the stored argument and fills
        /// in the one sub-argument that matches _CheckItem.Id. An Id matched by no branch sends the
        /// request with just People. The panel stays open after sending.
        /// </summary>
        void OnSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            PeopleCheckArg req = new PeopleCheckArg()
            {
                People = _CheckItem.OurPeopleCheckArg.People
            };

            /***
             * 13:左眼调整 
             * 14:右眼调整
             * 15:双眼调整
             * 7:雾视敏感度----ContratSensitivity
             * 26:聚散检测
             * 1:同视检测
             * 2:眼位检测
             * 3:融像合像
             * 4:立体检测(年龄适应性检测)
             * 28:静态定位
             * 16:集合敏感度
             */
            if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.BLEND_DETECTION)
            {
                // Each field mirrors a read in InitDpValue. Fusionrate is the sensitivity times
                // ten rounded by Math.Round, which rounds halves to even, so 0.25 gives 2.5 and
                // saves as 2.
                req.MBlendDetection = new IxriTro.WinCheckArg.BlendDetectionArg();
                req.MBlendDetection.Fusionrate = (int)Math.Round(mSensitivity * 10);
                req.MBlendDetection.Initialeyepos = blend_initEyeDp.value == 0 ? 1 : 0;
                req.MBlendDetection.Isfuzzy = blend_blurCheckTg.isOn ? 1 : 0;
                req.MBlendDetection.Isrestore = blend_restartCheckTg.isOn ? 1 : 0;
                req.MBlendDetection.Mode = blend_modelTypeDp.value;
                // The mask starts at 0 and SetBit returns the updated value, so every toggle
                // writes its own position whether it is on or off. The finished mask is stored as
                // decimal text.
                uint t = 0;
                t = BitUtil.SetBit(t, 1,blend_distance40.isOn);
                t = BitUtil.SetBit(t, 2, blend_distance3.isOn);
                req.MBlendDetection.Fusiondistance = t.ToString();
                
                req.MBlendDetection.Pictype = blend_picTypeDp.value;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.SIMULTANEOUS_VISION)
            {
                // Positions 1, 2 and 3 match the ones InitDpValue reads back for the same toggles.
                req.MWorth = new IxriTro.WinCheckArg.CheckArgWorthExamination();
                uint t = 0;
                t = BitUtil.SetBit(t, 1, SimultaneousVision4.isOn);
                t = BitUtil.SetBit(t, 2, SimultaneousVision1.isOn);
                t = BitUtil.SetBit(t, 3, SimultaneousVision3.isOn);
                req.MWorth.Worthdistance = t.ToString();
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.EYEPOS)
            {
                req.MEyepo = new IxriTro.WinCheckArg.CheckArgEyeposExamination();
                uint t = 0;
                t = BitUtil.SetBit(t, 1, EyePosition_left.isOn);
                t = BitUtil.SetBit(t, 2, EyePosition_right.isOn);
                Logger.Log("EyePosition.ToString==" + t.ToString());
                req.MEyepo.Eyepostype = t.ToString();
                // Nine selected saves "0". Anything else, including neither mode toggle on, saves
                // "1".
                req.MEyepo.Eyechecktype = EyePosition_nine.isOn ? "0" : "1";
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.TITMUS)
            {
                req.MTitmus = new IxriTro.WinCheckArg.CheckArgTitmusExamination();
                uint t = 0;
                t = BitUtil.SetBit(t, 1, cangying.isOn);
                t = BitUtil.SetBit(t, 2, dongwu.isOn);
                t = BitUtil.SetBit(t, 3, yuanhuan.isOn);
                req.MTitmus.Titmus = t.ToString();
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.STEREOPSIS)
            {
                req.MStereopsis = new IxriTro.WinCheckArg.StereopsisDetectionArg();
                // ETg on saves 0. Any other state, including both toggles off, saves 1.
                req.MStereopsis.Picsizetype = StereopsisDetection_ETg.isOn ? 0 : 1;
                uint t = 0;
                t = BitUtil.SetBit(t, 1, StereopsisDetection_40Tg.isOn);
                t = BitUtil.SetBit(t, 2, StereopsisDetection_3Tg.isOn);
                req.MStereopsis.Steredistance = t.ToString();

            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.TVPS_VISION)
            {
                // The seven toggles pack into positions 1 to 7 and are saved as decimal text in
                // MVisual.Steredistance.
                req.MVisual = new IxriTro.WinCheckArg.StereopsisDetectionArg();
                uint t = 0;
                t = BitUtil.SetBit(t, 1, TVPSCheck_OneTg.isOn);
                t = BitUtil.SetBit(t, 2, TVPSCheck_TwoTg.isOn);
                t = BitUtil.SetBit(t, 3, TVPSCheck_ThreeTg.isOn);
                t = BitUtil.SetBit(t, 4, TVPSCheck_FourTg.isOn);
                t = BitUtil.SetBit(t, 5, TVPSCheck_FiveTg.isOn);
                t = BitUtil.SetBit(t, 6, TVPSCheck_SixTg.isOn);
                t = BitUtil.SetBit(t, 7, TVPSCheck_SevenTg.isOn);
                req.MVisual.Steredistance = t.ToString();

            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.VEGENC_TIVITY)
            {
                req.MVergence = new IxriTro.WinCheckArg.StereopsisDetectionArg();
                uint t = 0;
                t = BitUtil.SetBit(t, 1, VergenceSensitivityCheck_left.isOn);
                t = BitUtil.SetBit(t, 2, VergenceSensitivityCheck_right.isOn);
                req.MVergence.Steredistance = t.ToString();
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.CONFRAT_SENSITIVITY)
            {
                // Each flag is 1 or 0 according to its toggle.
                req.MContrat = new IxriTro.WinCheckArg.ContratSensitivityArg();
                req.MContrat.Isleft = ContratSensitivity_leftTg.isOn ? 1 : 0;
                req.MContrat.Isright = ContratSensitivity_rightTg.isOn ? 1 : 0;
                req.MContrat.Isboth = ContratSensitivity_doubleTg.isOn ? 1 : 0;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.ADJUSTLEFT)
            {
                // Type 0 saves the dropdown index directly. Other types convert the index through
                // PicSizeToSize, so index 2 saves as 8. The glass dropdowns save their indexes
                // unchanged.
                req.MAdjustleft = new IxriTro.WinCheckArg.AdjustEyeCheckArg();
                req.MAdjustleft.Picsizetype = _eyeTypeDp.value;
                if (_eyeTypeDp.value == 0)
                {
                    req.MAdjustleft.Picsize = _eyeSizeDp.value;
                }
                else
                {
                    req.MAdjustleft.Picsize = PicSizeToSize(_eyeSizeDp.value);
                }
                req.MAdjustleft.Posmirror = _positiveGlass.value;
                req.MAdjustleft.Negmirror = _negativeGlass.value;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.ADJUSTRIGHT)
            {
                req.MAdjustright = new IxriTro.WinCheckArg.AdjustEyeCheckArg();
                req.MAdjustright.Picsizetype = _eyeTypeDp.value;
                if (_eyeTypeDp.value == 0)
                {
                    req.MAdjustright.Picsize = _eyeSizeDp.value;
                }
                else
                {
                    req.MAdjustright.Picsize = PicSizeToSize(_eyeSizeDp.value);
                }
                req.MAdjustright.Posmirror = _positiveGlass.value;
                req.MAdjustright.Negmirror = _negativeGlass.value;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.ADJUSTBOTH)
            {
                req.MAdjustboth = new IxriTro.WinCheckArg.AdjustEyeCheckArg();
                req.MAdjustboth.Picsizetype = _eyeTypeDp.value;
                if (_eyeTypeDp.value == 0)
                {
                    req.MAdjustboth.Picsize = _eyeSizeDp.value;
                }
                else
                {
                    req.MAdjustboth.Picsize = PicSizeToSize(_eyeSizeDp.value);
                }
                req.MAdjustboth.Posmirror = _positiveGlass.value;
                req.MAdjustboth.Negmirror = _negativeGlass.value;
            }
            else if (_CheckItem.Id == SubCheckEnum.CHECK_TYPE.VERGENCE_BALANCE)
            {
                req.MMulti = new IxriTro.WinCheckArg.CheckArgMultiPointExamination();
                req.MMulti.CheckDistance = StaticPosition_Distance.value;

                // Both eyes save as 2, left only as 0, and everything else as 1. The eye handler
                // never lets both be off, so "else" in practice means right only.
                if (StaticPosition_left.isOn && StaticPosition_right.isOn)
                {
                    req.MMulti.WorseEye = 2;
                }
                else if (StaticPosition_left.isOn)
                {
                    req.MMulti.WorseEye = 0;
                }
                else
                {
                    req.MMulti.WorseEye = 1;
                }
                // Each group is encoded by testing its toggles in order. The last value in each
                // chain is used when every earlier toggle is off, so a group with nothing on still
                // saves a value.
                req.MMulti.TargetStatus = StaticPosition_off.isOn ? 0 : 1;
                req.MMulti.TargetSize = StaticPosition_iconSize_small.isOn ? 0 : (StaticPosition_iconSize_med.isOn ? 1 : 2);
                req.MMulti.WorseEyeBlink = StaticPosition_eye_flash_off.isOn ? 0 : (StaticPosition_eye_flash_300.isOn ? 1 : (StaticPosition_eye_flash_200.isOn ? 2 : 3));
                req.MMulti.CheckMode = StaticPosition_mode_one.isOn ? 0 : 1;



                // Small, med and big pack into positions 1, 2 and 3, and the mask is cast back to
                // int for SpaceRange.
                uint t = 0;
                t = BitUtil.SetBit(t, 1, StaticPosition_position_small.isOn);
                t = BitUtil.SetBit(t, 2, StaticPosition_position_med.isOn);
                t = BitUtil.SetBit(t, 3, StaticPosition_position_big.isOn);
                req.MMulti.SpaceRange = (int)t;
            }
            Logger.Log(string.Format("req:{0}", req));
            // The whole request, including the one filled sub-argument, is sent with the two fixed
            // command codes.
            NetWorkManager.Instance.SendCmd((ushort)10491, (ushort)20491, req);
        }
        /// <summary>
        /// Closes the panel without sending anything, so any edits made since OnShow are dropped.
        /// </summary>
        void OnCloseClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.DestroyPanel(this);
        }
        /// <summary>
        /// These four overrides only call the base versions and add nothing of their own, so
        /// _CheckItem and the control references are left as they are until the next OnShow rereads
        /// the item.
        /// </summary>
        public override void OnBack()
        {
            base.OnBack();
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

    }

}
