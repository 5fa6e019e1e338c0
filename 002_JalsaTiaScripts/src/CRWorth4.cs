/*
 * Builds a record panel for up to three distances, labelled 40cm, 1m and 3m. Each distance gets a
 * points result read from the SimultaneousVision values, and a value of 999 leaves that distance
 * out. The constructor loads the print or screen prefab, Init caches its child parts, and OnShow
 * then runs OnRefresh once, so the panel is fully laid out when construction returns. OnRefresh
 * adds a title and a marker row for each present distance and counts them; that count picks the
 * background sprite, the grid cell widths and the text positions. In easy mode the marker grid is
 * hidden, and EasyModeSet writes the results as point labels through ChangeForm instead.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IxriTro.WinCheckup;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Calling OnShow again runs OnRefresh again, which adds a new set of titles and rows beside
    /// the existing ones rather than replacing them.
    /// </summary>
    public class CRWorth4 : IPanel, IDisposable
    {
        /// <summary>
        /// Image on Root itself. Its sprite is swapped according to the column count, and
        /// SetNativeSize then resizes Root to match that sprite.
        /// </summary>
        private Image _imag;
        /// <summary>
        /// Template objects passed to AddChild; each present distance gets one title cell from this
        /// and one result row from _resultItem.
        /// </summary>
        private GameObject _titleItem;
        private GameObject _resultItem;
        private GridLayoutGroup _gridTitle;
        private GridLayoutGroup _gridResult;
        private TextMeshProUGUI _reference;
        private TextMeshProUGUI _suggestion;
        /// <summary>
        /// Supplies Simultaneous (40cm), Simultaneous1 (1m), Simultaneous3 (3m) and the Simultsug
        /// text shown after "结果:". A value of 999 means that distance is skipped.
        /// </summary>
        private SimultaneousVision _simultaneous;
        /// <summary>
        /// Selects the print prefab, the print sprites, and the larger offsets and cell sizes used
        /// throughout.
        /// </summary>
        private bool isPrint;
        /// <summary>
        /// isEasyMode replaces the marker scale with text labels. isNeedSuggestion shows or hides
        /// the result line and picks the Suggestion or NoSuggestion sprite folder.
        /// </summary>
        private bool isEasyMode;
        private bool isNeedSuggestion;
        /// <summary>
        /// Holds the easy-mode label children, filled in 40cm, 1m, 3m order; only the first count
        /// of them are activated.
        /// </summary>
        private GameObject result_easyMode;

        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        /// <summary>
        /// print defaults to false, which gives the screen layout. None of the flags can change
        /// after construction, because OnRefresh runs only from here.
        /// </summary>
        public CRWorth4(GameObject parent, SimultaneousVision simultaneous, bool easyMode, bool needSuggestion, bool print = false)
        {
            Parent = parent;
            _simultaneous = simultaneous;
            isPrint = print;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;

            // The two prefab paths differ only in the PrintItems folder, so both prefabs must
            // share the child names that Init looks up.
            Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/Worth4" : "UI/CheckRecord/Items/Worth4"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            // Must run before OnShow, because OnRefresh uses every field cached here.
            Init();
            InitEvent();
            OnShow();
        }

        /// <summary>
        /// Each lookup is by child name under Root, and "bg/point" style names are resolved later
        /// against each cloned row.
        /// </summary>
        public void Init()
        {
            _imag = Root.GetComponent<Image>();
            _titleItem = GameObjectTool.FindChildObj(Root, "title");
            _resultItem = GameObjectTool.FindChildObj(Root, "result");
            _gridTitle = GameObjectTool.GetChildUIScript<GridLayoutGroup>(Root, "gridTitle");
            _gridResult = GameObjectTool.GetChildUIScript<GridLayoutGroup>(Root, "gridResult");
            _reference = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_worth4_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_suggestion");
            result_easyMode = GameObjectTool.FindChildObj(Root, "result_easyMode");
        }

        /// <summary>
        /// Empty; the panel wires no input handlers.
        /// </summary>
        public void InitEvent(){}

        public void OnShow()
        {
            OnRefresh();
        }

        /// <summary>
        /// Two passes. First it builds one title and one row per present distance, counting them.
        /// Then it lays out the panel for that count in either easy mode or grid mode. The
        /// reference and result labels are written last, whatever the mode.
        /// </summary>
        private void OnRefresh()
        {
            // Markers sit at start + interval × value on a horizontal scale. On screen, values 0,
            // 1, 2, 3 give x = -150, -50, 50, 150. In print, value 2 gives 200 × 2 - 300 = 100.
            float pointInterval = isPrint ? 200 : 100;
            float pointStart = isPrint ? -300 : -150;
            // Ends between 0 and 3, the number of distances whose value is not 999. Both layouts
            // key off it.
            int easyModeCount = 0;
            // 999 marks the 40cm value as absent, so no title or row is added for it and the count
            // does not grow.
            if (_simultaneous.Simultaneous != 999)
            {
                // The title and the row are added together, so title column i always lines up with
                // result column i.
                GameObject title1 = GameObjectTool.AddChild(_gridTitle.gameObject, _titleItem);
                TextMeshProUGUI text1 = title1.GetComponent<TextMeshProUGUI>();
                text1.text = "40cm";
                GameObject item1 = GameObjectTool.AddChild(_gridResult.gameObject, _resultItem);
                Image point1 = GameObjectTool.GetChildUIScript<Image>(item1, "bg/point");
                TextMeshProUGUI state1 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(item1, "bg/point/state");
                // Values above 3 are pinned to slot 3 so the marker stays at the scale's end. For
                // example, 7 on screen gives 150. Nothing pins values below 0.
                if (_simultaneous.Simultaneous > 3)
                {
                    point1.transform.localPosition = new Vector3(pointInterval * 3 + pointStart, 0, 0);
                }
                else
                {
                    point1.transform.localPosition = new Vector3(pointInterval * _simultaneous.Simultaneous + pointStart, 0, 0);
                }

                // Only a value of 2 is shown green as "正常". Every other value, including those
                // pinned at slot 3, is shown red as "异常".
                if (_simultaneous.Simultaneous == 2)
                {
                    state1.color = Color.green;
                    state1.text = "正常";
                    point1.color = Color.green;
                }
                else
                {
                    state1.color = Color.red;
                    state1.text = "异常";
                    point1.color = Color.red;
                }
                easyModeCount++;
            }
            // Same steps for the 1m value, so its column comes after the 40cm column when both are
            // present.
            if (_simultaneous.Simultaneous1 != 999)
            {
                GameObject title2 = GameObjectTool.AddChild(_gridTitle.gameObject, _titleItem);
                TextMeshProUGUI text2 = title2.GetComponent<TextMeshProUGUI>();
                text2.text = "1m";
                GameObject item2 = GameObjectTool.AddChild(_gridResult.gameObject, _resultItem);
                Image point2 = GameObjectTool.GetChildUIScript<Image>(item2, "bg/point");
                TextMeshProUGUI state2 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(item2, "bg/point/state");
                if (_simultaneous.Simultaneous1 > 3)
                {
                    point2.transform.localPosition = new Vector3(pointInterval * 3 + pointStart, 0, 0);
                }
                else
                {
                    point2.transform.localPosition = new Vector3(pointInterval * _simultaneous.Simultaneous1 + pointStart, 0, 0);
                }

                if (_simultaneous.Simultaneous1 == 2)
                {
                    state2.color = Color.green;
                    state2.text = "正常";
                    point2.color = Color.green;
                }
                else
                {
                    state2.color = Color.red;
                    state2.text = "异常";
                    point2.color = Color.red;
                }
                easyModeCount++;
            }
            // Same steps for the 3m value, which always ends up as the last column.
            if (_simultaneous.Simultaneous3 != 999)
            {
                GameObject title3 = GameObjectTool.AddChild(_gridTitle.gameObject, _titleItem);
                TextMeshProUGUI text3 = title3.GetComponent<TextMeshProUGUI>();
                text3.text = "3m";
                GameObject item3 = GameObjectTool.AddChild(_gridResult.gameObject, _resultItem);
                Image point3 = GameObjectTool.GetChildUIScript<Image>(item3, "bg/point");
                TextMeshProUGUI state3 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(item3, "bg/point/state");
                if (_simultaneous.Simultaneous3 > 3)
                {
                    point3.transform.localPosition = new Vector3(pointInterval * 3 + pointStart, 0, 0);
                }
                else
                {
                    point3.transform.localPosition = new Vector3(pointInterval * _simultaneous.Simultaneous3 + pointStart, 0, 0);
                }

                if (_simultaneous.Simultaneous3 == 2)
                {
                    state3.color = Color.green;
                    state3.text = "正常";
                    point3.color = Color.green;
                }
                else
                {
                    state3.color = Color.red;
                    state3.text = "异常";
                    point3.color = Color.red;
                }
                easyModeCount++;
            }

            if (isEasyMode)
            {
                // Only the marker grid is hidden. The title grid built above stays visible above
                // the easy-mode labels.
                GameObjectTool.SetActiveSelf(_gridResult.gameObject, false);
                // Both branches just pass isNeedSuggestion through to EasyModeSet.
                if (isNeedSuggestion)
                {
                    EasyModeSet(true, easyModeCount);
                }
                else
                {
                    EasyModeSet(false, easyModeCount);
                }
                // Runs after EasyModeSet has assigned the sprite, so Root takes the new sprite's
                // size.
                _imag.SetNativeSize();
            }
            else
            {
                // Folder names that go into the CheckRecord_new sprite paths below.
                string needModeDir = isNeedSuggestion ? "Suggestion" : "NoSuggestion";
                string printModeDir = isPrint ? "Print" : "PC";
                if (isNeedSuggestion)
                {
                    // Screen-layout defaults. The print cases below overwrite these two positions
                    // with count-specific values.
                    _suggestion.transform.localPosition = new Vector3(9.454f, -145, 0);
                    _gridTitle.transform.localPosition = new Vector3(-122, 131, 0);
                    // The column count splits a fixed total width: 1416, 708, 472 on screen (1416
                    // ÷ 1, 2, 3) and 2080, 1040, 692 in print. Rows are 60 high on screen; in
                    // print, titles are 86 high and marker rows 252.
                    switch (easyModeCount)
                    {
                        case 1:
                            _imag.sprite = isPrint ? Resources.Load<Sprite>("Texture/CheckRecord/printUI/worthsidian_1") : Resources.Load<Sprite>("Texture/CheckRecord/worth4dian_1");
                            _gridTitle.cellSize = isPrint ? new Vector2(2080, 86) : new Vector2(1416, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(2080, 252) : new Vector2(1416, 60);
                            if (isPrint)
                            {
                                _gridTitle.transform.localPosition = new Vector3(-122, 181, 0);
                                _suggestion.transform.localPosition = new Vector3(9.454f, -212f, 0);
                            }
                            break;
                        case 2:
                            _imag.sprite = isPrint ? Resources.Load<Sprite>("Texture/CheckRecord/printUI/worthsidian_2") : Resources.Load<Sprite>("Texture/CheckRecord/worth4dian_2");
                            _gridTitle.cellSize = isPrint ? new Vector2(1040, 86) : new Vector2(708, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(1040, 252) : new Vector2(708, 60);
                            if (isPrint)
                            {
                                _gridTitle.transform.localPosition = new Vector3(-122, 183, 0);
                                _suggestion.transform.localPosition = new Vector3(9.454f, -211f, 0);
                            }
                            break;
                        case 3:
                            _imag.sprite = isPrint ? Resources.Load<Sprite>("Texture/CheckRecord/printUI/worthsidian_3") : Resources.Load<Sprite>("Texture/CheckRecord/worth4dian_3");
                            _gridTitle.cellSize = isPrint ? new Vector2(692, 86) : new Vector2(472, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(692, 252) : new Vector2(472, 60);
                            if (isPrint)
                            {
                                _gridTitle.transform.localPosition = new Vector3(-122, 188, 0);
                                _suggestion.transform.localPosition = new Vector3(9.454f, -216f, 0);
                            }
                            break;
                        // Reached only when the count is 0, because at most three values can be
                        // present. It reuses the three-column sprite and sizes.
                        default:
                            _imag.sprite = isPrint ? Resources.Load<Sprite>("Texture/CheckRecord/printUI/worthsidian_3") : Resources.Load<Sprite>("Texture/CheckRecord/worth4dian_3");
                            _gridTitle.cellSize = isPrint ? new Vector2(692, 86) : new Vector2(472, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(692, 252) : new Vector2(472, 60);
                            if (isPrint)
                            {
                                _gridTitle.transform.localPosition = new Vector3(-122, 188, 0);
                                _suggestion.transform.localPosition = new Vector3(9.454f, -216f, 0);
                            }
                            break;
                    }
                    // Placed after the switch so every case resizes Root to whichever sprite it
                    // just loaded.
                    _imag.SetNativeSize();
                }
                else
                {
                    // With no result line, the text is hidden, and both grids and the reference
                    // label move to fixed spots that do not depend on the count.
                    _suggestion.gameObject.SetActive(false);
                    _gridTitle.transform.localPosition = isPrint ? new Vector3(-122, 83, 0) : new Vector3(-122, 56, 0);
                    _gridResult.transform.localPosition = isPrint ? new Vector3(-190, -54, 0) : new Vector3(-122, -54, 0);
                    _reference.transform.localPosition = isPrint ? new Vector3(1033, -29, 0) : new Vector3(707.2f, -29, 0);
                    string name = "";
                    switch (easyModeCount)
                    {
                        case 1:
                            name = isPrint ? "worthsidian_1" : "worth4dian_1";
                            // In this branch needModeDir is always "NoSuggestion". For print with
                            // one column, the path is
                            // Texture/CheckRecord_new/ImgMode/Print/NoSuggestion/worthsidian_1,
                            // resolved by GetResPath with the png extension.
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/ImgMode/{0}/{1}/{2}", printModeDir, needModeDir, name), "png"));
                            _gridTitle.cellSize = isPrint ? new Vector2(2080, 86) : new Vector2(1416, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(2080, 252) : new Vector2(1416, 60);
                            break;
                        case 2:
                            name = isPrint ? "worthsidian_2" : "worth4dian_2";
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/ImgMode/{0}/{1}/{2}", printModeDir, needModeDir, name), "png"));
                            _gridTitle.cellSize = isPrint ? new Vector2(1040, 86) : new Vector2(708, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(1040, 252) : new Vector2(708, 60);
                            break;
                        case 3:
                            name = isPrint ? "worthsidian_3" : "worth4dian_3";
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/ImgMode/{0}/{1}/{2}", printModeDir, needModeDir, name), "png"));
                            _gridTitle.cellSize = isPrint ? new Vector2(692, 86) : new Vector2(472, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(692, 252) : new Vector2(472, 60);
                            break;
                        // Count 0 again falls back to the three-column sprite and cell sizes.
                        default:
                            name = isPrint ? "worthsidian_3" : "worth4dian_3";
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/ImgMode/{0}/{1}/{2}", printModeDir, needModeDir, name), "png"));
                            _gridTitle.cellSize = isPrint ? new Vector2(692, 86) : new Vector2(472, 60);
                            _gridResult.cellSize = isPrint ? new Vector2(692, 252) : new Vector2(472, 60);
                            break;
                    }
                    _imag.SetNativeSize();
                }
            }

            // Written in every mode. The result text is filled in even when its object was
            // deactivated above.
            _reference.text = "参考值:4点";
            _suggestion.text = "结果:" + _simultaneous.Simultsug;
        }

        /// <summary>
        /// isNeed decides the result-line layout and sprite folder, and count is the number of
        /// present distances. The method places the reference, result and title elements, activates
        /// count labels, loads the EasyMode sprite for that count, and fills each label with
        /// ChangeForm of the matching value.
        /// </summary>
        private void EasyModeSet(bool isNeed, int count)
        {
            string needModeDir = isNeed ? "Suggestion" : "NoSuggestion";
            string printModeDir = isPrint ? "Print" : "PC";
            // result_easyMode must have at least count children. Children beyond count keep
            // whatever active state the prefab gives them.
            for (int i = 0; i < count; i++)
            {
                GameObjectTool.SetActiveSelf(result_easyMode.transform.GetChild(i).gameObject, true);
            }
            if (isPrint)
            {
                // The print reference label sits 84 units higher when the result line is shown (y
                // 36 against -48).
                _reference.transform.localPosition = isNeed ? new Vector3(873f, 36f, 0) : new Vector3(873f, -48f, 0);
                _suggestion.transform.localPosition = new Vector3(9.454f, -153, 0);
                _gridTitle.transform.localPosition = isNeed ? new Vector3(-316, 115, 0) : new Vector3(-333, 12, 0);
                // Counts 2 and 1 move the label row here. Count 3 is placed in the switch below,
                // and count 0 leaves it where the prefab put it.
                if (count == 2)
                {
                    // With an advice line, the two-column print case places the result row at the
                    // same offset below the grid title as it has without one.
                    result_easyMode.transform.localPosition = isNeed ? new Vector3(-104, 32, 0) : new Vector3(-121, -71, 0);
                }
                else if (count == 1)
                {
                    // For a single print column, the title grid's x also changes from -333 to -316
                    // when there is no result line.
                    result_easyMode.transform.localPosition = isNeed ? new Vector3(-302, 6.9f, 0) : new Vector3(-302, -87, 0);
                    _gridTitle.transform.localPosition = isNeed ? new Vector3(-316, 115, 0) : new Vector3(-316, 21, 0);
                }
            }
            else
            {
                // On screen the label row itself is never moved here; only its children are placed
                // in the switch below.
                if (isNeed)
                {
                    _reference.transform.localPosition = new Vector3(707.2f, 36, 0);
                    // The result line appears only in the isNeed case, so only that case positions
                    // it on screen.
                    _suggestion.transform.localPosition = new Vector3(9.454f, -89, 0);
                }
                else
                {
                    _reference.transform.localPosition = new Vector3(707.2f, -29.6f, 0);
                    _gridTitle.transform.localPosition = new Vector3(-122, -1, 0);
                }
            }

            // Set after positioning so the result line's visibility matches isNeed in both print
            // and screen layouts.
            _suggestion.gameObject.SetActive(isNeed);

            // The sprite comes from the EasyMode folder for the count. Labels take the present
            // values in 40cm, 1m, 3m order, skipping any that are 999.
            switch (count)
            {
                case 1:
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/EasyMode/{0}/{1}/worthsidian_1", printModeDir, needModeDir), "png"));
                    // With one column, the first present value wins. For example, if only 3m is
                    // set, both earlier checks see 999 and the last branch uses Simultaneous3.
                    if (_simultaneous.Simultaneous != 999)
                    {
                        (result_easyMode.transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous);
                    }
                    else if (_simultaneous.Simultaneous1 != 999)
                    {
                        (result_easyMode.transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous1);
                    }
                    else
                    {
                        (result_easyMode.transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous3);
                    }
                    result_easyMode.transform.GetChild(0).transform.localPosition = new Vector3(-2f, -7.3f, 0);
                    break;
                case 2:
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/EasyMode/{0}/{1}/worthsidian_2", printModeDir, needModeDir), "png"));
                    // A count of 2 means exactly one value is 999. If 40cm is the missing one, the
                    // remaining pair must be 1m then 3m.
                    if (_simultaneous.Simultaneous != 999)
                    {
                        (result_easyMode.transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous);
                        if (_simultaneous.Simultaneous1 != 999)
                        {
                            (result_easyMode.transform.GetChild(1).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous1);
                        }
                        else
                        {
                            (result_easyMode.transform.GetChild(1).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous3);
                        }
                    }
                    else if (_simultaneous.Simultaneous1 != 999)
                    {
                        (result_easyMode.transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous1);
                        (result_easyMode.transform.GetChild(1).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous3);
                    }
                    // Two labels are spread to either side of centre, wider apart in print (-546
                    // and 193) than on screen (-242 and 240).
                    if (isPrint)
                    {
                        result_easyMode.transform.GetChild(0).transform.localPosition = new Vector3(-546, -7.3f, 0);
                        result_easyMode.transform.GetChild(1).transform.localPosition = new Vector3(193, -7.3f, 0);
                    }
                    else
                    {
                        result_easyMode.transform.GetChild(0).transform.localPosition = new Vector3(-242, -7.3f, 0);
                        result_easyMode.transform.GetChild(1).transform.localPosition = new Vector3(240, -7.3f, 0);
                    }
                    break;
                case 3:
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/EasyMode/{0}/{1}/worthsidian_3", printModeDir, needModeDir), "png"));
                    if (isPrint)
                    {
                        // Only the print layout moves the three-label row. It sits 90 units lower
                        // when there is no result line.
                        result_easyMode.transform.localPosition = isNeed ? new Vector3(-266.1206f, -6f, 0) : new Vector3(-266.1206f, -96f, 0);
                    }
                    (result_easyMode.transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous);
                    (result_easyMode.transform.GetChild(1).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous1);
                    (result_easyMode.transform.GetChild(2).GetComponent<TextMeshProUGUI>()).text = ChangeForm(_simultaneous.Simultaneous3);
                    break;
                // Only count 0 reaches here: no labels are active and none are written, only the
                // sprite is set.
                default:
                    _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(string.Format("Texture/CheckRecord_new/EasyMode/{0}/{1}/worthsidian_3", printModeDir, needModeDir), "png"));
                    break;
            }
        }

        /// <summary>
        /// Turns a value into a points label equal to value + 2, with everything else collapsing to
        /// five. So 0 gives "2点", 2 gives "4点", matching the "参考值:4点" reference, and any value of 3
        /// or more, or below 0, gives "5点".
        /// </summary>
        private string ChangeForm(int count)
        {
            if (count == 0)
            {
                return "2点";
            }
            else if (count == 1)
            {
                return "3点";
            }
            else if (count == 2)
            {
                return "4点";
            }
            else
            {
                return "5点";
            }
        }

        /// <summary>
        /// These hooks do no work, so hiding or going back leaves Root and its built rows as they
        /// are.
        /// </summary>
        public void OnHide(){}
        public void OnBack(){}
        public void OnDestroy(){}
        /// <summary>
        /// Does no per-frame work and returns false on every call.
        /// </summary>
        public bool Update()
        {
            return false;
        }

        /// <summary>
        /// Releases nothing; Root and the loaded sprites stay as they are.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
