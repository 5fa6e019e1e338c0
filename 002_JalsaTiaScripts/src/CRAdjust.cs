/*
 * Builds a result panel for one exam record that shows, for the right eye, left eye and both eyes,
 * a target size, a rate in cpm, a lens symbol and a reference value, plus a bar chart with a
 * reference band and a red or green point, and one result line. The constructor stores the record
 * and display flags, instantiates the print or on-screen prefab, then runs Init to cache child
 * components by path and OnShow, which calls OnRefresh to fill them. OnRefresh needs chartHight
 * and the cached components to be set already. It passes each present eye to SetRefrence and
 * SetPoint, which map cpm values onto the chart height with the same scale. The easy-mode and
 * suggestion flags then pick a background sprite and move or hide parts of the layout.
 */
using IxriTro.Record;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 视标调节力面板
    /// </summary>
    public class CRAdjust : IPanel, IDisposable
    {
        /// <summary>
        /// The instance of the Adjust prefab created in the constructor; every child lookup in Init
        /// is a path relative to it.
        /// </summary>
        public GameObject Root { get; private set; }

        /// <summary>
        /// The object Root is attached under; it is only stored and handed to the parenting helper.
        /// </summary>
        public GameObject Parent { get; private set; }
        private TextMeshProUGUI adjust_Item_right_tx_Esize;//视标大小
        private TextMeshProUGUI adjust_Item_right_tx_cycle;//检测周期
        /// <summary>
        /// Receives one entry of the lens symbol array in OnRefresh, picked by the eye's
        /// Difficultlens value.
        /// </summary>
        private TextMeshProUGUI adjust_Item_right_tx_lens;
        private TextMeshProUGUI adjust_Item_right_tx_refrence;//参照值
        private Image adjust_Item_right_point;
        private Image adjust_Item_right_refrence;//参考范围线

        private TextMeshProUGUI adjust_Item_left_tx_Esize;//视标大小
        private TextMeshProUGUI adjust_Item_left_tx_cycle;//检测周期
        private TextMeshProUGUI adjust_Item_left_tx_lens;
        private TextMeshProUGUI adjust_Item_left_tx_refrence;//参照值
        private Image adjust_Item_left_point;

        private Image adjust_Item_left_refrence;//参考范围线

        private TextMeshProUGUI adjust_Item_double_tx_Esize;//视标大小
        private TextMeshProUGUI adjust_Item_double_tx_cycle;//检测周期
        private TextMeshProUGUI adjust_Item_double_tx_lens;
        private TextMeshProUGUI adjust_Item_double_tx_refrence;//参照值
        private Image adjust_Item_double_point;
        private Image adjust_Item_double_refrence;//参考范围线

        private TextMeshProUGUI adjust_sug;

        /// <summary>
        /// Pixel height of the bar chart. The constructor replaces this default with 416 for print
        /// and 272 otherwise, before OnShow needs it for scaling.
        /// </summary>
        private float chartHight = 272f;
        /// <summary>
        /// Top of the chart scale in cpm. SetRefrence and SetPoint divide chartHight by this field,
        /// and values at or above it are drawn at the top of the chart.
        /// </summary>
        private float maxValue = 50f;

        /// <summary>
        /// The record being shown. An eye's row is filled only when its Is...Eye flag equals 1 and
        /// its data object is not null.
        /// </summary>
        CheckIdSuc mCurData;

        bool isPrint = false;
        /// <summary>
        /// The order of steps matters. isPrint must be set before the prefab path and chartHight
        /// are chosen, and Init must cache the components before OnShow uses them, or OnRefresh
        /// would dereference null fields.
        /// </summary>
        public CRAdjust(GameObject parent, CheckIdSuc cs, bool easyMode, bool needSuggestion, bool print = false)
        {
            Parent = parent;
            mCurData = cs;
            isPrint = print;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;
            Root = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/Adjust" : "UI/CheckRecord/Items/Adjust"));
            chartHight = isPrint ? 416f : 272f;
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }

        public void Init()
        {
            //右眼
            adjust_Item_right_tx_Esize = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OD/tx_Esize");
            adjust_Item_right_tx_cycle = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OD/tx_cycle");
            adjust_Item_right_tx_lens = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OD/tx_lens");
            adjust_Item_right_tx_refrence = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OD/tx_normal_value");
            adjust_Item_right_point = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Result/OD");
            adjust_Item_right_refrence = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Refrence/OD");
            //左眼

            adjust_Item_left_tx_Esize = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OS/tx_Esize");
            adjust_Item_left_tx_cycle = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OS/tx_cycle");
            adjust_Item_left_tx_lens = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OS/tx_lens");
            adjust_Item_left_tx_refrence = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OS/tx_normal_value");
            adjust_Item_left_point = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Result/OS");
            adjust_Item_left_refrence = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Refrence/OS");
            //双眼
            adjust_Item_double_tx_Esize = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OU/tx_Esize");
            adjust_Item_double_tx_cycle = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OU/tx_cycle");
            adjust_Item_double_tx_lens = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OU/tx_lens");
            adjust_Item_double_tx_refrence = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OU/tx_normal_value");
            adjust_Item_double_point = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Result/OU");
            adjust_Item_double_refrence = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Refrence/OU");

            //建议
            adjust_sug = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_suggestion");

            // The panel's own Image, whose sprite OnRefresh swaps for the easy-mode or
            // no-suggestion backgrounds.
            _imag = Root.GetComponent<Image>();
            // The bar chart container, hidden in easy mode and moved when no suggestion is shown.
            _result_img = GameObjectTool.FindChildObj(Root, "BarChart");

            // The three row containers, cached so OnRefresh can shift them down together in the
            // no-suggestion layout.
            od = GameObjectTool.FindChildObj(Root, "OD");
            ou = GameObjectTool.FindChildObj(Root, "OU");
            os = GameObjectTool.FindChildObj(Root, "OS");
        }


        /// <summary>
        /// Nothing is wired here; the panel only shows data and handles no input.
        /// </summary>
        public void InitEvent()
        {

        }

        public void OnShow()
        {
            // OnShow only redraws. The row shifts in the non-easy, no-suggestion case are relative
            // to the current position, so each extra call would move those rows further down.
            OnRefresh();
        }

        Image _imag;
        GameObject _result_img;
        GameObject od, ou, os;
        /// <summary>
        /// Set from the constructor arguments before Init runs; OnRefresh reads them only after
        /// every row has been filled.
        /// </summary>
        bool isEasyMode = false, isNeedSuggestion = false;
        private void OnRefresh()
        {
            // Indexed directly by Difficultlens, so the value must be 0 to 3.
            string[] lens = { "/", "+", "-", "±" };
            // Size labels for Picsizetype 0, indexed by Picsize. For example, Picsize 12 gives
            // "1.0", and any Picsize of 15 or more falls back to "0.1".
            string[] size1s = { "0.1", "0.12", "0.15", "0.2", "0.25", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0", "1.2", "1.5" };
            // Size labels for any other Picsizetype, indexed by Picsize minus 6. For example,
            // Picsize 7 gives "20/40", and Picsize 10 gives index 4, which falls back to "20/50".
            string[] size2s = { "20/50", "20/40", "20/30" };
            // These stay empty when an eye is missing or has a null AdjustSug, so the result line
            // below falls through to the next source.
            string right_sug = "";
            string left_sug = "";
            string double_sug = "";

            // Reference texts are set even for missing eyes. Their thresholds, 11 for each eye and
            // 8 for both, match the min passed to SetRefrence and SetPoint below.
            adjust_Item_right_tx_refrence.SetText("参考值：\n≥11cpm");
            adjust_Item_left_tx_refrence.SetText("参考值：\n≥11cpm");
            adjust_Item_double_tx_refrence.SetText("参考值：\n≥8cpm");

            if (mCurData.IsRightEye == 1 && mCurData.MRightEye != null)
            {
                if (mCurData.MRightEye.AdjustSug != null)
                {
                    right_sug = mCurData.MRightEye.AdjustSug;
                }

                adjust_Item_right_tx_Esize.SetText(mCurData.MRightEye.Picsizetype == 0
                    ? mCurData.MRightEye.Picsize < size1s.Length ? size1s[mCurData.MRightEye.Picsize] : size1s[0]
                    : mCurData.MRightEye.Picsize - 6 < size2s.Length ? size2s[mCurData.MRightEye.Picsize - 6] : size2s[0]);
                adjust_Item_right_tx_cycle.SetText(mCurData.MRightEye.Examperiod.ToString() + "cpm");
                adjust_Item_right_tx_lens.SetText(lens[mCurData.MRightEye.Difficultlens]);
                // The band spans from 11 to maxValue, and the point turns green only when
                // Examperiod lies within that same range.
                SetRefrence(adjust_Item_right_refrence, 11, (int)maxValue);
                SetPoint(adjust_Item_right_point, mCurData.MRightEye.Examperiod, 11, (int)maxValue);
                // Re-enabled explicitly because the else branch hides these marks when no data is
                // present.
                adjust_Item_right_point.gameObject.SetActive(true);
                adjust_Item_right_refrence.gameObject.SetActive(true);

            }
            else
            {
                // A missing or disabled eye shows dashes and hides its chart marks, so no stale
                // point is drawn.
                adjust_Item_right_tx_Esize.SetText("-");
                adjust_Item_right_tx_cycle.SetText("-");
                adjust_Item_right_tx_lens.SetText("-");
                adjust_Item_right_point.gameObject.SetActive(false);
                adjust_Item_right_refrence.gameObject.SetActive(false);
            }

            if (mCurData.IsLeftEye == 1 && mCurData.MLeftEye != null)
            {
                if (mCurData.MLeftEye.AdjustSug != null)
                {
                    left_sug = mCurData.MLeftEye.AdjustSug;
                }
                adjust_Item_left_tx_Esize.SetText(mCurData.MLeftEye.Picsizetype == 0
                    ? mCurData.MLeftEye.Picsize < size1s.Length ? size1s[mCurData.MLeftEye.Picsize] : size1s[0]
                    : mCurData.MLeftEye.Picsize - 6 < size2s.Length ? size2s[mCurData.MLeftEye.Picsize - 6] : size2s[0]);
                adjust_Item_left_tx_cycle.SetText(mCurData.MLeftEye.Examperiod.ToString() + "cpm");
                adjust_Item_left_tx_lens.SetText(lens[mCurData.MLeftEye.Difficultlens]);

                SetRefrence(adjust_Item_left_refrence, 11, (int)maxValue);
                SetPoint(adjust_Item_left_point, mCurData.MLeftEye.Examperiod, 11, (int)maxValue);
                adjust_Item_left_point.gameObject.SetActive(true);
                adjust_Item_left_refrence.gameObject.SetActive(true);
            }
            else
            {
                adjust_Item_left_tx_Esize.SetText("-");
                adjust_Item_left_tx_cycle.SetText("-");
                adjust_Item_left_tx_lens.SetText("-");
                adjust_Item_left_point.gameObject.SetActive(false);
                adjust_Item_left_refrence.gameObject.SetActive(false);
            }

            if (mCurData.IsBothEye == 1 && mCurData.MBothEye != null)
            {
                if (mCurData.MBothEye.AdjustSug != null)
                {
                    double_sug = mCurData.MBothEye.AdjustSug;
                }
                adjust_Item_double_tx_Esize.SetText(mCurData.MBothEye.Picsizetype == 0
                    ? mCurData.MBothEye.Picsize < size1s.Length ? size1s[mCurData.MBothEye.Picsize] : size1s[0]
                    : mCurData.MBothEye.Picsize - 6 < size2s.Length ? size2s[mCurData.MBothEye.Picsize - 6] : size2s[0]);
                adjust_Item_double_tx_cycle.SetText(mCurData.MBothEye.Examperiod.ToString() + "cpm");
                adjust_Item_double_tx_lens.SetText(lens[mCurData.MBothEye.Difficultlens]);
                // The both-eyes row uses a lower threshold of 8, so a value of 9 is drawn green
                // here but would be red in a single-eye row.
                SetRefrence(adjust_Item_double_refrence, 8, (int)maxValue);
                SetPoint(adjust_Item_double_point, mCurData.MBothEye.Examperiod, 8, (int)maxValue);
                adjust_Item_double_point.gameObject.SetActive(true);
                adjust_Item_double_refrence.gameObject.SetActive(true);
            }
            else
            {
                adjust_Item_double_tx_Esize.SetText("-");
                adjust_Item_double_tx_cycle.SetText("-");
                adjust_Item_double_tx_lens.SetText("-");
                adjust_Item_double_point.gameObject.SetActive(false);
                adjust_Item_double_refrence.gameObject.SetActive(false);
            }

            // Only one result line is shown. The right eye wins, then the left, then both eyes; if
            // all are empty, just the "结果：" prefix remains.
            if (right_sug != "")
            {
                adjust_sug.SetText("结果：" + right_sug);
            }
            else if (left_sug != "")
            {
                adjust_sug.SetText("结果：" + left_sug);
            }
            else
            {
                adjust_sug.SetText("结果：" + double_sug);
            }

            // Easy mode hides the bar chart, so only the text fields and the sprite carry the
            // result, and their positions must fit the chosen background.
            if (isEasyMode)
            {
                GameObjectTool.SetActiveSelf(adjust_sug.gameObject, isNeedSuggestion);
                GameObjectTool.SetActiveSelf(_result_img, false);

                // The sprite path uses two folder choices. For example, print with a suggestion
                // loads "EasyMode/Print/Suggestion/tiaojielinmindu".
                string fold_name = isNeedSuggestion ? "Suggestion" : "NoSuggestion";
                string v_sub_fold = isPrint ? "Print" : "PC";
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/EasyMode/{0}/{1}/tiaojielinmindu", v_sub_fold, fold_name), "png"));
                // Resizes the panel to the new sprite; the hard-coded positions below assume that
                // size.
                _imag.SetNativeSize();
                if (isPrint)
                {
                    // Positions here are absolute. When the suggestion is hidden, each row moves
                    // down by about 100 units on print, for example the right-eye y goes from 85
                    // to -16.
                    adjust_Item_right_tx_Esize.transform.localPosition = isNeedSuggestion ? new Vector3(-1085, 85, 0) : new Vector3(-1085, -16, 0);
                    adjust_Item_right_tx_cycle.transform.localPosition = isNeedSuggestion ? new Vector3(-603, 85, 0) : new Vector3(-603, -16, 0);
                    adjust_Item_right_tx_lens.transform.localPosition = isNeedSuggestion ? new Vector3(-81, 85, 0) : new Vector3(-81, -16, 0);
                    adjust_Item_right_tx_refrence.transform.localPosition = isNeedSuggestion ? new Vector3(292.9f, 86, 0) : new Vector3(292.9f, -15, 0);

                    adjust_Item_left_tx_Esize.transform.localPosition = isNeedSuggestion ? new Vector3(-1078, 92, 0) : new Vector3(-1078, -10, 0);
                    adjust_Item_left_tx_cycle.transform.localPosition = isNeedSuggestion ? new Vector3(-591, 92, 0) : new Vector3(-591, -10, 0);
                    adjust_Item_left_tx_lens.transform.localPosition = isNeedSuggestion ? new Vector3(-77.8f, 92, 0) : new Vector3(-77.8f, -10, 0);
                    adjust_Item_left_tx_refrence.transform.localPosition = isNeedSuggestion ? new Vector3(296, 91, 0) : new Vector3(296, -11, 0);

                    adjust_Item_double_tx_Esize.transform.localPosition = isNeedSuggestion ? new Vector3(-1075, 97, 0) : new Vector3(-1075, -7, 0);
                    adjust_Item_double_tx_cycle.transform.localPosition = isNeedSuggestion ? new Vector3(-593, 97, 0) : new Vector3(-593, -7, 0);
                    adjust_Item_double_tx_lens.transform.localPosition = isNeedSuggestion ? new Vector3(-77, 97, 0) : new Vector3(-77, -7, 0);
                    adjust_Item_double_tx_refrence.transform.localPosition = isNeedSuggestion ? new Vector3(300, 93, 0) : new Vector3(300, -11, 0);
                    // Set the same way in both suggestion cases; it is only visible when
                    // isNeedSuggestion activated it above.
                    adjust_sug.transform.localPosition = new Vector3(18f, -235f, 0);
                }
                else//pc
                {
                    // On screen, the rows move down by about 60 to 70 units without a suggestion,
                    // for example the right-eye y goes from -127 to -195.
                    adjust_Item_right_tx_Esize.transform.localPosition = isNeedSuggestion ? new Vector3(-383.2f, -127, 0) : new Vector3(-383.2f, -195, 0);
                    adjust_Item_right_tx_cycle.transform.localPosition = isNeedSuggestion ? new Vector3(-44, -127, 0) : new Vector3(-44, -195, 0);
                    adjust_Item_right_tx_lens.transform.localPosition = isNeedSuggestion ? new Vector3(300, -127, 0) : new Vector3(300, -195, 0);
                    adjust_Item_right_tx_refrence.transform.localPosition = isNeedSuggestion ? new Vector3(537, -129.2f, 0) : new Vector3(537, -197.2f, 0);

                    adjust_Item_left_tx_Esize.transform.localPosition = isNeedSuggestion ? new Vector3(-382, -63, 0) : new Vector3(-382, -124, 0);
                    adjust_Item_left_tx_cycle.transform.localPosition = isNeedSuggestion ? new Vector3(-47.4f, -63, 0) : new Vector3(-47.4f, -124, 0);
                    adjust_Item_left_tx_lens.transform.localPosition = isNeedSuggestion ? new Vector3(299, -63, 0) : new Vector3(299, -124, 0);
                    adjust_Item_left_tx_refrence.transform.localPosition = isNeedSuggestion ? new Vector3(537, -66, 0) : new Vector3(537, -127, 0);

                    adjust_Item_double_tx_Esize.transform.localPosition = isNeedSuggestion ? new Vector3(-382.9f, 4, 0) : new Vector3(-382.9f, -66, 0);
                    adjust_Item_double_tx_cycle.transform.localPosition = isNeedSuggestion ? new Vector3(-43, 4, 0) : new Vector3(-43, -66, 0);
                    adjust_Item_double_tx_lens.transform.localPosition = isNeedSuggestion ? new Vector3(297, 4, 0) : new Vector3(297, -66, 0);
                    adjust_Item_double_tx_refrence.transform.localPosition = isNeedSuggestion ? new Vector3(537, 4, 0) : new Vector3(537, -66, 0);
                    adjust_sug.transform.localPosition = new Vector3(15f, -129f, 0);
                }
            }
            else
            {
                // With a suggestion in normal mode, nothing here changes and the prefab layout is
                // used as built.
                if (!isNeedSuggestion)
                {
                    GameObjectTool.SetActiveSelf(adjust_sug.gameObject, false);
                    string v_sub_fold = isPrint ? "Print" : "PC";
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/ImgMode/{0}/NoSuggestion/tiaojielinmindu", v_sub_fold), "png"));
                    _imag.SetNativeSize();
                    if (isPrint)
                    {
                        _result_img.transform.localPosition = new Vector3(-607f, -44f, 0f);
                        // This shift is relative to the current position, unlike the absolute
                        // positions in easy mode, so it assumes the rows still sit where the
                        // prefab placed them.
                        od.transform.localPosition = new Vector3(od.transform.localPosition.x, od.transform.localPosition.y - 99.799f, 0);
                        ou.transform.localPosition = new Vector3(ou.transform.localPosition.x, ou.transform.localPosition.y - 99.799f, 0);
                        os.transform.localPosition = new Vector3(os.transform.localPosition.x, os.transform.localPosition.y - 99.799f, 0);

                    }
                    else
                    {
                        _result_img.transform.localPosition = new Vector3(-427.4829f, -39f, 0f);
                        // On screen, the rows move down by 99.799 minus 28.249, which is about
                        // 71.55 units, less than the print shift.
                        od.transform.localPosition = new Vector3(od.transform.localPosition.x, od.transform.localPosition.y - (99.7990036f - 28.249f), 0);
                        ou.transform.localPosition = new Vector3(ou.transform.localPosition.x, ou.transform.localPosition.y - (99.7990036f - 28.249f), 0);
                        os.transform.localPosition = new Vector3(os.transform.localPosition.x, os.transform.localPosition.y - (99.7990036f - 28.249f), 0);
                    }
                }
            }


        }

        /// <summary>
        /// 设置参照线
        /// </summary>
        /// <param name="image"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void SetRefrence(Image image, int min, int max)
        {
            // Draws the band between min and max on the chart. Its height is the span times the
            // scale, and it is centred on the midpoint value, measured from the bottom edge at
            // minus half the chart height.
            RectTransform refrenceRect = image.GetComponent<RectTransform>();
            // Uses the maxValue field, not the max argument, so the band and SetPoint share one
            // scale. For example, 272 / 50 gives 5.44 pixels per cpm.
            float pointScale = chartHight / maxValue;
            // For min 11 and max 50 on screen, this is -136 + 5.44 * 30.5 = 29.92, and the height
            // below is 5.44 * 39 = 212.16.
            float refrenceOffset = (chartHight / 2) * -1 + pointScale * (((float)min + max) / 2f);
            float refrenceHeight = pointScale * (max - min);
            refrenceRect.sizeDelta = new Vector2(refrenceRect.sizeDelta.x, refrenceHeight);
            refrenceRect.localPosition = new Vector3(refrenceRect.localPosition.x, refrenceOffset, refrenceRect.localPosition.z);
        }


        /// <summary>
        /// 设置点位
        /// </summary>
        /// <param name="image"></param>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void SetPoint(Image image, int value, int min, int max)
        {
            // Green when value lies within min and max inclusive, red otherwise. The colour uses
            // the raw value before any clamping.
            image.color = value >= min && value <= max ? Color.green : Color.red;
            // Only y is changed; x and z are kept from the prefab so each eye's point stays in its
            // own column.
            Vector3 offset = image.transform.localPosition;

            float pointScale = chartHight / maxValue;

            float pointOffset = (chartHight / 2) * -1;

            // Values are clamped to the chart. Zero or less sits at the bottom (-136 on screen),
            // and maxValue or more sits at the top (+136).
            if (value <= 0)
            {
                offset.y = pointOffset;
            }
            else if (value >= maxValue)
            {
                offset.y = pointOffset + chartHight;
            }
            else
            {
                // For example, a value of 15 on screen gives -136 + 5.44 * 15 = -54.4.
                offset.y = pointOffset + pointScale * value;
            }
            image.transform.localPosition = offset;
        }


        /// <summary>
        /// These lifecycle hooks are empty. The panel keeps no state that needs work on hide, back
        /// or destroy.
        /// </summary>
        public void OnHide()
        {

        }

        public void OnBack()
        {

        }

        public void OnDestroy()
        {

        }

        /// <summary>
        /// Always returns false; the panel does no per-frame work.
        /// </summary>
        public bool Update()
        {
            return false;
        }

        /// <summary>
        /// Releases nothing, so the Root created in the constructor is not destroyed by this class.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
