/*
 * Builds one reading-ability record panel from a ReadingAbilityCheck. The constructor loads an
 * optional voice recording, instantiates a PC or print prefab under the parent and caches its text
 * fields. It then picks a background sprite and fills labels, values and the reading
 * visualisation. Labels carry reference ranges that depend on ReadingMode, while the paired value
 * fields show the record's numbers with units. The visualisation lays the read text out as a grid
 * of characters coloured by pronunciation result, places fixation dots sized by duration, and in
 * PC mode draws the underline path with a LineRenderer; clicking it toggles between a small inset
 * and full scale, and a toggle plays the recording when one exists.
 */
using Newtonsoft.Json;
using IxriTro.WinCheckup;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class CRRead :IPanel
    {
        /// <summary>
        /// Value fields, filled in RefreshData with the record's numbers and unit suffixes; each is
        /// a child of the matching label field below.
        /// </summary>
        private TextMeshProUGUI _tx_avgtime_1;
        private TextMeshProUGUI _tx_distance_1;
        private TextMeshProUGUI _tx_jumpRate_1;
        private TextMeshProUGUI _tx_backSeeCount_1;
        private TextMeshProUGUI _tx_readSumTime_1;
        private TextMeshProUGUI _tx_readSeep_1;
        private TextMeshProUGUI _tx_wrongReadCount_1;
        private TextMeshProUGUI _tx_correctRate_1;

        /// <summary>
        /// Label fields, each the parent object of its value field; RefreshData writes a name plus
        /// a reference range that depends on ReadingMode, at a font size that depends on the print
        /// layout.
        /// </summary>
        private TextMeshProUGUI _tx_avgtime;
        private TextMeshProUGUI _tx_distance;
        private TextMeshProUGUI _tx_jumpRate;
        private TextMeshProUGUI _tx_backSeeCount;
        private TextMeshProUGUI _tx_readSumTime;
        private TextMeshProUGUI _tx_readSeep;
        private TextMeshProUGUI _tx_wrongReadCount;
        private TextMeshProUGUI _tx_correctRate;
        private TextMeshProUGUI _suggestion;

        /// <summary>
        /// Selects the print prefab, print sprite and print offsets instead of the PC ones, and
        /// leaves out the audio toggle and the underline path.
        /// </summary>
        private bool isPrint;

        private Image _imag;
        private Transform _content;

        public GameObject Parent { get; private set; }

        public GameObject Root { get; private set; }

        Toggle _payAcToggle;
        /// <summary>
        /// Path persistentDataPath/AC/VoiceNumber; the file there, if it exists, is loaded into
        /// _curAc.
        /// </summary>
        string _acFilePath;
        ReadingAbilityCheck _curData;
        /// <summary>
        /// Stays null when no recording file exists, which hides the playback toggle.
        /// </summary>
        AudioClip _curAc;

        bool isNeedSuggestion;
        /// <summary>
        /// Reading visualisation placed under Root by ShowReadData; it stays null when the record
        /// has no UnderlinePoints.
        /// </summary>
        private GameObject readGo1;

        /// <summary>
        /// Order matters: the recording is loaded before Init, which reads _curAc to show or hide
        /// the toggle, and Init runs before SetImage and RefreshData, which write to the fields
        /// Init looks up.
        /// </summary>
        public CRRead(GameObject parent,ReadingAbilityCheck re,bool needSuggestion,bool print = false)
        {
            Parent = parent;
            isPrint = print;
            _curData = re;
            string persistentPath = Path.Combine(Application.persistentDataPath, "AC");
            _acFilePath = Path.Combine(persistentPath, _curData.VoiceNumber);
            // Without the file, _curAc simply stays null instead of the load failing.
            if (File.Exists(_acFilePath))
            {
                _curAc = WavUtility.LoadWav(_acFilePath);
            }
            isNeedSuggestion = needSuggestion;
            Root = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>(isPrint ? $"UI/CheckRecord/PrintItems/Read" : $"UI/CheckRecord/Items/Read"));
            Root.SetParentAndReset(Parent);
            Init();
            InitEvent();

            SetImage(isNeedSuggestion);
            RefreshData(re);
        }
        public void Init()
        {
            _content = Root.FindChildTran("content");
            _tx_avgtime_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_avgtime/tx_avgtime_1");
            _tx_distance_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_distance/tx_distance_1");
            _tx_jumpRate_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_jumpRate/tx_jumpRate_1");
            _tx_backSeeCount_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_backSeeCount/tx_backSeeCount_1");
            _tx_readSumTime_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_readSumTime/tx_readSumTime_1");
            _tx_readSeep_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_readSeep/tx_readSeep_1");
            _tx_wrongReadCount_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_wrongReadCount/tx_wrongReadCount_1");
            _tx_correctRate_1 = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_correctRate/tx_correctRate_1");

            _tx_avgtime = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_avgtime");
            _tx_distance = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_distance");
            _tx_jumpRate = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_jumpRate");
            _tx_backSeeCount = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_backSeeCount");
            _tx_readSumTime = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_readSumTime");
            _tx_readSeep = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_readSeep");
            _tx_wrongReadCount = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_wrongReadCount");
            _tx_correctRate = Root.GetChildUIScript<TextMeshProUGUI>("content/tx_correctRate");
           
            _suggestion = Root.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");
            // The print prefab is never searched for a toggle, so _payAcToggle stays null in print
            // mode.
            if (!isPrint)
            {
                _payAcToggle = Root.GetChildUIScript<Toggle>("content/payAcToggle");
                _payAcToggle.onValueChanged.AddListener(OnStartPayAc);
                // Hidden when no recording was loaded, so it cannot be switched on with nothing to
                // play.
                _payAcToggle.gameObject.SetActive(_curAc != null);
            }
           
            _imag = Root.GetComponent<Image>();
        }
        /// <summary>
        /// The sprite path combines two choices, e.g. print with a suggestion loads
        /// .../EasyMode/Print/Suggestion/read; SetNativeSize then resizes the panel to that sprite.
        /// </summary>
        void SetImage(bool isNeed)
        {
            string suggestion = isNeed ? "Suggestion" : "NoSuggestion";
            string mode = isPrint ? "Print" : "PC";
            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{mode}/{suggestion}/read", FileExtensionEnum.png));
            _imag.SetNativeSize();
            _suggestion.gameObject.SetActive(isNeed);
            // With a suggestion shown, the content block is lifted (203 units in print, 134.3 on
            // PC) to make room for it; without one it sits at the origin.
            _content.localPosition = isPrint ? (isNeed ? new Vector3(0, 203, 0) : Vector3.zero) : (isNeed ? new Vector3(0, 134.3f, 0): Vector3.zero);
        }
        void RefreshData(ReadingAbilityCheck re)
        {
            // Mode 0 gets one set of reference ranges and every other mode another; print labels
            // draw the reference line at size 28, PC labels at size 24.
            if (re.ReadingMode == 0)
            {
  
                _tx_avgtime.text = isPrint ? "注视点平均持续时间\n<size=28><color=#565656>参考值：300-350ms</color></size>" : "注视点平均持续时间\n<size=24><color=#565656>参考值：300-350ms</color></size>";
                _tx_distance.text = "眼跳距离";
                _tx_jumpRate.text = isPrint ? "跳视率\n<size=28><color=#565656>参考值：≤20%</color></size>" : "跳视率\n<size=24><color=#565656>参考值：≤20%</color></size>";
                _tx_backSeeCount.text = isPrint ? "回视次数\n<size=28><color=#565656>参考值：≤30%</color></size>" : "回视次数\n<size=24><color=#565656>参考值：≤30%</color></size>";
                _tx_readSumTime.text = isPrint ? "总阅读时长\n<size=28><color=#565656>参考值：＜90秒</color></size>" : "总阅读时长\n<size=24><color=#565656>参考值：＜90秒</color></size>";
                _tx_readSeep.text = isPrint ? "阅读速度\n<size=28><color=#565656>参考值：50字-100字/分钟</color></size>" : "阅读速度\n<size=24><color=#565656>参考值：50字-100字/分钟</color></size>";
                _tx_wrongReadCount.text = isPrint ? "错读次数\n<size=28><color=#565656>参考值：≤6次</color></size>" : "错读次数\n<size=24><color=#565656>参考值：≤6次</color></size>";
                _tx_correctRate.text = isPrint ? "准确率\n<size=28><color=#565656>参考值：≥80%</color></size>" : "准确率\n<size=24><color=#565656>参考值：≥80%</color></size>";
            }
            else
            {
                _tx_avgtime.text = isPrint ? "注视点平均持续时间\n<size=28><color=#565656>参考值：200-250ms</color></size>" : "注视点平均持续时间\n<size=24><color=#565656>参考值：200-250ms</color></size>";
                _tx_distance.text = "眼跳距离";
                _tx_jumpRate.text = isPrint ? "跳视率\n<size=28><color=#565656>参考值：≤10%</color></size>" : "跳视率\n<size=24><color=#565656>参考值：≤10%</color></size>";
                _tx_backSeeCount.text = isPrint ? "回视次数\n<size=28><color=#565656>参考值：≤25%</color></size>" : "回视次数\n<size=24><color=#565656>参考值：≤25%</color></size>";
                _tx_readSumTime.text = isPrint ? "总阅读时长\n<size=28><color=#565656>参考值：≤60秒</color></size>" : "总阅读时长\n<size=24><color=#565656>参考值：≤60秒</color></size>";
                _tx_readSeep.text = isPrint ? "阅读速度\n<size=28><color=#565656>参考值：150字-200字/分钟</color></size>" : "阅读速度\n<size=24><color=#565656>参考值：150字-200字/分钟</color></size>";
                _tx_wrongReadCount.text = isPrint ? "错读次数\n<size=28><color=#565656>参考值：≤5次</color></size>" : "错读次数\n<size=24><color=#565656>参考值：≤5次</color></size>";
                _tx_correctRate.text = isPrint ? "准确率\n<size=28><color=#565656>参考值：≥90%</color></size>" : "准确率\n<size=24><color=#565656>参考值：≥90%</color></size>";
         
            }
           
            // Values are concatenated as they are, without number formatting; the regression count
            // is suffixed with % like the two rates.
            _tx_avgtime_1.text = re.AvgFixationTimeMs + "ms";
            _tx_distance_1.text = re.AvgSaccadeShortDistance + "个字符";
            _tx_jumpRate_1.text = re.SaccadeRatePercent + "%";
            _tx_backSeeCount_1.text = re.RegressionCount + "%";
            _tx_readSumTime_1.text = re.TotalReadingTime + "s";
            _tx_readSeep_1.text = re.ReadingSpeed + "字/分钟";
            _tx_wrongReadCount_1.text = re.MisreadingCount + "次";
            _tx_correctRate_1.text = re.AccuracyPercent + "%";
            _suggestion.text = re.ReadingSug;

            ShowReadData(re);
        }

        private void ShowReadData(ReadingAbilityCheck rd)
        {
            // The whole visualisation is skipped when UnderlinePoints is null, so FixationPoints,
            // FixationTime and PronunciationSituation are read only when it is present.
            if (rd != null)
            {
                if(rd.UnderlinePoints != null)
                {
                    // Parsed up front, but used only by the PC-only line below.
                    List<Vector3> pos = StrToListPos(rd.UnderlinePoints);
                    readGo1 = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo"));
                    readGo1.SetParentAndReset(Root);
                    ShowWords(readGo1, rd);
                    ShowReadPoints(readGo1, rd);
                    // Four placements: with a suggestion (386,158) in print or (264,104) on PC,
                    // without one (391,-43) in print or (264,-33) on PC; print also uses a larger
                    // 0.85 scale against 0.58 on PC.
                    readGo1.GetComponent<RectTransform>().anchoredPosition = isNeedSuggestion ? (isPrint ? new Vector2(386f, 158f) : new Vector2(264, 104)) : (isPrint ? new Vector2(391f, -43) : new Vector2(264, -33));
                    readGo1.transform.localScale = isPrint ? new Vector3(0.85f, 0.85f, 0.85f) : new Vector3(0.58f, 0.58f, 0.58f);
                    // The click toggles the size through ReadChangeSize; the restore position
                    // passed is the PC one for the current suggestion setting.
                    readGo1.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        ReadChangeSize(readGo1, isNeedSuggestion ? new Vector2(264, 104) : new Vector2(264, -33));
                    });
                    if (!isPrint)
                    {
                        // A copy of the template line is made under parentLine and coloured and
                        // sized here, so the template itself is unchanged; its points are the
                        // pairs from UnderlinePoints.
                        GameObject line = GameObject.Instantiate(readGo1.FindChildObj("line"));
                        line.SetParentAndReset(readGo1.FindChildObj("parentLine"));
                        line.layer = LayerMask.NameToLayer("RawRender4");
                        LineRenderer lr = line.GetComponent<LineRenderer>();
                        lr.startColor = Color.red;
                        lr.endColor = Color.red;
                        lr.startWidth = 0.02f;
                        lr.endWidth = 0.02f;
                        lr.positionCount = pos.Count;
                        lr.SetPositions(pos.ToArray());
                    }
                }
                
            }

        }

        void ShowWords(GameObject go, ReadingAbilityCheck rd)
        {
            int mode = rd.ReadingMode;
            // In mode 0 ReadingContent is the text itself; in any other mode it must parse as an
            // integer index into ReadingAbility.READ_TEXT, or int.Parse throws.
            string content = mode == 0 ? rd.ReadingContent : ReadingAbility.READ_TEXT[int.Parse(rd.ReadingContent)];
            GameObject parent = go.FindChildObj("ReadTextView");
            GridLayoutGroup grid = go.GetChildUIScript<GridLayoutGroup>("ReadTextView");
            GameObject model = go.FindChildObj("CharItem");
            List<string> c = SplitToCharacters(content);
            // Each layout fills 1200 units of width, matching the parent: 10 cells of 120 in mode
            // 0, 20 cells of 60 in mode 1; any other mode keeps the prefab's grid settings.
            switch (mode)
            {
                case 0:
                    grid.cellSize = new Vector2(120, 60);
                    grid.spacing = new Vector2(0, 60);
                    grid.constraintCount = 10;
                    parent.GetComponent<RectTransform>().sizeDelta = new Vector2(1200, 680);
                    break;
                case 1:
                    grid.cellSize = new Vector2(60, 60);
                    grid.spacing = new Vector2(0, 30);
                    grid.constraintCount = 20;
                    parent.GetComponent<RectTransform>().sizeDelta = new Vector2(1200, 680);
                    break;
            }
            // Holds one flag per character and must have at least as many entries as the text has
            // characters, or isRead[i] throws; 0 draws the character black, any other value red.
            List<int> isRead = JsonConvert.DeserializeObject<List<int>>(rd.PronunciationSituation);
            for (int i = 0; i < c.Count; i++)
            {
                GameObject text = GameObjectTool.AddChild(parent, model);
                text.SetActive(true);
                text.GetComponent<TextMeshProUGUI>().text = c[i];
                text.GetComponent<TextMeshProUGUI>().color = isRead[i] == 0 ? Color.black : Color.red;
                // Font size follows the cell size: 80 for the 120-wide cells of mode 0, 48 for the
                // 60-wide cells otherwise.
                text.GetComponent<TextMeshProUGUI>().fontSize = mode == 0 ? 80 : 48;
            }
            parent.SetActive(true);
        }
        /// <summary>
        /// Clones the redPoint template once per fixation position into PointRoot and sizes each
        /// clone by its fixation time; FixationTime must list at least as many values as there are
        /// positions.
        /// </summary>
        void ShowReadPoints(GameObject go, ReadingAbilityCheck rd)
        {
            GameObject model = go.FindChildObj("redPoint");
            GameObject body = go.FindChildObj("PointRoot");
            string points = rd.FixationPoints;
            string time = rd.FixationTime;
            Logger.Log("FixationPoints:" + points);
            List<Vector3> pos = StrToListPos(points);
            List<int> times = JsonConvert.DeserializeObject<List<int>>(time);
            for (int i = 0; i < pos.Count; i++)
            {
                GameObject point = GameObjectTool.AddChild(body, model);
                float tl = CalculateLogarithmicScale(times[i]);
                // Base size 20 times the scale: a time of 0 gives 20×20, a time of 60 about
                // 33.9×33.9.
                point.GetComponent<RectTransform>().sizeDelta = new Vector2(20 * tl, 20 * tl);
                point.transform.localPosition = pos[i];
               
            }
        }
        /// <summary>
        /// Maps a time value to 1 + ln(1 + tm/60), capped at 6. For tm = 60 this is 1 + ln 2 ≈
        /// 1.69; the cap is reached once tm/60 ≥ e^5 − 1 ≈ 147.4, i.e. from about tm = 8845.
        /// </summary>
        private float CalculateLogarithmicScale(int tm)
        {
            float seconds = tm / 60.0f;

            // 对数尺度，时间越长，倍率越大，但不超过6
            float scale = 1 + Mathf.Log(1 + seconds);
            return Mathf.Min(scale, 6f);
        }
        /// <summary>
        /// Reads a flat JSON number array as x,y pairs with z = 0, so [10,20,30,40] gives (10,20,0)
        /// and (30,40,0); the array needs an even length, since an odd last value makes posLst[i +
        /// 1] read past the end.
        /// </summary>
        private List<Vector3> StrToListPos(string str)
        {
            List<float> posLst = JsonConvert.DeserializeObject<List<float>>(str);
            List<Vector3> pointsLst = new List<Vector3>();
            for (int i = 0; i < posLst.Count; i++)
            {
                if (i % 2 == 0)
                {
                    pointsLst.Add(new Vector3(posLst[i], posLst[i + 1], 0));
                }
            }

            return pointsLst;
        }

        /// <summary>
        /// Splits by UTF-16 code unit, so a character outside the Basic Multilingual Plane becomes
        /// two entries, each with its own grid cell and pronunciation flag.
        /// </summary>
        List<string> SplitToCharacters(string text)
        {
            // 初始化一个 List<string> 用于存储每个字符
            List<string> characters = new List<string>();

            // 使用 foreach 循环将每个字符转换为字符串
            foreach (char c in text)
            {
                characters.Add(c.ToString());
            }

            return characters;
        }

        /// <summary>
        /// At exactly 0.58 scale the view grows to scale 1 centred on Root; at any other scale,
        /// including the 0.85 print scale, it returns to 0.58 at v1. The exact float comparison
        /// holds because the inset scale is set from the same 0.58f literal each time.
        /// </summary>
        private void ReadChangeSize(GameObject go, Vector2 v1)
        {
            if (go.transform.localScale.x == 0.58f)
            {
                go.transform.SetParent(Root.transform);
                go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }
            else
            {
                go.transform.SetParent(Root.transform);
                go.transform.localScale = new Vector3(0.58f, 0.58f, 0.58f);
                go.GetComponent<RectTransform>().anchoredPosition = v1;
            }
            
        }

        /// <summary>
        /// Switching the toggle off stops playback. Switching it on plays the recording, and the
        /// completion callback turns the toggle off, which fires this handler again with false and
        /// so also calls StopAudio.
        /// </summary>
        private void OnStartPayAc(bool isOn)
        {
            if (!isOn)
            {
                AudioManager.Instance.StopAudio();
                return;
            }
            if (_curAc != null)
            {
                AudioManager.Instance.PlayAudioWithAC(_curAc, () =>
                {
                    _payAcToggle.isOn = false;
                }, false);
            }
        }
        /// <summary>
        /// The remaining IPanel members do nothing; the panel is built entirely in the constructor.
        /// </summary>
        public void OnShow()
        {
            
        }

        public void InitEvent()
        {
            
        }

        public void Dispose()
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

        public bool Update()
        {
            return false;
        }
    }
}
