/*
 * Builds one check-record entry that shows a graded result, a reference text, a suggestion text
 * and four small chart panels, each with a red line drawn from JSON coordinate lists held in a
 * FollowTheInspectionCheck. The constructor loads the print or on-screen prefab. Init caches its
 * texts and background image, and OnShow runs OnRefresh, which calls ShowFollowData before writing
 * the reference and suggestion texts. ShowFollowData places the four panels and draws their lines
 * only on screen. It then maps the numeric result to a grade and switches to the simple layout
 * when no suggestion is wanted. Clicking an on-screen panel calls FollowChangeSize, which toggles
 * the panel between small in place and enlarged higher in the hierarchy.
 */
using Newtonsoft.Json;
using IxriTro.WinCheckup;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Implements IPanel, but only the constructor, Init, OnShow and the private refresh and resize
    /// methods do work; InitEvent, OnHide, OnBack, OnDestroy and Dispose are empty, and Update only
    /// returns false.
    /// </summary>
    public class CRGenSui : IPanel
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
        /// 结果
        /// </summary>
        private TMPro.TextMeshProUGUI _result;
        /// <summary>
        /// 参考值
        /// </summary>
        private TMPro.TextMeshProUGUI _reference;
        /// <summary>
        /// 建议
        /// </summary>
        private TMPro.TextMeshProUGUI _suggestion;
        /// <summary>
        /// 随跟检测数据
        /// </summary>
        private FollowTheInspectionCheck _followTheInspectionCheck;

        /// <summary>
        /// 判断是否为打印组件
        /// </summary>
        private bool isPrint;
        /// <summary>
        /// 背景
        /// </summary>
        private Image _imag;
        /// <summary>
        /// When false, ShowFollowData hides the suggestion, swaps in the no-suggestion background
        /// and moves the texts and panels; it also picks the position each on-screen panel returns
        /// to after being shrunk.
        /// </summary>
        private bool isNeedSuggestion;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="parent">父级</param>
        /// <param name="cm">随跟检测数据</param>
        /// <param name="needSuggestion">是否需要建议</param>
        /// <param name="print">是否为打印界面</param>
        public CRGenSui(GameObject parent, FollowTheInspectionCheck cm, bool needSuggestion, bool print = false)
        {
            // Fields are set before the prefab is loaded because isPrint picks the prefab path;
            // Init must run after Root exists since it looks up children of Root, and OnShow then
            // needs both the cached texts and the data.
            Parent = parent;
            _followTheInspectionCheck = cm;
            isPrint = print;
            isNeedSuggestion = needSuggestion;
            // Both the PrintItems and Items prefabs must contain the children Init looks up by
            // name and an Image on their root.
            Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint? "UI/CheckRecord/PrintItems/GenSui" : "UI/CheckRecord/Items/GenSui"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }

        public void Init()
        {
            // Each lookup expects a child with exactly this name; OnRefresh and ShowFollowData
            // later write to these texts and to the Image on Root itself.
            _result = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_result");
            _reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_suggestion");
            _imag = Root.GetComponent<Image>();
        }

        public void InitEvent()
        {

        }

        public void OnShow()
        {
            OnRefresh();
        }




        /// <summary>
        /// ShowFollowData runs first and may move _reference and hide _suggestion; the texts are
        /// written afterwards, so the suggestion text is still filled even when it is hidden.
        /// </summary>
        private void OnRefresh()
        {
            ShowFollowData();
            _reference.SetText("参考值：2+以上");
            _suggestion.SetText("结果：" + _followTheInspectionCheck.FollowSug);
        }

        /// <summary>
        /// The four chart panels; they stay null unless ShowFollowData finds all five data strings
        /// present, and the click handlers capture them to resize them later.
        /// </summary>
        private GameObject follow1;
        private GameObject follow2;
        private GameObject follow3;
        private GameObject follow4;

        /// <summary>
        /// 增加随跟数据的显示
        /// </summary>
        private void ShowFollowData()
        {
            // All five strings must be non-null or nothing is built: no panels, no lines, and
            // _result keeps whatever text the prefab had. Result is required too because it is
            // parsed further down.
            if (_followTheInspectionCheck != null
                && _followTheInspectionCheck.Horizontalresult != null
                && _followTheInspectionCheck.Verticalresult != null
                && _followTheInspectionCheck.Left != null
                && _followTheInspectionCheck.Result != null
                && _followTheInspectionCheck.Right != null)
            {
                // In the first panel only tu1 is shown; the four panels differ by which of tu1 to
                // tu4 is active and by which data string feeds their line.
                follow1 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo", "prefab"));
                GameObjectTool.SetParentAndReset(follow1, Root);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu1"), true);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu2"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu3"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow1, "tu4"), false);
                // Print places the four panels in a 2×2 grid at x ±560, y 436 and -121, scale 0.5;
                // on screen they sit at x -602 and -183, y 151 and -79, scale 0.2, the scale
                // FollowChangeSize tests to tell a small panel.
                follow1.GetComponent<RectTransform>().anchoredPosition = isPrint? new Vector2(-560,436): new Vector2(-602f, 151f);
                follow1.transform.localScale = isPrint? new Vector3(0.5f, 0.5f, 0.5f) : new Vector3(0.2f, 0.2f, 0.2f);
                // The line template comes from the first panel only and is cloned into every
                // panel's parentLine child, so follow1's prefab must have a child named line, even
                // in print where it is looked up but unused.
                var objLine = GameObjectTool.FindChildObj(follow1, "line");
                // Lines and click handlers are built only on screen; the print item shows the
                // panels without traces.
                if (!isPrint)
                {
                    // Horizontalresult must be a JSON array of strings that float.Parse accepts,
                    // read in pairs as x and y.
                    var horizontalresultList = JsonConvert.DeserializeObject<List<string>>(_followTheInspectionCheck.Horizontalresult);
                    var horizonSingleList = new List<Vector3>();
                    for (int i = 0; i < horizontalresultList.Count; i++)
                    {
                        // Only even indices start a point: ["1.5","2","3","4"] gives (1.5, 2, 0)
                        // and (3, 4, 0), each odd index serving as the y of the pair before it.
                        if (i % 2 == 0)
                            horizonSingleList.Add(new Vector3(float.Parse(horizontalresultList[i]), float.Parse(horizontalresultList[i + 1]), 0));
                    }
                    //大小切换
                    follow1.GetComponent<Button>().onClick.AddListener(() => FollowChangeSize(follow1, isNeedSuggestion? new Vector2(-602,151): new Vector2(-602f, 89f)));
                    // The handler above restores this panel to (-602, 151) with suggestion or
                    // (-602, 89) without, the same spots this layout and the simple layout below
                    // give it, so shrinking returns it where it was placed.
                    var draw = GameObject.Instantiate(objLine);
                    GameObjectTool.SetParentAndReset(draw, GameObjectTool.FindChildObj(follow1, "parentLine"));
                    // Each panel's line goes on its own named layer, RawRender here and RawRender1
                    // to RawRender3 for the others; all four names must exist in the project's
                    // layer list.
                    draw.layer = LayerMask.NameToLayer("RawRender");
                    var line = draw.GetComponent<LineRenderer>();
                    //线
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    // positionCount is set first so the line holds exactly one vertex per parsed
                    // pair; an empty data array leaves a line with no vertices.
                    line.positionCount = horizonSingleList.Count;
                    line.SetPositions(horizonSingleList.ToArray());
                }

                // The second to fourth panels repeat the same steps with their own prefab, active
                // tu child, position and layer, fed by Verticalresult, Left and Right.
                follow2 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo1", "prefab"));
                GameObjectTool.SetParentAndReset(follow2, Root);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu1"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu2"), true);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu3"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow2, "tu4"), false);
                follow2.GetComponent<RectTransform>().anchoredPosition = isPrint ? new Vector2(560, 436) : new Vector2(-183f, 151f);
                follow2.transform.localScale = isPrint ? new Vector3(0.5f, 0.5f, 0.5f) : new Vector3(0.2f, 0.2f, 0.2f);
                if (!isPrint)
                {
                    var verticalresultList = JsonConvert.DeserializeObject<List<string>>(_followTheInspectionCheck.Verticalresult);
                    var verticalSingleList = new List<Vector3>();
                    for (int i = 0; i < verticalresultList.Count; i++)
                    {
                        if (i % 2 == 0)
                            verticalSingleList.Add(new Vector3(float.Parse(verticalresultList[i]), float.Parse(verticalresultList[i + 1]), 0));
                    }

                    // Restore spot (-183, 151) with suggestion or (-183, 89) without, matching
                    // this panel's placement in each layout.
                    follow2.GetComponent<Button>().onClick.AddListener(() => FollowChangeSize(follow2, isNeedSuggestion ? new Vector2(-183f, 151f) : new Vector2(-183, 89f)));
                    var draw = GameObject.Instantiate(objLine);
                    GameObjectTool.SetParentAndReset(draw, GameObjectTool.FindChildObj(follow2, "parentLine"));
                    draw.layer = LayerMask.NameToLayer("RawRender1");
                    var line = draw.GetComponent<LineRenderer>();
                    //线
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    line.positionCount = verticalSingleList.Count;
                    line.SetPositions(verticalSingleList.ToArray());
                }
                follow3 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo2", "prefab"));
                GameObjectTool.SetParentAndReset(follow3, Root);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu1"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu2"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu3"), true);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow3, "tu4"), false);
                follow3.GetComponent<RectTransform>().anchoredPosition = isPrint ? new Vector2(-560, -121): new Vector2(-602f, -79f);
                follow3.transform.localScale = isPrint ? new Vector3(0.5f, 0.5f, 0.5f): new Vector3(0.2f, 0.2f, 0.2f);
                if (!isPrint)
                {
                    var leftList = JsonConvert.DeserializeObject<List<string>>(_followTheInspectionCheck.Left);
                    var leftSingleList = new List<Vector3>();
                    for (int i = 0; i < leftList.Count; i++)
                    {
                        if (i % 2 == 0)
                            leftSingleList.Add(new Vector3(float.Parse(leftList[i]), float.Parse(leftList[i + 1]), 0));
                    }

                    // Restore spot (-602, -79) with suggestion or (-602, -141) without, matching
                    // this panel's placement in each layout.
                    follow3.GetComponent<Button>().onClick.AddListener(() => FollowChangeSize(follow3, isNeedSuggestion ? new Vector2(-602f, -79f) : new Vector2(-602f, -141f)));
                    var draw = GameObject.Instantiate(objLine);
                    GameObjectTool.SetParentAndReset(draw, GameObjectTool.FindChildObj(follow3, "parentLine"));
                    draw.layer = LayerMask.NameToLayer("RawRender2");
                    var line = draw.GetComponent<LineRenderer>();
                    //线
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    line.positionCount = leftSingleList.Count;
                    line.SetPositions(leftSingleList.ToArray());
                }

                follow4 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo3", "prefab"));
                GameObjectTool.SetParentAndReset(follow4, Root);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu1"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu2"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu3"), false);
                GameObjectTool.SetActiveSelf(GameObjectTool.FindChildObj(follow4, "tu4"), true);
                follow4.GetComponent<RectTransform>().anchoredPosition = isPrint ? new Vector2(560, -121) : new Vector2(-183f, -79f);
                follow4.transform.localScale = isPrint ? new Vector3(0.5f, 0.5f, 0.5f): new Vector3(0.2f, 0.2f, 0.2f);

                if (!isPrint)
                {
                    var rightList = JsonConvert.DeserializeObject<List<string>>(_followTheInspectionCheck.Right);
                    var rightSingleList = new List<Vector3>();
                    for (int i = 0; i < rightList.Count; i++)
                    {
                        if (i % 2 == 0)
                            rightSingleList.Add(new Vector3(float.Parse(rightList[i]), float.Parse(rightList[i + 1]), 0));
                    }

                    // Restore spot (-183, -79) with suggestion or (-183, -141) without, matching
                    // this panel's placement in each layout.
                    follow4.GetComponent<Button>().onClick.AddListener(() => FollowChangeSize(follow4, isNeedSuggestion ? new Vector2(-183f, -79f) : new Vector2(-183f, -141f)));
                    var draw = GameObject.Instantiate(objLine);
                    GameObjectTool.SetParentAndReset(draw, GameObjectTool.FindChildObj(follow4, "parentLine"));
                    draw.layer = LayerMask.NameToLayer("RawRender3");
                    var line = draw.GetComponent<LineRenderer>();
                    //线
                    line.startColor = Color.red;
                    line.endColor = Color.red;
                    line.startWidth = 0.02f;
                    line.endWidth = 0.02f;
                    line.positionCount = rightSingleList.Count;
                    line.SetPositions(rightSingleList.ToArray());
                }


                // Result must be an integer string, as int.Parse throws otherwise; FuNormal shows
                // 4+, FuFuzzy 3+, FuBinoculars 2+, and FuError or any other number shows 异常
                // (abnormal).
                Logger.Log("rd.Result=="+ _followTheInspectionCheck.Result);
                string resultShow = ""; 
                switch (int.Parse(_followTheInspectionCheck.Result))
                {
                    case (int)FusionResult.FuNormal:
                        resultShow = "4+";
                        break;
                    case (int)FusionResult.FuFuzzy:
                        resultShow = "3+";
                        break;
                    case (int)FusionResult.FuBinoculars:
                        resultShow = "2+";
                        break;
                    case (int)FusionResult.FuError:
                    default:
                        resultShow = "异常";
                        break;
                }

                // Only the grade goes into _result; the reference text written afterwards in
                // OnRefresh compares it against 2+.
                _result.text = resultShow;

                //简易打印
                if (!isNeedSuggestion)
                {
                    // Simple layout: the suggestion is hidden and Root's background becomes the
                    // no-suggestion sprite under Texture/CheckRecord_new/ImgMode/Print or PC.
                    // SetNativeSize resizes the Image to that sprite, and then the reference and
                    // panels are moved.
                    _suggestion.gameObject.SetActive(false);
                    string printOrNo = isPrint ? "Print" : "PC";
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{printOrNo}/NoSuggestion/gensui", "png"));
                    _imag.SetNativeSize();
                    _reference.transform.localPosition = isPrint ? new Vector3(612f, -547f, 0f) : new Vector3(664, 86f, 0f);
                    // These set localPosition; on screen the values repeat the restore spots the
                    // click handlers use.
                    follow2.transform.localPosition = isPrint ? new Vector3(496f, 330f, 0f) : new Vector3(-183f, 89f, 0f);
                    follow1.transform.localPosition = isPrint ? new Vector3(-527f, 330f, 0f) : new Vector3(-602f, 89f, 0f);
                    follow3.transform.localPosition = isPrint ? new Vector3(-527f, -215f, 0f) : new Vector3(-602f, -141f, 0f);
                    follow4.transform.localPosition = isPrint ? new Vector3(496f, -215f, 0f) : new Vector3(-183f, -141f, 0f);
                    if (isPrint)
                    {
                        //result比上排得少1到2px
                        _result.transform.localPosition = new Vector3(-580.6f, -544.7617f, 0);
                    }
                }

            }
        }

        /// <summary>
        /// 改变随跟检测线的大小
        /// </summary>
        /// <param name="go"></param>
        /// <param name="v1"></param>
        private void FollowChangeSize(GameObject go, Vector2 v1)
        {
            // A scale x of exactly 0.2 marks the panel as small: it is enlarged to 0.5, moved
            // under the third ancestor of Parent and centred. Any other scale shrinks it back
            // under Root at 0.2 and v1. Parent must have at least three ancestors for the enlarge
            // step.
            if (go.transform.localScale.x == 0.2f)
            {
                go.transform.SetParent(Parent.transform.parent.parent.parent);
                go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                return;
            }
            // v1 is the spot captured when the click handler was added, chosen by
            // isNeedSuggestion.
            go.transform.SetParent(Root.transform);
            go.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            go.GetComponent<RectTransform>().anchoredPosition = v1;
        }

        /// <summary>
        /// The lifecycle hooks below do nothing; neither Root nor the panels are destroyed here,
        /// nor are their click listeners removed.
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
        /// Always returns false; there is no per-frame work.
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
