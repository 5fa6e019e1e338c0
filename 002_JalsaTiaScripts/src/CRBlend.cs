/*
 * Builds one blend-check record card from a BlendDetection and fills it as soon as it is
 * constructed. It clones a screen or print prefab under the parent, looks up its text fields and
 * chart markers, then fills them. Type 0 reads the plain Separate and Converge values and any
 * other type reads the values ending in 3. Each reading is parsed to an absolute integer that
 * places a coloured point over a fixed reference bar on a 0 to 50 scale. The easy-mode and
 * suggestion flags then pick the background sprite and move texts and charts to fixed coordinates,
 * with easy mode hiding both charts.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Google.Protobuf.Collections;

using IxriTro.WinCheckup;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

namespace JalsaTia.Scripts
{
    public class CRBlend : IPanel, IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        /// <summary>
        /// Selects which readings are shown: 0 uses the unsuffixed fields and the 40cm title, and
        /// any other value uses the fields ending in 3 and the 1.5m title.
        /// </summary>
        int type = 0;
        TMPro.TextMeshProUGUI _title;
        TMPro.TextMeshProUGUI _spread;
        TMPro.TextMeshProUGUI _gather;
        TMPro.TextMeshProUGUI _reference;
        TMPro.TextMeshProUGUI _suggestion;

        /// <summary>
        /// Point markers of the spread chart, placed from the measured readings; the matching
        /// _refrence images are bars for the expected range, and the _BO_ fields repeat both for
        /// the gather chart.
        /// </summary>
        UnityEngine.UI.Image _BI_mh_point;
        UnityEngine.UI.Image _BI_pl_point;
        UnityEngine.UI.Image _BI_hf_point;
        
        UnityEngine.UI.Image _BI_mh_refrence;
        UnityEngine.UI.Image _BI_pl_refrence;
        UnityEngine.UI.Image _BI_hf_refrence;
        
        UnityEngine.UI.Image _BO_mh_point;
        UnityEngine.UI.Image _BO_pl_point;
        UnityEngine.UI.Image _BO_hf_point;
        
        UnityEngine.UI.Image _BO_mh_refrence;
        UnityEngine.UI.Image _BO_pl_refrence;
        UnityEngine.UI.Image _BO_hf_refrence;
        /// <summary>
        /// Chooses the print prefab, the taller chart height (350 instead of 220), and
        /// print-specific sprite paths and coordinates.
        /// </summary>
        private bool isPrint = false;
        
        private BlendDetection _blendDetection;
        private UnityEngine.UI.Image _imag;
        private GameObject _Chart_spread;
        private GameObject _Chart_gather;
        /// <summary>
        /// When set, EasyModeSet takes over the layout and the no-suggestion branch of OnRefresh is
        /// skipped.
        /// </summary>
        private bool isEasyMode;
        /// <summary>
        /// When false, the suggestion text is hidden and a NoSuggestion background sprite is
        /// loaded.
        /// </summary>
        private bool isNeedSuggestion;


        public CRBlend(GameObject parent, int typ, BlendDetection cm,bool easyMode ,bool needSuggestion, bool print = false)
        {
            Parent = parent;
            _blendDetection = cm;
            type = typ;
            isPrint = print;
            // Must be set before Init and OnShow run, because SetRefrence and SetPoint scale every
            // marker by it; the field initializer of 220 is overwritten here in both cases.
            chartHight = isPrint ? 350 : 220;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;
            // Both the print prefab and the screen prefab must contain every child path that Init
            // looks up.
            Root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(isPrint
                ? "UI/CheckRecord/PrintItems/Blend"
                : "UI/CheckRecord/Items/Blend"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            // Init has to run before OnShow, since OnRefresh writes into the components Init
            // finds.
            Init();
            InitEvent();
            OnShow();
        }

        public void Init()
        {
            _title = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_title");
            _spread = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_spread");
            _gather = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_gather");
            _reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_suggestion");
            // Children OD, OS and OU under Result are the point markers and under Refrence the
            // range bars; these paths must match the prefab exactly.
            _BI_mh_point = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_spread/Result/OD");
            _BI_pl_point = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_spread/Result/OS");
            _BI_hf_point = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_spread/Result/OU");
            _BI_mh_refrence = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_spread/Refrence/OD");
            _BI_pl_refrence = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_spread/Refrence/OS");
            _BI_hf_refrence = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_spread/Refrence/OU");
            _BO_mh_point = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_gather/Result/OD");
            _BO_pl_point = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_gather/Result/OS");
            _BO_hf_point = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_gather/Result/OU");
            _BO_mh_refrence = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_gather/Refrence/OD");
            _BO_pl_refrence = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_gather/Refrence/OS");
            _BO_hf_refrence = GameObjectTool.GetChildUIScript<UnityEngine.UI.Image>(Root, "chart_gather/Refrence/OU");
            // Background Image on the root object itself, whose sprite is replaced in the
            // no-suggestion and easy layouts.
            _imag = Root.GetComponent<UnityEngine.UI.Image>();
            _Chart_spread = GameObjectTool.FindChildObj(Root, "chart_spread");
            _Chart_gather = GameObjectTool.FindChildObj(Root, "chart_gather");
        }

        public void InitEvent()
        {

        }

        public void OnShow()
        {
            OnRefresh();
        }

        void OnRefresh()
        {
            _title.text = type == 0 ? "近融合40cm(VA)" : "远融合1.5m(VA)";

            // Each marker is shown only when its reading is neither empty nor a single dash, so a
            // missing reading leaves the chart without that point and bar.
            if (type == 0)
            {
                //参考值显示隐藏
                _BI_mh_refrence.gameObject.SetActive(_blendDetection.SeparateBlur != "" &&
                                                     _blendDetection.SeparateBlur != "-");
                _BI_pl_refrence.gameObject.SetActive(_blendDetection.SeparateBreak != "" &&
                                                     _blendDetection.SeparateBreak != "-");
                _BI_hf_refrence.gameObject.SetActive(_blendDetection.SeparateRestore != "" &&
                                                     _blendDetection.SeparateRestore != "-");
                //实际值显示隐藏
                _BI_mh_point.gameObject.SetActive(_blendDetection.SeparateBlur != "" &&
                                                  _blendDetection.SeparateBlur != "-");
                _BI_pl_point.gameObject.SetActive(_blendDetection.SeparateBreak != "" &&
                                                  _blendDetection.SeparateBreak != "-");
                _BI_hf_point.gameObject.SetActive(_blendDetection.SeparateRestore != "" &&
                                                  _blendDetection.SeparateRestore != "-");
                
                _BO_mh_refrence.gameObject.SetActive(_blendDetection.ConvergeBlur != "" &&
                                                     _blendDetection.ConvergeBlur != "-");
                _BO_pl_refrence.gameObject.SetActive(_blendDetection.ConvergeBreak != "" &&
                                                     _blendDetection.ConvergeBreak != "-");
                _BO_hf_refrence.gameObject.SetActive(_blendDetection.ConvergeRestore != "" &&
                                                     _blendDetection.ConvergeRestore != "-");
                
                _BO_mh_point.gameObject.SetActive(_blendDetection.ConvergeBlur != "" &&
                                                  _blendDetection.ConvergeBlur != "-");
                _BO_pl_point.gameObject.SetActive(_blendDetection.ConvergeBreak != "" &&
                                                  _blendDetection.ConvergeBreak != "-");
                _BO_hf_point.gameObject.SetActive(_blendDetection.ConvergeRestore != "" &&
                                                  _blendDetection.ConvergeRestore != "-");
                

                //初始化参考值
                SetRefrence(_BI_mh_refrence, 9, 17);
                SetRefrence(_BI_pl_refrence, 17, 25);
                SetRefrence(_BI_hf_refrence, 8, 18);

                // Points are positioned even when hidden; a reading like "-13" is drawn at 13, and
                // it turns green once it reaches the lower bound passed here, 9 for this first
                // spread point.
                SetPoint(_BI_mh_point, ExtractAbsNumberFromString(_blendDetection.SeparateBlur), 9, (int)maxValue);
                SetPoint(_BI_pl_point, ExtractAbsNumberFromString(_blendDetection.SeparateBreak), 17, (int)maxValue);
                SetPoint(_BI_hf_point, ExtractAbsNumberFromString(_blendDetection.SeparateRestore), 8, (int)maxValue);

                SetRefrence(_BO_mh_refrence, 12, 22);
                SetRefrence(_BO_pl_refrence, 15, 27);
                SetRefrence(_BO_hf_refrence, 4, 18);

                SetPoint(_BO_mh_point, ExtractAbsNumberFromString(_blendDetection.ConvergeBlur), 12, (int)maxValue);
                SetPoint(_BO_pl_point, ExtractAbsNumberFromString(_blendDetection.ConvergeBreak), 15, (int)maxValue);
                SetPoint(_BO_hf_point, ExtractAbsNumberFromString(_blendDetection.ConvergeRestore), 4, (int)maxValue);
               
                // Empty readings print as "-" and the three are joined by "/", so "-12", "" and
                // "-10" give "-12/-/-10".
                var sp = _blendDetection == null
                    ? "--"
                    : (_blendDetection.SeparateBlur == "" ? "-" : _blendDetection.SeparateBlur) + "/"
                      + (_blendDetection.SeparateBreak == "" ? "-" : _blendDetection.SeparateBreak) + "/"
                      + (_blendDetection.SeparateRestore == "" ? "-" : _blendDetection.SeparateRestore);
                _spread.SetText("结果：" + sp);

                // Gather readings get a "+" prefix unless empty, so "16", "20" and "" give
                // "+16/+20/-".
                var ga = _blendDetection == null
                    ? "--"
                    : (_blendDetection.ConvergeBlur == "" ? "-" : "+" + _blendDetection.ConvergeBlur) + "/"
                      + (_blendDetection.ConvergeBreak == "" ? "-" : "+" + _blendDetection.ConvergeBreak) + "/"
                      + (_blendDetection.ConvergeRestore == "" ? "-" : "+" + _blendDetection.ConvergeRestore);
                _gather.SetText("结果：" + ga);

                // The reference text is fixed per type and is not built from the bounds passed to
                // SetRefrence.
                _reference.SetText("参考值(单位/△)：\n散开：-13±4/-21±4/-13±5\n集合：17±5/21±6/11±7");
                // The suggestion text is filled from BlendSug here and BlendSug3 in the other
                // branch, and it is set even when a later step hides it.
                _suggestion.SetText("结果:" + _blendDetection.BlendSug);
            }
            else
            {
                //参考值显示隐藏
                _BI_mh_refrence.gameObject.SetActive(false);
                // For this type the first spread bar and point are always hidden and never
                // positioned, while SeparateBlur3 still appears in the result text.
                _BI_pl_refrence.gameObject.SetActive(_blendDetection.SeparateBreak3 != "" &&
                                                     _blendDetection.SeparateBreak3 != "-");
                _BI_hf_refrence.gameObject.SetActive(_blendDetection.SeparateRestore3 != "" &&
                                                     _blendDetection.SeparateRestore3 != "-");
                //实际值显示隐藏
                _BI_mh_point.gameObject.SetActive(false);
                _BI_pl_point.gameObject.SetActive(_blendDetection.SeparateBreak3 != "" &&
                                                  _blendDetection.SeparateBreak3 != "-");
                _BI_hf_point.gameObject.SetActive(_blendDetection.SeparateRestore3 != "" &&
                                                  _blendDetection.SeparateRestore3 != "-");
                
                _BO_mh_refrence.gameObject.SetActive(_blendDetection.ConvergeBlur3 != "" &&
                                                     _blendDetection.ConvergeBlur3 != "-");
                _BO_pl_refrence.gameObject.SetActive(_blendDetection.ConvergeBreak3 != "" &&
                                                     _blendDetection.ConvergeBreak3 != "-");
                _BO_hf_refrence.gameObject.SetActive(_blendDetection.ConvergeRestore3 != "" &&
                                                     _blendDetection.ConvergeRestore3 != "-");
                
                _BO_mh_point.gameObject.SetActive(_blendDetection.ConvergeBlur3 != "" &&
                                                  _blendDetection.ConvergeBlur3 != "-");
                _BO_pl_point.gameObject.SetActive(_blendDetection.ConvergeBreak3 != "" &&
                                                  _blendDetection.ConvergeBreak3 != "-");
                _BO_hf_point.gameObject.SetActive(_blendDetection.ConvergeRestore3 != "" &&
                                                  _blendDetection.ConvergeRestore3 != "-");

                //初始化参考值
                SetRefrence(_BI_pl_refrence, 4, 10);
                SetRefrence(_BI_hf_refrence, 2, 6);

                // 初始实际值
                SetPoint(_BI_pl_point, ExtractAbsNumberFromString(_blendDetection.SeparateBreak3), 4, (int)maxValue);
                SetPoint(_BI_hf_point, ExtractAbsNumberFromString(_blendDetection.SeparateRestore3), 2, (int)maxValue);
                
                SetRefrence(_BO_mh_refrence, 5, 13);
                SetRefrence(_BO_pl_refrence, 11, 27);
                SetRefrence(_BO_hf_refrence, 6, 14);

                SetPoint(_BO_mh_point, ExtractAbsNumberFromString(_blendDetection.ConvergeBlur3), 5, (int)maxValue);
                SetPoint(_BO_pl_point, ExtractAbsNumberFromString(_blendDetection.ConvergeBreak3), 11, (int)maxValue);
                SetPoint(_BO_hf_point, ExtractAbsNumberFromString(_blendDetection.ConvergeRestore3), 6, (int)maxValue);

                var sp = _blendDetection == null
                    ? "--"
                    : (_blendDetection.SeparateBlur3 == "" ? "-" : _blendDetection.SeparateBlur3) + "/"
                      + (_blendDetection.SeparateBreak3 == "" ? "-" : _blendDetection.SeparateBreak3) + "/"
                      + (_blendDetection.SeparateRestore3 == "" ? "-" : _blendDetection.SeparateRestore3);
                _spread.SetText("结果：" + sp);

                var ga = _blendDetection == null
                    ? "--"
                    : (_blendDetection.ConvergeBlur3 == "" ? "-" : "+" + _blendDetection.ConvergeBlur3) + "/"
                      + (_blendDetection.ConvergeBreak3 == "" ? "-" : "+" + _blendDetection.ConvergeBreak3) + "/"
                      + (_blendDetection.ConvergeRestore3 == "" ? "-" : "+" + _blendDetection.ConvergeRestore3);
                _gather.SetText("结果：" + ga);

                // The first spread entry reads X here, matching the hidden first spread bar and
                // point.
                _reference.SetText("参考值(单位/△)：\n散开：X/-7±3/-4±2\n集合：9±4/19±8/10±4");
                _suggestion.SetText("结果:" + _blendDetection.BlendSug3);
            }

            // Easy mode returns early, so the no-suggestion layout below applies only to the full
            // chart layout.
            if (isEasyMode)
            {
                EasyModeSet(isNeedSuggestion,type);
                return;
            }
            
            if (!isNeedSuggestion)
            {
                // Without a suggestion the title is hidden on every print card, but on screen only
                // when type is not 0.
                if (isPrint)
                {
                    GameObjectTool.SetActiveSelf(_title.gameObject, false);
                }
                else
                {
                    if (type == 1)
                        GameObjectTool.SetActiveSelf(_title.gameObject, false);
                }
                string mode = isPrint ? "Print" : "PC";
                string name = type == 0 ? "jinronghe" : "yuanronghe";
                GameObjectTool.SetActiveSelf(_suggestion.gameObject, false);
                // The sprite path combines Print or PC with jinronghe or yuanronghe; SetNativeSize
                // then resizes the root Image to the loaded sprite's pixel size.
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{mode}/NoSuggestion/{name}", "png"));
                _imag.SetNativeSize();
                // Fixed local positions for the no-suggestion layout; on screen the reference text
                // keeps its prefab position.
                if (isPrint)
                {
                    _gather.transform.localPosition = new Vector3(241, -346, 0);
                    _spread.transform.localPosition = new Vector3(-732, -349, 0);
                    _Chart_spread.transform.localPosition=new Vector3(-761.3f, -33, 0);
                    _Chart_gather.transform.localPosition = new Vector3(272, -33, 0);
                    _reference.transform.localPosition = new Vector3(974, -41, 0);
                    
                }
                else
                {
                    _gather.transform.localPosition = new Vector3(168, -250, 0);
                    _spread.transform.localPosition = new Vector3(-496, -250, 0);
                    _Chart_spread.transform.localPosition=new Vector3(-510, -35, 0);
                    _Chart_gather.transform.localPosition = new Vector3(177, -35, 0);
                }
            }
        }

        /// <summary>
        /// Hides the title and both charts, shows the suggestion only when isNeed is true, and
        /// loads a sprite from EasyMode/{Print or PC}/{Suggestion or NoSuggestion}/{name};
        /// OnRefresh passes the type field as the type argument.
        /// </summary>
        void EasyModeSet(bool isNeed,int type)
        {
            GameObjectTool.SetActiveSelf(_title.gameObject, false);
            string suggestionState = isNeed ? "Suggestion" : "NoSuggestion";
            string mode = isPrint ? "Print" : "PC";
            // For the far type the asset name differs between print (yuanronghe_1.5) and screen
            // (yuanronghe1.5), so both files must exist under exactly those names.
            string method = type == 0 ? "jinronghe_40" : (isPrint ? "yuanronghe_1.5" : "yuanronghe1.5");
            // Hiding the chart roots also hides every marker that OnRefresh positioned.
            _Chart_spread.SetActive(false);
            _Chart_gather.SetActive(false);
            _suggestion.gameObject.SetActive(isNeed);
            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{mode}/{suggestionState}/{method}", "png"));
            _imag.SetNativeSize();
            if (isPrint)
            {
                // Without a suggestion the texts sit lower: about 96 to 99 units in print and 62
                // units on screen.
                _gather.transform.localPosition = isNeed? new Vector3(132,6,0):new Vector3(132,-90,0);
                _spread.transform.localPosition = isNeed?new Vector3(-758, 8, 0):new Vector3(-758, -88, 0); 
                _suggestion.transform.localPosition = new Vector3(18, -148, 0);
                _reference.transform.localPosition = isNeed? new Vector3(857, 58, 0):new Vector3(857, -41, 0);
                
            }
            else
            {
                _gather.transform.localPosition = isNeed? new Vector3(168, 3, 0):new Vector3(168, -59, 0);
                _spread.transform.localPosition =isNeed? new Vector3(-496, 3, 0):new Vector3(-496, -59, 0);
                _suggestion.transform.localPosition = new Vector3(15, -90, 0);

                // On screen the reference text moves only when there is no suggestion; otherwise
                // it keeps its prefab position.
                if (!isNeed)
                {
                    _reference.transform.localPosition = new Vector3(664, -32, 0);
                }
            }
        }

        #region 显示点线的图标

        /// <summary>
        /// Chart height in local units; the constructor sets 350 for print and 220 for screen.
        /// </summary>
        float chartHight = 220f;
        /// <summary>
        /// Readings map linearly from 0 up to this value onto the chart height, and larger readings
        /// are pinned to the top.
        /// </summary>
        float maxValue = 50f;

        /// <summary>
        /// 设置参考值条
        /// </summary>
        /// <param name="image"></param>
        /// <param name="min">下范围</param>
        /// <param name="max">上范围</param>
        void SetRefrence(UnityEngine.UI.Image image, int min, int max)
        {
            // The bar is centred on the midpoint of min and max and sized to their span, with the
            // chart bottom at -chartHight/2. With chartHight 220, scale is 4.4, and min 9, max 17
            // give centre -110 + 4.4 × 13 = -52.8 and height 35.2. Bounds are not clamped to
            // maxValue.
            RectTransform rt = image.GetComponent<RectTransform>();

            float pointScale = chartHight / maxValue;

            // The midpoint is computed in float, so an odd sum such as 9 + 18 keeps 13.5 instead
            // of truncating.
            var p = chartHight / 2 * -1 + pointScale * ((float)min + max) / 2;
            var h = pointScale * (max - min);

            Vector2 size = rt.sizeDelta;
            size.y = h;
            rt.sizeDelta = size;

            Vector3 pos = rt.localPosition;
            pos.y = p;
            rt.localPosition = pos;
        }

        /// <summary>
        /// Colour depends only on min: values at or above it are green, values below it red.
        /// Position is clamped, so 0 or less sits at the bottom (-chartHight/2) and maxValue or
        /// more at the top. With height 220, value 20 gives -110 + 4.4 × 20 = -22, and value 60
        /// gives 110.
        /// </summary>
        void SetPoint(UnityEngine.UI.Image image, int value, int min, int max)
        {
            image.color = value >=min ? UnityEngine.Color.green : UnityEngine.Color.red;
            Vector3 yPos = image.transform.localPosition;
            float pointScale = chartHight / maxValue;
            var bottom = chartHight / 2 * -1;
            if (value <= 0)
            {
                yPos.y = bottom;
            }
            else if (value >= maxValue)
            {
                yPos.y = bottom + chartHight;
            }
            else
            {
                yPos.y = bottom + pointScale * value;
            }

            image.transform.localPosition = yPos;
        }

        /// <summary>
        /// Takes the first number, optionally preceded by &lt;, &gt;, &lt;= or &gt;=, and returns
        /// its magnitude: "-13" gives 13, "&gt;=25" gives 25, and text with no digits gives 0.
        /// Comparison signs are dropped, so "&lt;5" and "5" both give 5.
        /// </summary>
        public int ExtractAbsNumberFromString(string input)
        {
            Match match = Regex.Match(input, @"[<>]=?\s*-?\d+|[<>]\s*-?\d+|-?\d+");


            if (match.Success)
            {
                // This second match strips the comparison sign and spaces, leaving an optionally
                // signed digit run; a run too long for int makes int.Parse throw
                // OverflowException.
                Match numericMatch = Regex.Match(match.Value, @"-?\d+");
                if (numericMatch.Success)
                {
                    return Math.Abs(int.Parse(numericMatch.Value));
                }
            }

            return 0;
        }
        
     
        #endregion
        
        /// <summary>
        /// OnHide, OnBack, OnDestroy and Dispose are empty, and Update always returns false.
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

        public bool Update()
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
