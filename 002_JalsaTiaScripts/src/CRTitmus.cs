/*
 * Builds one record panel that shows a Titmus test result from a TitmusCheck. The constructor
 * loads the screen or print prefab and attaches it under Parent. Init then caches the prefab's
 * children, and OnShow fills them. OnRefresh adds one column for each of Fly, Animal and Circle
 * that holds a value; each column gets label, value and reference text and a marker coloured green
 * or red, shifted sideways by how far the value is from normal. The column count picks the
 * background sprite and cell widths. EasyModeSet or ImgModeSet may then replace them with a
 * mode-specific sprite and grid positions. isPrint runs through every step.
 */
namespace JalsaTia.Scripts
{
    using IxriTro.WinCheckup;
    using System;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class CRTitmus : IPanel, IDisposable
    {
        private Image _imag;
        /// <summary>
        /// These four item objects are templates found inside the prefab; OnRefresh adds a child
        /// from each template to the matching grid for every field it shows.
        /// </summary>
        private GameObject _titleItem;
        private GameObject _resultItem;
        private GameObject _valueItem;
        private GameObject _refreceItem;
        private GridLayoutGroup _gridTitle;
        private GridLayoutGroup _gridResult;
        private GridLayoutGroup _gridValues;
        private GridLayoutGroup _gridReference;
        private TextMeshProUGUI _suggestion;
        /// <summary>
        /// The check data is read only in OnRefresh; its Fly, Animal, Circle and TitmusSug strings
        /// drive all content.
        /// </summary>
        private TitmusCheck _titmusCheck;
        /// <summary>
        /// isPrint selects the prefab path, the sprite folder and every offset and cell size, with
        /// print values larger than screen values.
        /// </summary>
        private bool isPrint;
        /// <summary>
        /// isEasyMode selects EasyModeSet; otherwise ImgModeSet runs, and only when no suggestion
        /// is wanted.
        /// </summary>
        private bool isEasyMode;
        private bool isNeedSuggestion;

        /// <summary>
        /// The order matters: Root must exist before Init can find children by name, and Init must
        /// run before OnShow because OnRefresh uses every cached field. print defaults to the
        /// screen layout.
        /// </summary>
        public CRTitmus(GameObject parent, TitmusCheck cm,bool easyMode,bool needSuggestion, bool print = false)
        {
            this.Parent = parent;
            this._titmusCheck = cm;
            this.isPrint = print;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;
            this.Root = UnityEngine.Object.Instantiate<GameObject>(UnityEngine.Resources.Load<GameObject>(print ? "UI/CheckRecord/PrintItems/Titmus" : "UI/CheckRecord/Items/Titmus"));
            GameObjectTool.SetParentAndReset(this.Root, this.Parent);
            this.Init();
            this.InitEvent();
            this.OnShow();
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Every lookup is by child name in the prefab, so renaming a child there leaves the
        /// matching field unset and OnRefresh fails on it.
        /// </summary>
        public void Init()
        {
            this._imag = this.Root.GetComponent<Image>();
            this._titleItem = GameObjectTool.FindChildObj(this.Root, "title");
            this._resultItem = GameObjectTool.FindChildObj(this.Root, "result");
            this._valueItem = GameObjectTool.FindChildObj(this.Root, "value");
            this._refreceItem = GameObjectTool.FindChildObj(this.Root, "reference");
            this._gridTitle = GameObjectTool.GetChildUIScript<GridLayoutGroup>(this.Root, "gridTitle");
            this._gridResult = GameObjectTool.GetChildUIScript<GridLayoutGroup>(this.Root, "gridResult");
            this._gridValues = GameObjectTool.GetChildUIScript<GridLayoutGroup>(this.Root, "gridValues");
            this._gridReference = GameObjectTool.GetChildUIScript<GridLayoutGroup>(this.Root, "gridReferences");
            this._suggestion = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "tx_suggestion");
        }

        /// <summary>
        /// InitEvent, OnBack, OnDestroy and OnHide have empty bodies, so the panel wires no events
        /// and does no work when hidden; Update returns false each call.
        /// </summary>
        public void InitEvent()
        {
        }

        public void OnBack()
        {
        }

        public void OnDestroy()
        {
        }

        public void OnHide()
        {
        }
        /// <summary>
        /// OnRefresh only appends children to the grids and never clears them, so each further call
        /// to OnShow adds another set of columns.
        /// </summary>
        public void OnShow()
        {
            OnRefresh();
        }

        public bool Update()
        {
            return false;
        }

        private void OnRefresh()
        {
            // rowCount counts the fields actually shown; it chooses the layout in the switch and
            // in the mode setters.
            int rowCount = 0;
            // "-", "999", null and blank values mean the field is skipped. A null Fly passes both
            // inequality tests but fails the null-or-empty test, so it is still skipped.
            if ((((this._titmusCheck.Fly != "-") && (this._titmusCheck.Fly != "999")) && (!string.IsNullOrEmpty(this._titmusCheck.Fly) && !string.IsNullOrWhiteSpace(this._titmusCheck.Fly))))
            {
                // Each shown field adds one child to all four grids. The grids stay column-aligned
                // only while every field adds to each of them.
                GameObjectTool.AddChild(this._gridTitle.gameObject, this._titleItem).GetComponent<TextMeshProUGUI>().text = "苍蝇";
                GameObjectTool.AddChild(this._gridValues.gameObject, this._valueItem).GetComponent<TextMeshProUGUI>().text = "结果：" + this._titmusCheck.Fly;
                GameObjectTool.AddChild(this._gridReference.gameObject, this._refreceItem).GetComponent<TextMeshProUGUI>().text = "参考值：3000\"(+)";
                GameObject go = GameObjectTool.AddChild(this._gridResult.gameObject, this._resultItem);
                Image point = GameObjectTool.GetChildUIScript<Image>(go, "bg/point");
                TextMeshProUGUI txResult = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "bg/point/Text");
                GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "bg/refrence").SetText("3000\"(+)", true);
                // Normal means an exact string match with the reference text, including the quote
                // mark and "(+)"; any other text, such as "3000\"", counts as abnormal.
                if ("3000\"(+)" == this._titmusCheck.Fly)
                {
                    point.color = Color.green;
                    txResult.color = new Color(0.2509804f, 0.6901961f, 0.14901961f);
                    txResult.text = "正常";
                    // A normal marker sits at x = 0, the centre of its bar.
                    point.transform.localPosition = Vector3.zero;
                   
                }
                else
                {
                    point.color = Color.red;
                    txResult.color = Color.red;
                    txResult.text = "异常";
                    // An abnormal Fly marker moves left, to -180 in print or -150 on screen.
                    float value = isPrint ? -180 : -150;
                    point.transform.localPosition = new Vector3(value, 0, 0);
                }
                rowCount++;
            }
            if ((((this._titmusCheck.Animal != "-") && (this._titmusCheck.Animal != "999")) && (!string.IsNullOrEmpty(this._titmusCheck.Animal) && !string.IsNullOrWhiteSpace(this._titmusCheck.Animal))))
            {
                GameObjectTool.AddChild(this._gridTitle.gameObject, this._titleItem).GetComponent<TextMeshProUGUI>().text = "动物";
                GameObjectTool.AddChild(this._gridValues.gameObject, this._valueItem).GetComponent<TextMeshProUGUI>().text = "结果：" + this._titmusCheck.Animal;
                GameObjectTool.AddChild(this._gridReference.gameObject, this._refreceItem).GetComponent<TextMeshProUGUI>().text = "参考值：100\"";
                GameObject go = GameObjectTool.AddChild(this._gridResult.gameObject, this._resultItem);
                Image point = GameObjectTool.GetChildUIScript<Image>(go, "bg/point");
                TextMeshProUGUI txResult = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "bg/point/Text");
                GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "bg/refrence").SetText("100\"", true);
                // As with Fly, only an exact match of 100" is normal.
                if ("100\"" == this._titmusCheck.Animal)
                {
                    point.color = Color.green;
                    txResult.color = new Color(0.2509804f, 0.6901961f, 0.14901961f);
                    txResult.text = "正常";
                    point.transform.localPosition = Vector3.zero;
                }
                else
                {
                    point.color = Color.red;
                    txResult.color = Color.red;
                    txResult.text = "异常";
                    // An abnormal Animal marker moves right rather than left: +120 in print, +100
                    // on screen.
                    float value = isPrint ? 120 : 100;
                    point.transform.localPosition = new Vector3(value, 0, 0);
                }
                rowCount++;
            }
            if ((((this._titmusCheck.Circle != "-") && (this._titmusCheck.Circle != "999")) && (!string.IsNullOrEmpty(this._titmusCheck.Circle) && !string.IsNullOrWhiteSpace(this._titmusCheck.Circle))))
            {
                GameObjectTool.AddChild(this._gridTitle.gameObject, this._titleItem).GetComponent<TextMeshProUGUI>().text = "圆环";
                GameObjectTool.AddChild(this._gridValues.gameObject, this._valueItem).GetComponent<TextMeshProUGUI>().text = "结果：" + this._titmusCheck.Circle;
                GameObjectTool.AddChild(this._gridReference.gameObject, this._refreceItem).GetComponent<TextMeshProUGUI>().text = "参考值：≤60\"";
                GameObject go = GameObjectTool.AddChild(this._gridResult.gameObject, this._resultItem);
                Image point = GameObjectTool.GetChildUIScript<Image>(go, "bg/point");
                TextMeshProUGUI txResult = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "bg/point/Text");
                GameObjectTool.GetChildUIScript<TextMeshProUGUI>(go, "bg/refrence").SetText("≤60\"", true);
                // Three Circle values count as normal. The smaller the value, the further left the
                // marker sits: 60" stays at 0, 50" moves to -100, and 40" to -200 on screen.
                if ((("60\"" == this._titmusCheck.Circle) || ("50\"" == this._titmusCheck.Circle)) || ("40\"" == this._titmusCheck.Circle))
                {
                    point.color = Color.green;
                    txResult.color = new Color(0.2509804f, 0.6901961f, 0.14901961f);
                    txResult.text = "正常";
                    if ("60\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = Vector3.zero;
                    }
                    else if ("50\"" == this._titmusCheck.Circle)
                    {
                        // The print offsets are 1.2 times the screen offsets: 50" gives -120 in
                        // print against -100 on screen.
                        float value = isPrint ? -120 : -100;
                        point.transform.localPosition = new Vector3(value, 0, 0);
                    }
                    else if ("40\"" == this._titmusCheck.Circle)
                    {
                        float value = isPrint ? -240 : -200;
                        point.transform.localPosition = new Vector3(value, 0, 0);
                    }
                }
                else
                {
                    point.color = Color.red;
                    txResult.color = Color.red;
                    txResult.text = "异常";
                    // diff is a float step of 36 in print or 30 on screen. Abnormal values step
                    // right by one diff each, from 80" at 1 up to 1200" at 7. For example, 140"
                    // moves the marker to 30 * 3 = 90 on screen, or 36 * 3 = 108 in print. Any
                    // other abnormal text leaves the marker where the template placed it.
                    var diff = isPrint ? 36f : 30;
                    if ("80\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 1, 0, 0);
                    }
                    else if ("100\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 2, 0, 0);
                    }
                    else if ("140\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 3, 0, 0);
                    }
                    else if ("200\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 4, 0, 0);
                    }
                    else if ("400\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 5, 0, 0);
                    }
                    else if ("800\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 6, 0, 0);
                    }
                    else if ("1200\"" == this._titmusCheck.Circle)
                    {
                        point.transform.localPosition = new Vector3(diff * 7, 0, 0);
                    }
                }
                rowCount++;
            }
            // rowCount is the number of visible rows and can only be 0 to 3. The cell widths split
            // one fixed width evenly among them: in print 2430, 2430 / 2 = 1215 and 2430 / 3 = 810;
            // on screen 1662, 831 and 554.
            switch (rowCount)
            {
                case 1:
                    this._imag.sprite = UnityEngine.Resources.Load<Sprite>("Texture/CheckRecord/titmus_1");
                    this._gridTitle.cellSize = isPrint ? new Vector2(2430, 60) : new Vector2(1662, 60);
                    this._gridResult.cellSize = isPrint ? new Vector2(2430, 60) : new Vector2(1662, 60);
                    break;

                case 2:
                    this._imag.sprite = UnityEngine.Resources.Load<Sprite>("Texture/CheckRecord/titmus_2");
                    this._gridTitle.cellSize = isPrint ? new Vector2(1215, 60) : new Vector2(831, 60);
                    this._gridResult.cellSize = isPrint ? new Vector2(1215, 60) : new Vector2(831, 60);
                    break;

                case 3:
                    this._imag.sprite = UnityEngine.Resources.Load<Sprite>("Texture/CheckRecord/titmus_3");
                    this._gridTitle.cellSize =  isPrint ? new Vector2(810, 60) : new Vector2(554, 60);
                    this._gridResult.cellSize = isPrint ? new Vector2(810, 60) : new Vector2(554, 60);
                    break;

                // The default case handles rowCount == 0, when every field was skipped, and falls
                // back to the three-column layout.
                default:
                    this._imag.sprite = UnityEngine.Resources.Load<Sprite>("Texture/CheckRecord/titmus_3");
                    this._gridTitle.cellSize = isPrint ? new Vector2(810, 60) : new Vector2(554, 60);
                    this._gridResult.cellSize =  isPrint ? new Vector2(810, 60) : new Vector2(554, 60);
                    break;
            }

            // The suggestion text is always written, even when a mode setter hides the object
            // afterwards.
            this._suggestion.text = "结果:" + this._titmusCheck.TitmusSug;

            // Easy mode always rearranges the layout. In the other mode, the layout set by the
            // switch stays when a suggestion is wanted, and ImgModeSet replaces it otherwise.
            if (isEasyMode)
            {
                EasyModeSet(isNeedSuggestion,rowCount);
            }
            else
            {
                if (!isNeedSuggestion)
                    ImgModeSet(isNeedSuggestion,rowCount);
            }
        }

        /// <summary>
        /// Hides the result grid entirely and shows the suggestion only when isNeed is true. It
        /// loads a sprite from a folder chosen by printDir and Suggestion, then repositions the
        /// remaining grids. Any count other than 1 or 2, including 0, uses the titmus_3 sprite and
        /// positions.
        /// </summary>
        private void EasyModeSet(bool isNeed,int count)
        {
            var Suggestion = isNeed ? "Suggestion" : "NoSuggestion";
            // This local holds the string "Print" or "PC", which is why the comparisons below are
            // string tests.
            var printDir = isPrint ? "Print" : "PC";
            GameObjectTool.SetActiveSelf(this._gridResult.gameObject, false);
            GameObjectTool.SetActiveSelf(this._suggestion.gameObject, isNeed);
            if (count == 1)
            {
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{printDir}/{Suggestion}/titmus_1", "png"));
                // The nested conditionals test isNeed first and the print target second. For
                // example, isNeed true in print gives (1, 161), and isNeed false on screen gives
                // (-12, 31). Grids sit higher when a suggestion line takes the bottom.
                _gridTitle.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(1, 161, 0) : new Vector3(-12, 96, 0) : printDir == "Print" ? new Vector3(1, 77, 0) : new Vector3(-12, 31, 0);
                _gridReference.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(14, -84, 0) : new Vector3(-7, -31, 0) : printDir == "Print" ? new Vector3(14, -168, 0) : new Vector3(-7, -96, 0);
                _gridValues.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(10, 32, 0) : new Vector3(-6, 32, 0) : printDir == "Print" ? new Vector3(10, -52, 0) : new Vector3(-6, -33, 0);
                // This position does not depend on isNeed, because the suggestion object is hidden
                // when it is not needed.
                _suggestion.transform.localPosition = printDir == "Print" ? new Vector3(15, -232, 0) : new Vector3(13, -122, 0);
            }
            else if(count == 2)
            {
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{printDir}/{Suggestion}/titmus_2", "png"));
                // Only count 2 changes cell size here. It narrows the title cells to the
                // three-column width, 810 or 554, instead of the two-column width that the switch
                // set.
                _gridTitle.cellSize = printDir == "Print" ? new Vector2(810, 60) : new Vector2(554, 60);
                _gridTitle.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(0.3f, 178, 0) : new Vector3(0, 95, 0) : printDir == "Print" ? new Vector3(0.3f, 89, 0) : new Vector3(0, 29, 0);
                _gridReference.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(0, -88, 0) : new Vector3(0, -30, 0) : printDir == "Print" ? new Vector3(0, -177, 0) : new Vector3(0, -96, 0);
                _gridValues.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(0, 38, 0) : new Vector3(0, 34, 0) : printDir == "Print" ? new Vector3(0, -51, 0) : new Vector3(0, -32, 0);
                _suggestion.transform.localPosition = printDir == "Print" ? new Vector3(18, -240, 0) : new Vector3(15, -123, 0);
            }
            else
            {
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{printDir}/{Suggestion}/titmus_3", "png"));
                _gridTitle.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(0.3f, 178, 0) : new Vector3(0, 95, 0) : printDir == "Print" ? new Vector3(0.3f, 89, 0) : new Vector3(0, 29, 0);
                _gridReference.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(0, -88, 0) : new Vector3(0, -30, 0) : printDir == "Print" ? new Vector3(0, -177, 0) : new Vector3(0, -96, 0);
                _gridValues.transform.localPosition = isNeed ? printDir == "Print" ? new Vector3(0, 38, 0) : new Vector3(0, 34, 0) : printDir == "Print" ? new Vector3(0, -51, 0) : new Vector3(0, -32, 0);
                _suggestion.transform.localPosition = printDir == "Print" ? new Vector3(18, -240, 0) : new Vector3(15, -123, 0);
            }
            // SetNativeSize resizes the image to the loaded sprite's pixel size, so the new
            // sprite's dimensions decide the panel size.
            this._imag.SetNativeSize();
        }

        /// <summary>
        /// Always loads from the NoSuggestion folder and hides the suggestion. The result grid
        /// stays visible and is moved along with the other grids. Counts other than 1 or 2 use the
        /// titmus_3 layout.
        /// </summary>
        private void ImgModeSet(bool isNeed, int count)
        {
            var Suggestion = "NoSuggestion";
            var printDir = isPrint ? "Print" : "PC";
            _suggestion.gameObject.SetActive(false);
            if (count == 1)
            {
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{printDir}/{Suggestion}/titmus_1", "png"));
                _gridTitle.transform.localPosition = isPrint ? new Vector3(1, 175, 0) : new Vector3(-12, 121, 0);
                _gridReference.transform.localPosition = isPrint ? new Vector3(14, -268, 0) : new Vector3(-7, -185, 0);
                _gridValues.transform.localPosition = isPrint ? new Vector3(10, -185, 0) : new Vector3(-6, -123, 0);
                _gridResult.transform.localPosition = isPrint ? new Vector3(0, -12, 0) : new Vector3(0, -1, 0);
            }
            else if(count == 2)
            {
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{printDir}/{Suggestion}/titmus_2", "png"));
                // The chained assignment gives the reference and value grids the same two-column
                // width, 1215 in print or 831 on screen. This matches the title and result widths
                // that the switch set for two rows.
                _gridReference.cellSize = _gridValues.cellSize = isPrint ? new Vector2(1215, 60) : new Vector2(831, 60);
                _gridTitle.transform.localPosition = isPrint ? new Vector3(0.3f, 179, 0) : new Vector3(0, 118, 0);
                _gridReference.transform.localPosition = isPrint ? new Vector3(0, -266, 0) : new Vector3(0, -185, 0);
                _gridValues.transform.localPosition = isPrint ? new Vector3(0, -182, 0) : new Vector3(0, -125, 0);
                _gridResult.transform.localPosition = isPrint ? new Vector3(0, -4, 0) : new Vector3(0, -3, 0);
            }
            else
            {
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{printDir}/{Suggestion}/titmus_3", "png"));
                _gridTitle.transform.localPosition = isPrint ? new Vector3(0.3f, 181, 0) : new Vector3(0, 123, 0);
                _gridReference.transform.localPosition = isPrint ? new Vector3(0, -263, 0) : new Vector3(0, -186.64f, 0);
                _gridValues.transform.localPosition = isPrint ? new Vector3(0, -178, 0) : new Vector3(0, -126, 0);
                _gridResult.transform.localPosition = isPrint ? new Vector3(0, -4, 0) : new Vector3(0, -16, 0);
            }
            this._imag.SetNativeSize();
        }

        /// <summary>
        /// Parent and Root are assigned only in the constructor; Root is the prefab copy created
        /// there and placed under Parent.
        /// </summary>
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
    }
}
