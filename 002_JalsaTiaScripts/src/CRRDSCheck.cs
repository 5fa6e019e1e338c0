/*
 * Builds one check-record entry for the random-dot stereopsis test at 40 cm (type 0) or 3 m (any
 * other type) from a StereopsisDetection. The constructor loads the print or on-screen prefab and
 * sets the chart width. Init caches the texts, the marker point and the chart, and OnShow runs
 * OnRefresh. OnRefresh writes the texts and places the marker with SetChart. It then applies
 * either the easy-mode layout or, when no suggestion is wanted, the simple layout; otherwise the
 * prefab's own layout stays.
 */
using IxriTro.WinCheckup;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class CRRDSCheck : IPanel
    {
        /// <summary>
        /// 父级
        /// </summary>
        public GameObject Parent { get; private set; }
        /// <summary>
        /// 根节点
        /// </summary>
        public GameObject Root { get; private set; }
        /// <summary>
        /// 类型
        /// </summary>
        private int type;
        /// <summary>
        /// 标题
        /// </summary>
        private TMPro.TextMeshProUGUI _title;
        /// <summary>
        /// 结果
        /// </summary>
        private TMPro.TextMeshProUGUI _result;
        /// <summary>
        /// 图上点
        /// </summary>
        private Image _valuePoint;
        /// <summary>
        /// 参考值
        /// </summary>
        private TMPro.TextMeshProUGUI _reference;
        /// <summary>
        /// 建议
        /// </summary>
        private TMPro.TextMeshProUGUI _suggestion;
        /// <summary>
        /// 图长度
        /// </summary>
        private float chartWeight = 600f;
        /// <summary>
        /// 随机点数据
        /// </summary>
        private StereopsisDetection _stereopsisDetection;

        /// <summary>
        /// 判断是否为打印组件
        /// </summary>
        private bool isPrint;
        /// <summary>
        /// 背景
        /// </summary>
        private Image _imag;
        /// <summary>
        /// 结果图
        /// </summary>
        private GameObject _result_img;
        /// <summary>
        /// 是否简易模式
        /// </summary>
        private bool isEasyMode = false;
        /// <summary>
        /// With isEasyMode this picks one of three layouts: easy mode, simple without suggestion,
        /// or the prefab's full layout with suggestion.
        /// </summary>
        private bool isNeedSuggestion;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="parent">父级</param>
        /// <param name="typ">类型：0-近距立体视；1-远距立体视</param>
        /// <param name="cm">随机点数据</param>
        /// <param name="easyMode">简易模式</param>
        /// <param name="needSuggestion">是否需要建议</param>
        /// <param name="print">是否为打印</param>
        public CRRDSCheck(GameObject parent, int typ, StereopsisDetection cm, bool easyMode, bool needSuggestion, bool print = false)
        {
            Parent = parent;
            _stereopsisDetection = cm;
            type = typ;
            isPrint = print;
            // Overrides the field's 600 default; the print chart is twice as wide, and SetChart
            // scales marker positions by this value.
            chartWeight = isPrint ? 1200 : 600;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;
            Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint? "UI/CheckRecord/PrintItems/RDSCheck" : "UI/CheckRecord/Items/RDSCheck"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }

        public void Init()
        {
            _title = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_title");
            _result = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_result");
            // The marker sits under result/bg; SetChart sets its local x and colors it green or
            // red.
            _valuePoint = GameObjectTool.GetChildUIScript<Image>(Root, "result/bg/point");
            _reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_suggestion");
            _imag = Root.GetComponent<Image>();
            _result_img = GameObjectTool.FindChildObj(Root, "result");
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
            // Type 0 reads Stereoscopic and StereSug; any other type reads Stereoscopic3 and
            // StereSug3, and both compare against the same reference of 60.
            _title.text = type == 0 ? "随机点立体视(RDS)40cm" : "随机点立体视(RDS)3m";
            if (type == 0)
            {
                SetChart(_stereopsisDetection.Stereoscopic);
                _result.SetText( string.Format("结果：{0}\"", _stereopsisDetection.Stereoscopic));
                _reference.SetText("参考值：≤60\"");
                _suggestion.SetText("结果:" + _stereopsisDetection.StereSug);
            }
            else
            {
                SetChart(_stereopsisDetection.Stereoscopic3);
                _result.SetText(string.Format("结果：{0}\"", _stereopsisDetection.Stereoscopic3));
                _reference.SetText("参考值：≤60\"");
                _suggestion.SetText("结果:" + _stereopsisDetection.StereSug3);
            }
            if (isEasyMode)
            {
                //简易模式下根本就没进else之下
                EasyModeSet(isNeedSuggestion, type);
            }
            else
            {
                if (!isNeedSuggestion)
                {
                    // Simple layout: the title and suggestion are hidden, the result, chart and
                    // reference are moved, and Root's background becomes a no-suggestion sprite.
                    // Its name uses a hyphen on screen (suijidianlitishi-40) and an underscore in
                    // print, while easy mode always uses the underscore form.
                    GameObjectTool.SetActiveSelf(_title.gameObject, false);
                    string needOrNo = "NoSuggestion";
                    string printOrNo = isPrint? "Print" : "PC";
                    string showName = type == 0 ? isPrint? "suijidianlitishi_40" : "suijidianlitishi-40" : (isPrint?"suijidianlitishi_3" : "suijidianlitishi-3");
                    GameObjectTool.SetActiveSelf(_suggestion.gameObject, false);
                    if (isPrint)
                    {
                        _result.transform.localPosition = new Vector3(-162f,  -175f, 0f);
                        _result_img.transform.localPosition = new Vector3(-158f, -13, 0f);
                        _reference.transform.localPosition = new Vector3(973f, -32, 0f);
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{printOrNo}/{needOrNo}/{showName}", "png"));
                    }
                    else
                    {
                        _result.transform.localPosition = new Vector3(-162f, -122.2f, 0f);
                        _result_img.transform.localPosition = new Vector3(-158f, -13, 0f);
                        _reference.transform.localPosition = new Vector3(664f, -32, 0f);
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{printOrNo}/{needOrNo}/{showName}", "png"));
                    }
                    // Resizes Root's Image to whichever sprite the branch above loaded.
                    _imag.SetNativeSize();
                }
            }
        }
        /// <summary>
        /// 简易模式
        /// </summary>
        /// <param name="isNeed"></param>
        private void EasyModeSet(bool isNeed, int type)
        {
            // The type parameter hides the field of the same name, though OnRefresh passes the
            // field's value. The chart is hidden here, so the marker SetChart placed is not shown,
            // and the suggestion shows only when isNeed is true.
            GameObjectTool.SetActiveSelf(_title.gameObject, false);
            string needOrNo = isNeed ? "Suggestion" : "NoSuggestion";
            string printOrNo = isPrint ? "Print" : "PC";
            string showName = type == 0 ? "suijidianlitishi_40" : "suijidianlitishi_3";
            GameObjectTool.SetActiveSelf(_result_img, false);
            GameObjectTool.SetActiveSelf(_suggestion.gameObject, isNeed);
            if (isPrint)
            {
                GameObjectTool.SetActiveSelf(_title.gameObject, false);
                // In print the result sits at y 50 with a suggestion or -40 without, and the
                // reference at y 40 or -52.
                _result.transform.localPosition = isNeed? new Vector3(-260,50,0): new Vector3(-260f, -40f, 0f);
                _suggestion.transform.localPosition = new Vector3(18, -111, 0);
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{printOrNo}/{needOrNo}/{showName}", "png"));
                _reference.transform.localPosition = isNeed ? new Vector3(877, 40, 0) : new Vector3(877, -52, 0);

            }
            else
            {
                _result.transform.localPosition = isNeed ? new Vector3(-162, 34, 0) : new Vector3(-162f, -29f, 0f);
                _suggestion.transform.localPosition = new Vector3(15, -62, 0);
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{printOrNo}/{needOrNo}/{showName}", "png"));
                // On screen with a suggestion, _reference keeps its prefab position.
                if (!isNeed)
                {
                    _reference.transform.localPosition = new Vector3(664f, -32, 0f);
                }
            }
            _imag.SetNativeSize();
        }
        /// <summary>
        /// Maps 0 to 120 linearly across chartWeight, centred on zero, and clamps other values to
        /// the ends. With 600, width is 5 and start is -300: 40 gives -100 in green, 90 gives 150
        /// in red, 150 clamps to 300 and -5 clamps to -300. Values up to 60 are green, matching the
        /// ≤60 reference.
        /// </summary>
        private void SetChart(int value)
        {
            var width = chartWeight / 120;
            var start = chartWeight / 2 * -1;
            if (value <= 60)
            {
                if (value < 0)
                {
                    _valuePoint.transform.localPosition = new Vector3(start, 0, 0);
                }
                else
                {
                    _valuePoint.transform.localPosition = new Vector3((value * width) + start, 0, 0);
                }
                _valuePoint.color = Color.green;
            }
            else
            {
                if (value > 120)
                {
                    _valuePoint.transform.localPosition = new Vector3(start + chartWeight, 0, 0);
                }
                else
                {
                    _valuePoint.transform.localPosition = new Vector3((value * width) + start, 0, 0);
                }
                _valuePoint.color = Color.red;
            }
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

        /// <summary>
        /// Always returns false; this and the other lifecycle hooks do no work.
        /// </summary>
        public bool Update()
        {
            return false;
        }

        public void Dispose()
        {

        }

    }
}
