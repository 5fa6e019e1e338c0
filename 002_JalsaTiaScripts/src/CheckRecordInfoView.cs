/*
 * Shows one stored or preview check record as a scrollable report and lets the user save or print
 * it. OnShow reads the panel parameters and sends one of two network requests. RefreshView, called
 * with a CheckIdSuc, fills the patient header and rebuilds the check items under the scroll
 * content, with a suggestion block built last. The save and print handlers reuse that record and
 * the suggestion's conclusion value to open the save view, and do nothing until a record has been
 * rendered. Every way out of the panel (back, hide, destroy, dispose) stops any playing audio.
 */
using System;
using IxriTro;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Report panel adapter. Init must run before InitEvent, because InitEvent adds listeners to
    /// the buttons that Init looks up, and RefreshView needs the text fields and item root that
    /// Init resolved.
    /// </summary>
    public class CheckRecordInfoView : BasePanelAdapter
    {
        /// <summary>
        /// Parameters cast from m_params in OnShow. When the cast fails, OnShow returns before
        /// sending any request, and the two flags keep their values from the previous show.
        /// </summary>
        private        CheckRecordInfoViewData mParam;
        /// <summary>
        /// Scroll content parent for every item. ClearItem treats its first three children as fixed
        /// and destroys every later one, so generated items must never sit in the first three
        /// positions.
        /// </summary>
        private        GameObject              mItemRoot;
        private        Button                  mSaveBtn;
        private        Button                  mPrintBtn;
        private        Button                  mOnePagePrintBtn;
        private        TextMeshProUGUI         tx_Time;
        private        TextMeshProUGUI         tx_name;
        private        TextMeshProUGUI         tx_sex;
        private        TextMeshProUGUI         tx_age;
        private        GameObject              amblyopiaGo;
        private        TextMeshProUGUI         tx_RS_Reson;
        private        TextMeshProUGUI         tx_RS_EyeSide;
        private        TextMeshProUGUI         tx_RS_Nystagmus;
        private        TextMeshProUGUI         tx_Title;
        /// <summary>
        /// Record last passed to RefreshView. The header, the item list and all three save/print
        /// handlers read it.
        /// </summary>
        private        CheckIdSuc              mCurData;
        /// <summary>
        /// Copied from the parameters on each show and passed to the item constructors that take
        /// it. The "Two" style items always get false instead.
        /// </summary>
        private        bool                    mIsNeedSuggestion;
        private        bool                    mIsEasyMode;
        /// <summary>
        /// Created at the end of RefreshCheckRecord. While it is null (no record rendered yet), the
        /// save and print buttons return right after playing the click sound.
        /// </summary>
        private        CRSuggestion            cRSuggestion;

        /// <summary>
        /// Registers the panel as a normal panel at level 3 and points it at its prefab.
        /// </summary>
        public CheckRecordInfoView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/CheckRecord/CheckRecordInfoPanel");
        }

        /// <summary>
        /// Key under which this panel is identified.
        /// </summary>
        public static string PanelName
        {
            get => "PANEL_CHECK_RECORD_INFO_VIEW";
        }

        /// <summary>
        /// Resolves every widget by its path in the prefab hierarchy, so renaming or moving a
        /// prefab child means changing the matching path here.
        /// </summary>
        public override void Init()
        {
            base.Init();
            mSaveBtn = Root.GetChildUIScript<Button>("SaveBtn");
            mPrintBtn = Root.GetChildUIScript<Button>("PrintBtn");
            mOnePagePrintBtn = Root.GetChildUIScript<Button>("OnePagePrintBtn");
            tx_Time = Root.GetChildUIScript<TextMeshProUGUI>("bg_buttom/tx_Time");
            mItemRoot = Root.FindChildObj("Scroll View/Viewport/Content");
            tx_name = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/Basic/tx_name");
            tx_sex = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/Basic/tx_sex");
            tx_age = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/Basic/tx_age");
            amblyopiaGo = Root.FindChildObj("Scroll View/Viewport/Content/Amblyopia");
            tx_RS_Reson = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/Amblyopia/tx_RS_Reson");
            tx_RS_EyeSide = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/Amblyopia/tx_RS_EyeSide");
            tx_RS_Nystagmus = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/Amblyopia/tx_RS_Nystagmus");
            tx_Title = Root.GetChildUIScript<TextMeshProUGUI>("Scroll View/Viewport/Content/tx_Title");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mSaveBtn.onClick.AddListener(OnSave);
            mPrintBtn.onClick.AddListener(OnPrint);
            mOnePagePrintBtn.onClick.AddListener(OnOnePagePrint);
        }

        public override void OnShow()
        {
            base.OnShow();
            // Set before the parameter check, so the title updates even when no usable parameters
            // were passed.
            tx_Title.text = SQSingleton<UserManager>.Instance.reportTitle;
            mParam = m_params as CheckRecordInfoViewData;
            if (mParam == null) return;
            mIsNeedSuggestion = mParam.IsNeedSuggestion;
            mIsEasyMode = mParam.IsEasyMode;
            //如果是预览，后台没保存，只能走这个
            if (mParam.IsPreview)
            {
                NetWorkManager.Instance.SendCmd(10135, 20135,
                    mParam.Req);
                return;
            }

            // A saved record is requested by its person and check id, taken from the item in the
            // parameters.
            var data = new CheckIdReq
            {
                People = mParam.Item.People,
                Checkid = mParam.Item.Checkid
            };
            NetWorkManager.Instance.SendCmd(10131, 20131,
                data);
        }


        /// <summary>
        /// Stores the record first, because both refresh steps read mCurData rather than taking a
        /// parameter.
        /// </summary>
        public void RefreshView(CheckIdSuc data)
        {
            mCurData = data;
            RefreshBase();
            RefreshCheckRecord();
        }


        private void RefreshBase()
        {
            // Createtime is cast to long and formatted as a full date and time after the "检查日期"
            // label.
            tx_Time.SetText("检查日期：" + Tool.GetDateStr((long) mCurData.Createtime, "yyyy - MM - dd HH:mm:ss"));
            tx_name.SetText("姓名：" + mCurData.Peopleinfo.Realname);
            // Only "0" or "男" show male. Any other value, including an empty string, shows "女".
            tx_sex.SetText("性别：" +
                           (mCurData.Peopleinfo.Sex == "0" || mCurData.Peopleinfo.Sex == "男" ? "男" : "女"));
            // Age is the current year minus the birth year, with no month or day check. For
            // example, someone born in December 2015 shows 9 in January 2024, although they are
            // still 8.
            tx_age.SetText("年龄：" + (DateTime.Now.Year - Tool.GetDateTime((long) mCurData.Peopleinfo.Birthday).Year) +
                           "岁");
            // Only people with type 1 show the amblyopia block. For other types it is hidden, and
            // it is shown again for a later type 1 record.
            if (mCurData.People.Peopletype == 1)
            {
                amblyopiaGo.SetActive(true);
                //弱视
                var eyeSideStr = new[]
                {
                    "左眼", "右眼", "双眼", " "
                };
                tx_RS_Reson.SetText(mCurData.Peopleinfo.Resion);
                tx_RS_EyeSide.SetText(eyeSideStr[mCurData.Peopleinfo.Eyetypeid]);
                // Nystagmus 0 shows "否" (no), and any other number shows "是" (yes).
                tx_RS_Nystagmus.SetText(mCurData.Peopleinfo.Nystagmus == 0 ? "否" : "是");
            }
            else
            {
                amblyopiaGo.SetActive(false);
            }
        }

        /// <summary>
        /// Example: with 7 children, indices 3 to 6 are destroyed. Unity's Destroy takes effect
        /// later in the frame, so the count read once before the loop stays valid. The new items
        /// built right after this call sit behind the doomed ones until they are gone.
        /// </summary>
        private void ClearItem()
        {
            var childCount = mItemRoot.transform.childCount;
            if (childCount <= 3) return;
            for (var i = 3; i < childCount; i++) UnityEngine.Object.Destroy(mItemRoot.transform.GetChild(i).gameObject);
        }


        /// <summary>
        /// Rebuilds every check item from mCurData. Items are constructed against mItemRoot in the
        /// order the checks appear here. Each check is shown only when its flag is 1 and its
        /// payload is not null.
        /// </summary>
        private void RefreshCheckRecord()
        {
            ClearItem();
            if (mCurData.IsSimultaneousVision == 1 && mCurData.MSimultaneous != null)
                new CRWorth4(mItemRoot, mCurData.MSimultaneous, mIsEasyMode, mIsNeedSuggestion);

            //眼位
            if (mCurData.IsEyePosition == 1 && mCurData.MEyePosition != null)
                new CREyepos(mItemRoot, mCurData.MEyePosition, mIsEasyMode, mIsNeedSuggestion);

            //融像
            if (mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null)
            {
                // Blend data can yield two items, variant 0 and variant 1. Each is built only when
                // its own break string is non-empty, so there can be zero, one or two items.
                if (!string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak))
                    new CRBlend(mItemRoot, 0, mCurData.MBlendDetection, mIsEasyMode, mIsNeedSuggestion);
                if (!string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak3))
                    new CRBlend(mItemRoot, 1, mCurData.MBlendDetection, mIsEasyMode, mIsNeedSuggestion);
            }


            //信躁比
            if (mCurData.IsSignalToNoiseRatioCheck == 1 && mCurData.MSignalToNoiseRatio != null)
                new CRXinZaoBi(mItemRoot, mCurData.MSignalToNoiseRatio, mIsEasyMode, mIsNeedSuggestion);

            //不等像
            if (mCurData.IsAnisomorphism == 1 && mCurData.MAnisomorphism != null)
            {
                var Result = mCurData.IsAnisomorphism == 0 || mCurData.MAnisomorphism == null
                    ? "--"
                    : mCurData.MAnisomorphism.Result;
                // Fixed reference text for the anisomorphism result. The suggestion line comes
                // from AnisomoSug in the payload.
                var reference = "<5%";
                var conclusion1 = mCurData.MAnisomorphism.AnisomoSug;
                // Common item with a title, a result, a reference and a suggestion line. Whether
                // the suggestion appears follows mIsNeedSuggestion.
                new CRCommonItemOne(mItemRoot, new CRCommonItemData("不等像检查", "结果：" + Result, "参考值：" + reference,
                        "结果：" + conclusion1),
                    mIsNeedSuggestion);
            }

            //集合敏感度
            if (mCurData.IsVergenceSensitivityCheck == 1 && mCurData.MVergence != null)
                new CRVergenceSensitivity(mItemRoot, mCurData.MVergence, mIsEasyMode, mIsNeedSuggestion);

            //视对比敏感度
            if (mCurData.IsContratSensitivityCheck == 1 && mCurData.MContrat != null)
                new CRContrastSensitivity(mItemRoot, mCurData.MContrat, mIsNeedSuggestion);

            //色觉
            if (mCurData.IsColorVisionCheck == 1 && mCurData.MColor != null)
            {
                // The result comes from ColorVision. The reference is fixed to "正常" (normal).
                var Result = mCurData.IsColorVisionCheck == 0 || mCurData.MColor == null
                    ? "--"
                    : mCurData.MColor.ColorVision;
                var reference = "正常";
                var conclusion1 = mCurData.MColor.ColorSug;
                new CRCommonItemOne(mItemRoot, new CRCommonItemData("色觉", "结果：" + Result, "参考值：" + reference,
                        "结果：" + conclusion1),
                    mIsNeedSuggestion);
            }

            //注视性微生理
            if (mCurData.IsGazeCheck == 1 && mCurData.MGaze != null)
            {
                // Two gaze items are built from the same payload. The second passes the extra
                // arguments false, true.
                new CRZhuShi(mItemRoot, mCurData.MGaze, mIsNeedSuggestion);
                new CRZhuShi(mItemRoot, mCurData.MGaze, mIsNeedSuggestion, false, true); //静止
            }


            //扫视性眼球微生理
            if (mCurData.IsScanningCheck == 1 && mCurData.MScanning != null)
                new CRSaoShi(mItemRoot, mCurData.MScanning, mIsNeedSuggestion);

            //追随性眼球微生理
            if (mCurData.IsFollowTheInspectionCheck == 1 && mCurData.MFollow != null)
                new CRGenSui(mItemRoot, mCurData.MFollow, mIsNeedSuggestion);
            //阅读诱发性眼球微生理
            if (mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null)
                new CRRead(mItemRoot, mCurData.MReading, mIsNeedSuggestion);
            //调节
            if ((mCurData.IsRightEye == 1 && mCurData.MRightEye != null) ||
                (mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null) ||
                (mCurData.IsBothEye == 1 && mCurData.MBothEye != null))
                new CRAdjust(mItemRoot, mCurData, mIsEasyMode, mIsNeedSuggestion);
            //判别感知检查
            if (mCurData.IsDiscriminative == 1 && mCurData.MDiscriminativeAbilityCheck != null)
            {
                var Result = mCurData.IsDiscriminative == 0 || mCurData.MDiscriminativeAbilityCheck == null
                    ? "--"
                    : mCurData.MDiscriminativeAbilityCheck.Result;
                // Percentage grading bands: normal at 80% or more, down to severe below 40%. The
                // same bands are used for the memory, discrimination and replication checks.
                var reference = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";
                // These ability checks use the two-line common item without a suggestion text and
                // always pass false.
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("判别能力检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            //记忆能力检查
            if (mCurData.IsMemory == 1 && mCurData.MMemoryAbilityCheck != null)
            {
                var Result = mCurData.IsMemory == 0 || mCurData.MMemoryAbilityCheck == null
                    ? "--"
                    : mCurData.MMemoryAbilityCheck.Result;
                var reference = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("记忆能力检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            //分辨能力检查
            if (mCurData.IsDiscrimination == 1 && mCurData.MDiscriminationAbilityCheck != null)
            {
                var Result = mCurData.IsDiscrimination == 0 || mCurData.MDiscriminationAbilityCheck == null
                    ? "--"
                    : mCurData.MDiscriminationAbilityCheck.Result;
                var reference = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("分辨能力检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            //复制能力检查
            if (mCurData.IsReplication == 1 && mCurData.MReplicationCapabilityCheck != null)
            {
                var Result = mCurData.IsReplication == 0 || mCurData.MReplicationCapabilityCheck == null
                    ? "--"
                    : mCurData.MReplicationCapabilityCheck.Result;
                var reference = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("复制能力检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            //视觉轮廓检查
            if (mCurData.IsProfileInspection == 1 && mCurData.MVisualProfileInspection != null)
            {
                var Result = mCurData.IsProfileInspection == 0 || mCurData.MVisualProfileInspection == null
                    ? "--"
                    : mCurData.MVisualProfileInspection.Result;
                // Level-based bands: 9 is normal and 4 or below is severe. The same bands are used
                // for the spatial orientation and detail checks.
                var reference = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("视觉轮廓检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            //空间方向检查
            if (mCurData.IsSpatialOrientation == 1 && mCurData.MSpatialOrientationCheck != null)
            {
                var Result = mCurData.IsSpatialOrientation == 0 || mCurData.MSpatialOrientationCheck == null
                    ? "--"
                    : mCurData.MSpatialOrientationCheck.Result;
                var reference = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("空间方向检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            //精细能力检查
            if (mCurData.IsDetailed == 1 && mCurData.MDetailedAbilityCheck != null)
            {
                var Result = mCurData.IsDetailed == 0 || mCurData.MDetailedAbilityCheck == null
                    ? "--"
                    : mCurData.MDetailedAbilityCheck.Result;
                var reference = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";
                new CRCommonItemTwo(mItemRoot,
                    new CRCommonItemData("精细能力检查", "结果:" + Result, "参考值:" + reference),
                    false);
            }

            // Titmus result item, built with the easy-mode and suggestion flags.
            if (mCurData.IsTitmusCheck == 1 && mCurData.MTitmusCheck != null)
                new CRTitmus(mItemRoot, mCurData.MTitmusCheck, mIsEasyMode, mIsNeedSuggestion);


            //动态立体视检查
            if (mCurData.IsDynamicStere == 1 && mCurData.MDynamicStereCheck != null)
            {
                var Result = mCurData.IsDynamicStere == 0 || mCurData.MDynamicStereCheck == null
                    ? "--"
                    : mCurData.MDynamicStereCheck.Result;
                var reference = "通过";
                var conclusion1 = mCurData.MDynamicStereCheck.NormalSug;
                new CRCommonItemOne(mItemRoot, new CRCommonItemData("动态立体视", "结果:" + Result, "参考值:" + reference,
                        "结果:" + conclusion1),
                    mIsNeedSuggestion);
            }

            //周边大范围立体视检查
            if (mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null)
            {
                var Result = mCurData.IsLargeStere == 0 || mCurData.MLargeStereCheck == null
                    ? "--"
                    : mCurData.MLargeStereCheck.Result;
                var reference = "通过";
                var conclusion1 = mCurData.MLargeStereCheck.NormalSug;
                new CRCommonItemOne(mItemRoot, new CRCommonItemData("周边大范围立体视", "结果:" + Result, "参考值:" + reference,
                        "结果:" + conclusion1),
                    mIsNeedSuggestion);
            }

            //立体视检查
            if (mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null)
            {
                // Stereopsis can yield two items, variant 0 and variant 1. Each requires its own
                // value to be non-zero.
                if (mCurData.MStereopsis.Stereoscopic != 0)
                    new CRRDSCheck(mItemRoot, 0, mCurData.MStereopsis, mIsEasyMode, mIsNeedSuggestion);
                if (mCurData.MStereopsis.Stereoscopic3 != 0)
                    new CRRDSCheck(mItemRoot, 1, mCurData.MStereopsis, mIsEasyMode, mIsNeedSuggestion);
            }

            //视知觉感知检查
            if (mCurData.IsVisualPerception == 1 && mCurData.MVisualPerceptionCheck != null)
                new CRTVPSCheck(mItemRoot, mCurData.MVisualPerceptionCheck, mIsNeedSuggestion);


            //中央静止性参数
            if (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null)
            {
                // WorseEye 0 builds one item with default arguments. 1 builds one item with false,
                // true. Any other value builds both, the false, true item first.
                if (mCurData.MMultipoint.WorseEye == 0)
                    new CRStaticPosition(mItemRoot, mCurData.MMultipoint);
                else if (mCurData.MMultipoint.WorseEye == 1)
                    new CRStaticPosition(mItemRoot, mCurData.MMultipoint, false, true);
                else
                {
                    new CRStaticPosition(mItemRoot, mCurData.MMultipoint, false, true);
                    new CRStaticPosition(mItemRoot, mCurData.MMultipoint);
                }
            }

            //建议
            cRSuggestion = new CRSuggestion(mItemRoot, mCurData, false);
        }

        /// <summary>
        /// Plays the click sound, shows a loading panel, then opens the save view. The first two
        /// constructor flags select the mode: false, false saves to the album, true, false prints,
        /// and true, true prints on one page.
        /// </summary>
        private void OnSave()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (cRSuggestion == null) return;
            //打开保存页面
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN",
                LoadingPanelParam.Get().Init("正在保存到相册，请稍后"));
            PanelEventsCenter.sNotifier.DispatchCmd(
                "PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN",
                new CheckRecordInfoSaveViewData(false, false, mCurData, mIsNeedSuggestion,
                    mIsEasyMode, cRSuggestion.GetConclusionValue()));
        }

        /// <summary>
        /// Same as OnSave except the first flag is true, which selects printing, and the loading
        /// text differs.
        /// </summary>
        private void OnPrint()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (cRSuggestion == null) return;
            //打开保存页面
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN",
                LoadingPanelParam.Get().Init("正在打印，请稍后"));
            PanelEventsCenter.sNotifier.DispatchCmd(
                "PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN",
                new CheckRecordInfoSaveViewData(true, false, mCurData, mIsNeedSuggestion,
                    mIsEasyMode, cRSuggestion.GetConclusionValue()));
        }

        /// <summary>
        /// Same as OnPrint with the second flag true, which selects single-page printing.
        /// </summary>
        private void OnOnePagePrint()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (cRSuggestion == null) return;
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN",
                LoadingPanelParam.Get().Init("正在打印，请稍后"));
            PanelEventsCenter.sNotifier.DispatchCmd(
                "PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN",
                new CheckRecordInfoSaveViewData(true, true, mCurData, mIsNeedSuggestion,
                    mIsEasyMode, cRSuggestion.GetConclusionValue()));
        }

        /// <summary>
        /// Stops audio after the base back handling so nothing keeps playing once the panel is
        /// left.
        /// </summary>
        public override void OnBack()
        {
            base.OnBack();
            AudioManager.Instance.StopAudio();
        }

        /// <summary>
        /// Hiding also stops audio, matching back, destroy and dispose.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
            AudioManager.Instance.StopAudio();
        }

        /// <summary>
        /// Destroy stops audio as well, in case the panel is destroyed without being hidden first.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            AudioManager.Instance.StopAudio();
        }

        /// <summary>
        /// Dispose stops audio as the last lifecycle exit.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            AudioManager.Instance.StopAudio();
        }
    }
}
