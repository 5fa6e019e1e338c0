/*
 * Renders a saved check record onto an off-screen, page-sized panel, splits it into page images,
 * and then either prints them or leaves them in a folder. OnShow detaches and sizes the panel,
 * fills the patient header through RefreshBase, and starts the RefreshCheckRecord coroutine. That
 * coroutine appends one result item under the Content node for each enabled check that has data.
 * After each item is laid out, ItemIsOverA4 tests whether its lower edge passes the page limit; if
 * it does, the item is hidden, CaptureReport writes the current page from the camera's render
 * texture to a PNG, HideAllItem clears the page, and the item is shown again to start the next
 * page. The path list in _filePaths and the shared mCaptureFailed flag decide how the run ends: an
 * error tip, a PDF print job, or a tip with the save folder, after which the panel destroys itself
 * and closes the loading panel.
 */
using IxriTro.Record;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Popup panel that owns one report rendering run. OnShow fills its state and the coroutine
    /// consumes it, and the coroutine resets the page list and failure flag before it starts laying
    /// out items.
    /// </summary>
    public class CheckRecordInfoSaveView : BasePanelAdapter
    {
        /// <summary>
        /// Lower bound in the Content node's anchored y coordinates: an item whose bottom edge goes
        /// below -3280 no longer fits on the current page. For example, an item centred at y =
        /// -3200 with height 200 reaches -3300 and overflows.
        /// </summary>
        private const float OVER_A4_POINT = -3280;//A4纸的高度

        /// <summary>
        /// Run parameters taken from m_params in OnShow; they supply the record data and the easy
        /// mode, suggestion, print and one-page flags that the coroutine reads throughout.
        /// </summary>
        private CheckRecordInfoSaveViewData mCheckInfoParam;
        //保存的截图纹理
        private RenderTexture mRenderTexture;
        //副标题
        private TextMeshProUGUI mPrintDateText;

        /// <summary>
        /// Content node of the scroll view. Every report item is parented here, and HideAllItem
        /// walks its children to clear a page.
        /// </summary>
        private GameObject mItemRoot;
        private TextMeshProUGUI tx_Title;
        private TextMeshProUGUI tx_Time;

        private GameObject basicGo;
        private TextMeshProUGUI tx_name;
        private TextMeshProUGUI tx_sex;
        private TextMeshProUGUI tx_age;

        //弱视
        private GameObject amblyopiaGo;
        private TextMeshProUGUI tx_RS_Reson;
        private TextMeshProUGUI tx_RS_EyeSide;
        private TextMeshProUGUI tx_RS_Nystagmus;
        //签名图片
        private GameObject signGo;

        /// <summary>
        /// Output folder path with a trailing slash, so CaptureReport can append a file name
        /// directly; the same path is shown to the user after saving without printing.
        /// </summary>
        private string fileName;
        private string pdfPath;         // 临时 pdf 文件
        private string sumatraPath;     // SumatraPDF.exe 路径
        /// <summary>
        /// Page image paths in the order they were captured. RefreshCheckRecord creates or clears
        /// the list before its first capture and hands it to the printer as an array at the end.
        /// </summary>
        private List<string> _filePaths;
        /// <summary>
        /// Set by any failed capture and not cleared during the run, so one bad page makes the
        /// whole run report failure; RefreshCheckRecord resets it at its start.
        /// </summary>
        private bool mCaptureFailed;

        public static string PanelName => "PANEL_CHECK_RECORD_INFO_SAVE_VIEW";

        /// <summary>
        /// Registers the panel as a level 1 popup and points it at the prefab whose Content, Camera
        /// and text nodes Init and OnShow look up by path.
        /// </summary>
        public CheckRecordInfoSaveView()
        {
            panelType = EPanelType.Popup;
            panelLevel = 1;
            SetPanelPrefabPath("UI/CheckRecord/CheckScreenShort");
        }
        /// <summary>
        /// These hierarchy paths must match the prefab, because the cached fields are used without
        /// null checks in OnShow, RefreshBase and HideAllItem.
        /// </summary>
        public override void Init()
        {
            base.Init();

            mPrintDateText = Root.GetChildUIScript<TextMeshProUGUI>("PrintDateText");
            tx_Title = Root.GetChildUIScript<TextMeshProUGUI>("Bg/tx_Title");
            tx_Time = Root.GetChildUIScript<TextMeshProUGUI>("Bg/tx_Time");
            mItemRoot = Root.FindChildObj("Bg/Scroll View/Viewport/Content");

            basicGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Basic");
            tx_name = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_name");
            tx_sex = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_sex");
            tx_age = Root.GetChildUIScript<TextMeshProUGUI>("Bg/Scroll View/Viewport/Content/Basic/tx_age");

            signGo = Root.FindChildObj("Bg/Scroll View/Viewport/Content/Sign");
        }

        public override void InitEvent()
        {
            base.InitEvent();
        }
        /// <summary>
        /// Prepares the panel for capture and hands off to the coroutine. The order matters:
        /// RefreshBase reads mCheckInfoParam, and the coroutine needs the render texture and folder
        /// path set here first.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            tx_Title.text = UserManager.Instance.reportTitle;
            // m_params must be a CheckRecordInfoSaveViewData, because the cast gives null for any
            // other type and the next line dereferences the result.
            mCheckInfoParam = m_params as CheckRecordInfoSaveViewData;
            Logger.Log($"OnShow===================mCheckInfoParam.IsEasyMode:{mCheckInfoParam.IsEasyMode},mCheckInfoParam.IsNeedSuggestion:{mCheckInfoParam.IsNeedSuggestion}");

            // Points to a ReportScreenshot folder inside the parent of Application.dataPath.
            fileName = new System.IO.DirectoryInfo(Application.dataPath + "/../") + "ReportScreenshot/";

            // SumatraPDF 路径
            sumatraPath = Path.Combine(Application.dataPath, "Plugins", "SumatraPDF.exe");
            // 临时 pdf
            pdfPath = Path.Combine(Application.persistentDataPath, "print_temp.pdf");



            // Detaches the panel from its UI parent and moves it far along x, so the page is laid
            // out on its own while its Camera child renders it into the render texture.
            Root.SetParentAndReset(null);
            Root.transform.localPosition = new Vector3(8888, 0, 0);
            // Fixes the page at 2480 by 3508 units; the limit in OVER_A4_POINT is measured within
            // this layout.
            Root.GetComponent<RectTransform>().sizeDelta = new Vector2(2480, 3508);
            // Every capture reads this texture, so the Camera child needs a target texture in the
            // prefab. Without one, the first read in CaptureReport throws, and the run ends as a
            // failure.
            mRenderTexture = Root.GetChildUIScript<Camera>("Camera").targetTexture;

            // PrintDateText sits outside the Content node and is not the title or time text, so
            // HideAllItem never hides it and the save time appears on every page.
            mPrintDateText.SetText("保存时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // The header is filled before the coroutine starts, so the first page already shows
            // name, sex and age.
            RefreshBase();

            // Runs the layout and capture sequence across frames. OnShow returns immediately, and
            // the panel destroys itself when the sequence finishes.
            GameControl.Instance.UIStartCoroutine("RefreshCheckRecord", RefreshCheckRecord());
        }

        /// <summary>
        /// 截取报告单
        /// </summary>
        /// <param name="isPrint">是否打印</param>
        public void CaptureReport(bool isPrint)
        {
            // Writes the current contents of mRenderTexture as one PNG page and records its path.
            // Any exception is logged and marks the run as failed instead of stopping the
            // coroutine. _filePaths must already exist, which RefreshCheckRecord ensures before
            // its first call.
            try
            {
                //保存时间用于名称
                if (!Directory.Exists(fileName))
                {
                    Directory.CreateDirectory(fileName);
                }
                // Names carry the time to the second. RefreshCheckRecord waits at least two
                // seconds between captures, so each page gets its own file instead of overwriting
                // the previous one.
                string filePath = fileName + "Check_Record_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";

                // ReadPixels copies from whichever render texture is active, so the camera's
                // target is made active only for the copy and reset right after it.
                RenderTexture.active = mRenderTexture;
                // The texture matches the render texture's size, so the whole page is copied
                // without scaling.
                Texture2D mTexture2D = new Texture2D(RenderTexture.active.width, RenderTexture.active.height, TextureFormat.ARGB32, true);
                mTexture2D.ReadPixels(new Rect(0, 0, RenderTexture.active.width, RenderTexture.active.height), 0, 0);
                mTexture2D.Apply();
                RenderTexture.active = null;

                byte[] bytes = mTexture2D.EncodeToPNG();
                // The texture is destroyed right after encoding, so the new texture made for each
                // page does not outlive its capture.
                Object.Destroy(mTexture2D);
                System.IO.File.WriteAllBytes(filePath, bytes);
                Logger.Log(string.Format("截取报告单: {0}", filePath));
                // The path is added only after the write succeeds, so a file that failed to save
                // is never listed.
                _filePaths.Add(filePath);
            }
            catch (System.Exception ex)
            {
                // Resets the active render texture in case the failure came after it was set, so
                // it is not left pointing at the report camera's target.
                RenderTexture.active = null;
                mCaptureFailed = true;
                Logger.Log(ex.ToString());
            }
        }
        /// <summary>
        /// 刷新基本信息栏
        /// </summary>
        private void RefreshBase()
        {
            // All header fields come from the record's Peopleinfo and creation time.
            CheckIdSuc data = mCheckInfoParam.CheckRecordData;

            tx_Time.SetText("检查日期：" + Tool.GetDateStr(data.Createtime, "yyyy - MM - dd HH:mm:ss"));
            tx_name.SetText("姓名：" + data.Peopleinfo.Realname);
            // Shows 男 for "0" or "男" and 女 for any other value, including null or empty.
            tx_sex.SetText("性别：" + (data.Peopleinfo.Sex == "0" || data.Peopleinfo.Sex == "男" ? "男" : "女"));
            // Age is the difference of calendar years only. Someone born in year Y shows as 9 on
            // every day of year Y+9, even before their birthday that year.
            tx_age.SetText("年龄：" + (System.DateTime.Now.Year - Tool.GetDateTime(data.Peopleinfo.Birthday).Year).ToString() + "岁");

        }

        /// <summary>
        /// 判断Item是否大于A4纸
        /// </summary>
        private bool ItemIsOverA4(GameObject go)
        {
            // Treats anchoredPosition.y as the item's centre and subtracts half its height to get
            // the lower edge, which matches a vertically centred pivot.
            RectTransform rectTransform = go.transform.GetComponent<RectTransform>();
            float myPosY = rectTransform.anchoredPosition.y;
            float hight = rectTransform.sizeDelta.y / 2;
            // For example, y = -3000 with height 400 gives an edge at -3200, which stays on the
            // page; y = -3100 with height 400 gives -3300, which overflows.
            return myPosY - hight < OVER_A4_POINT;
        }

        /// <summary>
        /// 隐藏所有Item
        /// </summary>
        private void HideAllItem()
        {
            // Title and time are hidden, so they appear on the first page only.
            tx_Title.gameObject.SetActive(false);
            tx_Time.gameObject.SetActive(false);
            // Walks every child, including the prefab's basic-info and sign nodes and any items
            // already captured, so earlier content never shows on a later page.
            for (int i = 0; i < mItemRoot.transform.childCount; i++)
            {
                mItemRoot.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 刷新检查记录
        /// </summary>
        private IEnumerator RefreshCheckRecord()
        {
            // The list is reused across runs, so it is cleared rather than replaced when it
            // already exists.
            if (_filePaths == null)
            {
                _filePaths = new List<string>();
            }
            else
            {
                _filePaths.Clear();
            }

            mCaptureFailed = false;
            CheckIdSuc mCurData = mCheckInfoParam.CheckRecordData;

            if (mCurData.IsSimultaneousVision == 1 && mCurData.MSimultaneous != null)
            {
                // The CRWorth4 and CREyepos items are added without the frame wait and overflow
                // check that the items below go through.
                new CRWorth4(mItemRoot, mCurData.MSimultaneous, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true);
             
            }
            //眼位ItemUI界面函数（功能开关 + 检查数据）
            if (mCurData.IsEyePosition == 1 && mCurData.MEyePosition != null)
            {
                new CREyepos(mItemRoot, mCurData.MEyePosition, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true);
            }
            //融像功能界面ItemUI(功能开关 + 检查数据)
            if (mCurData.IsBlendDetection == 1 && mCurData.MBlendDetection != null)
            {
                // Blend detection can produce two items: index 0 when SeparateBreak has text and
                // index 1 when SeparateBreak3 has text. Each is measured and paged on its own.
                if (!string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak))
                {
                    GameObject go = new CRBlend(mItemRoot, 0, mCurData.MBlendDetection, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                    // Waits one frame so the new item's RectTransform reflects its laid-out
                    // position and size before it is measured.
                    yield return null;
                    // Page-break step shared by every measured item: the overflowing item is
                    // hidden, the page without it is captured, the page is cleared, and the item
                    // alone is shown again to begin the next page.
                    if (ItemIsOverA4(go))
                    {
                        go.SetActiveSelf(false);
                        // The waits give the camera time to render the changed hierarchy into the
                        // render texture before ReadPixels, and they also keep consecutive file
                        // names at least two seconds apart.
                        yield return new WaitForSeconds(1);
                        CaptureReport(mCheckInfoParam.IsPrint);
                        yield return new WaitForSeconds(1);
                        // HideAllItem also hides the overflowing item, so re-showing it has to
                        // come after this call, not before.
                        HideAllItem();
                        go.SetActiveSelf(true);
                    }
                }
                if (!string.IsNullOrEmpty(mCurData.MBlendDetection.SeparateBreak3))
                {
                    GameObject go = new CRBlend(mItemRoot, 1, mCurData.MBlendDetection, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                    yield return null;
                    if (ItemIsOverA4(go))
                    {
                        go.SetActiveSelf(false);
                        yield return new WaitForSeconds(1);
                        CaptureReport(mCheckInfoParam.IsPrint);
                        yield return new WaitForSeconds(1);
                        HideAllItem();
                        go.SetActiveSelf(true);
                    }
                }

            }
            //信噪比功能界面ItemUI(功能开关 + 检查数据)
            if (mCurData.IsSignalToNoiseRatioCheck == 1 && mCurData.MSignalToNoiseRatio != null)
            {
                // The measured object is the item's Root, which its constructor places under
                // mItemRoot.
                GameObject go = new CRXinZaoBi(mItemRoot, mCurData.MSignalToNoiseRatio, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }// 具有功能开关
            //不等像功能界面ItemUI(功能开关 + 检查数据)
            if (mCurData.IsAnisomorphism == 1 && mCurData.MAnisomorphism != null)
            {
                // CRCommonItemOne takes a title, result, reference and suggestion line together
                // with the IsNeedSuggestion flag.
                string AnisomorphismString = (mCurData.IsAnisomorphism == 0 || mCurData.MAnisomorphism == null) ? "--" : mCurData.MAnisomorphism.Result;
                string AnisomorphismValue = "<5%";
                string AnisomorphismSugg = mCurData.MAnisomorphism.AnisomoSug;

                // The reference value is the fixed text "<5%"; only the result and suggestion come
                // from MAnisomorphism.
                GameObject go = new CRCommonItemOne(mItemRoot, new CRCommonItemData("不等像检查", "结果：" + (AnisomorphismString), "参考值：" + AnisomorphismValue, "结果：" + (AnisomorphismSugg)), mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //集合Item
            if (mCurData.IsVergenceSensitivityCheck == 1 && mCurData.MVergence != null)
            {
                GameObject go = new CRVergenceSensitivity(mItemRoot, mCurData.MVergence, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //对比敏感度Item
            if (mCurData.IsContratSensitivityCheck == 1 && mCurData.MContrat != null)
            {
                // Unlike the items above, CRContrastSensitivity receives no easy-mode flag.
                GameObject go = new CRContrastSensitivity(mItemRoot, mCurData.MContrat, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //色觉Item
            if (mCurData.IsColorVisionCheck == 1 && mCurData.MColor != null)
            {
                // The reference text is fixed as 正常; the result and suggestion come from MColor.
                string resultText = (mCurData.IsColorVisionCheck == 0 || mCurData.MColor == null) ? "--" : mCurData.MColor.ColorVision;
                string referenceText = "正常";
                string suggestText = mCurData.MColor.ColorSug;

                GameObject go = new CRCommonItemOne(mItemRoot, new CRCommonItemData("色觉", "结果：" + (resultText), "参考值：" + referenceText, "结果：" + (suggestText)), mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //注视Item
            if (mCurData.IsGazeCheck == 1 && mCurData.MGaze != null)
            {
                // Gaze produces two CRZhuShi items from the same data, first with the last
                // argument false and then true, and each is measured and paged separately.
                GameObject go = new CRZhuShi(mItemRoot, mCurData.MGaze, mCheckInfoParam.IsNeedSuggestion, true, false).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
                // go is reassigned, so the second item is the one measured and possibly moved to a
                // new page.
                go = new CRZhuShi(mItemRoot, mCurData.MGaze, mCheckInfoParam.IsNeedSuggestion, true, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //扫视Item
            if(mCurData.IsScanningCheck == 1 && mCurData.MScanning != null)
            {
                GameObject go = new CRSaoShi(mItemRoot, mCurData.MScanning, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //跟随反跳Item
            if (mCurData.IsFollowTheInspectionCheck == 1 && mCurData.MFollow != null)
            {
                GameObject go = new CRGenSui(mItemRoot, mCurData.MFollow, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //阅读Item
            if (mCurData.IsReadingAbilityCheck == 1 && mCurData.MReading != null)
            {
                GameObject go = new CRRead(mItemRoot, mCurData.MReading, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //调节Item
            if (
                ((mCurData.IsRightEye == 1 && mCurData.MRightEye != null)) ||
                ((mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null)) ||
                ((mCurData.IsBothEye == 1 && mCurData.MBothEye != null)))
            {
                // Adjustment is one item built from the whole record. It is added when any of the
                // right, left or both-eye results is enabled and present.
                GameObject go = new CRAdjust(mItemRoot, mCurData, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //判别Item
            if (mCurData.IsDiscriminative == 1 && mCurData.MDiscriminativeAbilityCheck != null)
            {
                string resultText = (mCurData.IsDiscriminative == 0 || mCurData.MDiscriminativeAbilityCheck == null) ? "--" : mCurData.MDiscriminativeAbilityCheck.Result;
                string referenceText = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";

                // CRCommonItemTwo takes title, result and reference only, with no suggestion flag.
                // The same percentage bands are repeated for the memory, discrimination and
                // replication checks below.
                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("判别能力检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //记忆Item
            if (mCurData.IsMemory == 1 && mCurData.MMemoryAbilityCheck != null)
            {
                string resultText = (mCurData.IsMemory == 0 || mCurData.MMemoryAbilityCheck == null) ? "--" : mCurData.MMemoryAbilityCheck.Result;
                string referenceText = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";

                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("记忆能力检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //分辨Item
            if (mCurData.IsDiscrimination == 1 && mCurData.MDiscriminationAbilityCheck != null)
            {
                string resultText = (mCurData.IsDiscrimination == 0 || mCurData.MDiscriminationAbilityCheck == null) ? "--" : mCurData.MDiscriminationAbilityCheck.Result;
                string referenceText = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";

                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("分辨能力检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //复制Item
            if (mCurData.IsReplication == 1 && mCurData.MReplicationCapabilityCheck != null)
            {
                string resultText = (mCurData.IsReplication == 0 || mCurData.MReplicationCapabilityCheck == null) ? "--" : mCurData.MReplicationCapabilityCheck.Result;
                string referenceText = "正常:≥80%，轻度:60%-79%，中度:40%-59%，重度:<40%";

                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("复制能力检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //视觉轮廓Item
            if (mCurData.IsProfileInspection == 1 && mCurData.MVisualProfileInspection != null)
            {
                string resultText = (mCurData.IsProfileInspection == 0 || mCurData.MVisualProfileInspection == null) ? "--" : mCurData.MVisualProfileInspection.Result;
                // The profile, spatial orientation and fine-detail checks share this level-based
                // reference text.
                string referenceText = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";

                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("视觉轮廓检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //空间方位Item
            if (mCurData.IsSpatialOrientation == 1 && mCurData.MSpatialOrientationCheck != null)
            {
                string resultText = (mCurData.IsSpatialOrientation == 0 || mCurData.MSpatialOrientationCheck == null) ? "--" : mCurData.MSpatialOrientationCheck.Result;
                string referenceText = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";

                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("空间方向检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //精细能力Item
            if (mCurData.IsDetailed == 1 && mCurData.MDetailedAbilityCheck != null)
            {
                string resultText = (mCurData.IsDetailed == 0 || mCurData.MDetailedAbilityCheck == null) ? "--" : mCurData.MDetailedAbilityCheck.Result;
                string referenceText = "正常:=9级，轻度:7-8级，中度:5-6级，重度:≤4级";

                GameObject go = new CRCommonItemTwo(mItemRoot, new CRCommonItemData("精细能力检查", "结果:" + (resultText), "参考值:" + referenceText), true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //Titmus立体视Item
            if (mCurData.IsTitmusCheck == 1 && mCurData.MTitmusCheck != null)
            {
                GameObject go = new CRTitmus(mItemRoot, mCurData.MTitmusCheck, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //动态立体视Item
            if(mCurData.IsDynamicStere == 1 && mCurData.MDynamicStereCheck != null)
            {
                // The dynamic and large-range stereo items use CRCommonItemOne with the fixed
                // reference 通过 and the record's NormalSug as the suggestion.
                string resultText = (mCurData.IsDynamicStere == 0 || mCurData.MDynamicStereCheck == null) ? "--" : mCurData.MDynamicStereCheck.Result;
                string referenceText = "通过";
                string suggestText = mCurData.MDynamicStereCheck.NormalSug;

                GameObject go = new CRCommonItemOne(mItemRoot, new CRCommonItemData("动态立体视", "结果:" + (resultText), "参考值:" + referenceText, "结果:" + (suggestText)), mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //大立体视Item
            if(mCurData.IsLargeStere == 1 && mCurData.MLargeStereCheck != null)
            {
                string resultText = (mCurData.IsLargeStere == 0 || mCurData.MLargeStereCheck == null) ? "--" : mCurData.MLargeStereCheck.Result;
                string referenceText = "通过";
                string suggestText = mCurData.MLargeStereCheck.NormalSug;

                GameObject go = new CRCommonItemOne(mItemRoot, new CRCommonItemData("周边大范围立体视", "结果:" + (resultText), "参考值:" + referenceText, "结果:" + (suggestText)), mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //RDS立体视
            if (mCurData.IsStereopsisDetection == 1 && mCurData.MStereopsis != null)
            {
                // RDS stereo produces up to two items: index 0 when Stereoscopic is non-zero and
                // index 1 when Stereoscopic3 is non-zero.
                if (mCurData.MStereopsis.Stereoscopic != 0)
                {
                    GameObject go = new CRRDSCheck(mItemRoot, 0, mCurData.MStereopsis, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                    yield return null;
                    if (ItemIsOverA4(go))
                    {
                        go.SetActiveSelf(false);
                        yield return new WaitForSeconds(1);
                        CaptureReport(mCheckInfoParam.IsPrint);
                        yield return new WaitForSeconds(1);
                        HideAllItem();
                        go.SetActiveSelf(true);
                    }
                }
                if (mCurData.MStereopsis.Stereoscopic3 != 0)
                {
                    GameObject go = new CRRDSCheck(mItemRoot, 1, mCurData.MStereopsis, mCheckInfoParam.IsEasyMode, mCheckInfoParam.IsNeedSuggestion, true).Root;
                    yield return null;
                    if (ItemIsOverA4(go))
                    {
                        go.SetActiveSelf(false);
                        yield return new WaitForSeconds(1);
                        CaptureReport(mCheckInfoParam.IsPrint);
                        yield return new WaitForSeconds(1);
                        HideAllItem();
                        go.SetActiveSelf(true);
                    }
                }
            }//具有功能开关
            //视知觉Item
            if (mCurData.IsVisualPerception == 1 && mCurData.MVisualPerceptionCheck != null)
            {
                GameObject go = new CRTVPSCheck(mItemRoot, mCurData.MVisualPerceptionCheck, mCheckInfoParam.IsNeedSuggestion, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            //视标追踪Item
            if (
                (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null && mCurData.MMultipoint.WorseEye == 1) ||
                (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null && mCurData.MMultipoint.WorseEye == 2))
            {
                // This item is added when WorseEye is 1 or 2, and the next one when WorseEye is 0
                // or 2. So WorseEye 2 yields both, built with the last argument true and then
                // false, and any other value yields neither.
                GameObject go = new CRStaticPosition(mItemRoot, mCurData.MMultipoint, true, true).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关
            if (
                (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null && mCurData.MMultipoint.WorseEye == 0) ||
                (mCurData.IsMultipointcheck == 1 && mCurData.MMultipoint != null && mCurData.MMultipoint.WorseEye == 2))
            {
                GameObject go = new CRStaticPosition(mItemRoot, mCurData.MMultipoint, true, false).Root;
                yield return null;
                if (ItemIsOverA4(go))
                {
                    go.SetActiveSelf(false);
                    yield return new WaitForSeconds(1);
                    CaptureReport(mCheckInfoParam.IsPrint);
                    yield return new WaitForSeconds(1);
                    HideAllItem();
                    go.SetActiveSelf(true);
                }
            }//具有功能开关

            //建议Item
            CRSuggestion crs = new CRSuggestion(mItemRoot, mCurData, true);
            // The suggestion item is added whatever the check switches are.
            GameObject newGo = crs.Root;
            // The conclusion is written before the frame wait, so the measured height includes
            // that text.
            crs.WriteConclusion(mCheckInfoParam.Conclusion);
            yield return null;
            if (ItemIsOverA4(newGo))
            {
                newGo.SetActiveSelf(false);
                yield return new WaitForSeconds(1);
                CaptureReport(mCheckInfoParam.IsPrint);
                yield return new WaitForSeconds(1);
                HideAllItem();
                newGo.SetActiveSelf(true);
            }

            //签名Item
            GameObject signNode = Object.Instantiate(Resources.Load<GameObject>("UI/CheckRecord/PrintItems/Sign"));
            // The sign block is a fresh instance from Resources, separate from the prefab's Sign
            // node cached in signGo, and it is always the last item on the last page.
            signNode.SetParentAndReset(mItemRoot);
            yield return null;
            if (ItemIsOverA4(signNode))
            {
                signNode.gameObject.SetActiveSelf(false);
                yield return new WaitForSeconds(1);
                CaptureReport(mCheckInfoParam.IsPrint);
                yield return new WaitForSeconds(1);
                HideAllItem();
                signNode.gameObject.SetActiveSelf(true);
            }

            // Captures the final, partly filled page, so every run that gets this far yields at
            // least one image even when no item overflowed.
            yield return new WaitForSeconds(1);
            CaptureReport(mCheckInfoParam.IsPrint);
            yield return new WaitForSeconds(1);

            // A single failed capture takes this branch, even if other pages were written and
            // listed in _filePaths.
            if (mCaptureFailed)
            {
                CommonTools.OneBtnTip("检查记录保存失败");
            }
            else if (mCheckInfoParam.IsPrint)
            {
                // Pages go to the printer in capture order; the second argument is the inverse of
                // IsOnePagePrint.
                PdfPrinter.CreatePdfAndSilentPrint(_filePaths.ToArray(), !mCheckInfoParam.IsOnePagePrint);
            }
            else
            {
                // Shows the folder rather than individual files, and the saved pages stay there.
                CommonTools.OneBtnTip("检查记录已经保存到地址：" + fileName);
            }
            // Keeps the panel alive for two more seconds before it is destroyed.
            yield return new WaitForSeconds(2);
            
            //销毁本身
            UIPanelManager.DestroyPanel(this);
         
            // Closing the loading panel is the last step of the run, after this panel has been
            // destroyed.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
        }

        /// <summary>
        /// Hiding destroys the panel outright instead of keeping it for another show.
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
    }
}
