/*
 * Builds the vergence-sensitivity result panel. The constructor instantiates the print or screen
 * prefab under the parent, sets the chart height to 416 for print or 272 for screen, then runs
 * Init, InitEvent and OnShow. OnRefresh writes the result, reference and suggestion texts, then
 * places a reference band and a result marker on a vertical bar chart that spans values 0 to 50.
 * Easy mode hides the chart and loads an EasyMode background. Otherwise, when suggestions are not
 * wanted, the suggestion text is hidden and the result text and chart are moved.
 */
using System;
using IxriTro.WinCheckup;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Scripting;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 聚散灵敏度结果页控制器
    /// </summary>
    
    [Preserve]
    public class CRVergenceSensitivity : IPanel, IDisposable
    {
        private Image _resultPoint;
        private Image _result_refrence;
        private TextMeshProUGUI _result;
        private TextMeshProUGUI _reference;
        private TextMeshProUGUI _suggestion;
        private VergenceSensitivityCheck _vergenceSensitivityCheck;
        private bool isPrint;
        /// <summary>
        /// The pixel height of the chart's value range. The chart is centred on 0, so it runs from
        /// minus half to plus half this height.
        /// </summary>
        private float chartHight = 272f;
        /// <summary>
        /// The top of the chart scale. Values at or above 50 are pinned to the chart's top edge.
        /// </summary>
        private float maxValue = 50;
        private Image _imag;
        private GameObject _resultImg;
        private bool isEasyMode;
        private bool isNeedSuggestion;
        public CRVergenceSensitivity(GameObject parent, VergenceSensitivityCheck cm, bool easyMode,bool needSuggestion, bool print = false)
        {
            Parent = parent;
            _vergenceSensitivityCheck = cm;
            isPrint = print;
            chartHight = isPrint ? 416f : 272f;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;
            Root = UnityEngine.Object.Instantiate(
                Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/VergenceSensitivity" : "UI/CheckRecord/Items/VergenceSensitivity"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }

        public GameObject Parent { get; private set; }

        public GameObject Root { get; private set; }

        public void Init()
        {
            _resultPoint = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Result/OS");
            _result_refrence = GameObjectTool.GetChildUIScript<Image>(Root, "BarChart/Refrence/OS");
            _result = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_result");
            _reference = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_suggestion");
            _imag = Root.GetComponent<Image>();
            _resultImg = GameObjectTool.FindChildObj(Root, "BarChart");
        }

        public void InitEvent()
        {
        }

        public void OnShow()
        {
            OnRefresh();
        }

        private void OnRefresh()
        {
            
            String Reactiontime = "";
            // A value such as "2.1/1.9" becomes "BI反应时间：2.1/BO反应时间：1.9". With fewer than two
            // parts, the reaction-time text stays empty.
            if(!string.IsNullOrEmpty(_vergenceSensitivityCheck.Reactiontime)){
                   String[] valuesArray = _vergenceSensitivityCheck.Reactiontime.Split('/');
                   if (valuesArray.Length > 1)
                       Reactiontime = "BI反应时间：" + valuesArray[0] + "/BO反应时间：" + valuesArray[1];
                  }
            // With Result 15, the text reads "15cpm/" followed by the reaction-time text.
            string  score = _vergenceSensitivityCheck==null?"--": _vergenceSensitivityCheck.Result+"cpm/"+Reactiontime;

            // The reference band covers 13 to 50 cpm, matching the "≥13cpm" shown in the reference
            // text.
            SetRefrence(_result_refrence,13,(int)maxValue);
            SetPoint(_resultPoint, _vergenceSensitivityCheck.Result,13,(int)maxValue);
            _result.SetText("结果：" +score);
            _reference.SetText($"参考值：≥13cpm/≤2.3s");
            _suggestion.SetText("结果："+ _vergenceSensitivityCheck.VergenceSug);
            if (isEasyMode)
            {
                EasyModeSet(isNeedSuggestion);
            }
            else
            {
                // Non-easy layout: only the no-suggestion case needs changes. With suggestions,
                // the prefab's own positions stay.
                if (!isNeedSuggestion)
                {
                    _suggestion.gameObject.SetActive(false);
                    var str = isPrint ? "Print" : "PC";
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{str}/NoSuggestion/jusanlinmindu", "png"));    
                    _imag.SetNativeSize();
                    if (isPrint)
                    {
                        _result.transform.localPosition = new Vector3(-241.80f, -351, 0);
                        _resultImg.transform.localPosition = new Vector3(-249, -44f, 0);
                        _reference.transform.localPosition = new Vector3(970.40f, -44f, 0);
                    }
                    else
                    {
                        _result.transform.localPosition = new Vector3(-155, -238f, 0);
                        _resultImg.transform.localPosition = new Vector3(-77f, -17f, 0);
                    }
                }
            }
            
        }

        /// <summary>
        /// Hides the bar chart in every case and loads the background from the EasyMode folder. The
        /// result and reference texts move to fixed positions that depend on whether the suggestion
        /// is shown and whether the panel is for print.
        /// </summary>
        private void EasyModeSet(bool isNeed)
        {
            
            var sug = isNeed ? "Suggestion" : "NoSuggestion";
            var str = isPrint ? "Print" : "PC";
            _resultImg.SetActive(false);
            _suggestion.gameObject.SetActive(isNeed);
            if (isPrint)
            {
                _suggestion.transform.localPosition = new Vector3(18f, -108f, 0);
                _result.transform.localPosition = isNeed?new Vector3(-241.80f, 50f, 0):new Vector3(-241.80f, -46, 0);
                _reference.transform.localPosition = isNeed?new Vector3(890f, 42f, 0):new Vector3(890f, -49, 0);
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{str}/{sug}/jusanlinmindu", "png"));    
            }
            else
            {
                _suggestion.transform.localPosition = new Vector3(15f, -62f, 0);
                _result.transform.localPosition = isNeed?new Vector3(-155, 35.9f, 0):new Vector3(-155, -27.9f, 0);
                _reference.transform.localPosition = isNeed?new Vector3(620f, 32f, 0f):new Vector3(625f, -32, 0);
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{str}/{sug}/jusanlinmindu", "png"));    
            }
            _imag.SetNativeSize();
        }


        /// <summary>
        /// The scale comes from the maxValue field, not from max. With a 272-pixel chart, each unit
        /// is 5.44 pixels. For 13 to 50, y becomes -136 + 5.44 × 31.5 = 35.36, and the height
        /// becomes 5.44 × 37 = 201.28.
        /// </summary>
        private void SetRefrence(Image image, int min, int max)
        {
            var trans = image.GetComponent<RectTransform>();
            var perPixel = chartHight / maxValue;
            var top = chartHight / 2f * -1f + perPixel * ((min + max) / 2f);
            var height = perPixel * (max - min);
            var v2 = trans.sizeDelta;
            v2.y = height;
            trans.sizeDelta = v2;
            var v3 = trans.localPosition;
            v3.y = top;
            trans.localPosition = v3;
        }
        /// <summary>
        /// Green when the value is within min to max inclusive, otherwise red. With a 272-pixel
        /// chart, a value of 20 sits at -136 + 108.8 = -27.2. Values of 0 or less sit at -136, the
        /// chart bottom.
        /// </summary>
        private void SetPoint(Image image, int value, int min, int max)
        {
            image.color = value >= min && value <= max ? Color.green : Color.red;
            var localPosition = image.transform.localPosition;
            var perPixel = chartHight / maxValue;
            var startPos = chartHight / 2f * -1;
            if (value <= 0)
            {
                localPosition.y = startPos;
            }
            else if (value >= maxValue)
            {
                localPosition.y = startPos + chartHight;
            }
            else
            {
                localPosition.y = startPos + perPixel * value;
            }

            image.transform.localPosition = localPosition;
        }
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
