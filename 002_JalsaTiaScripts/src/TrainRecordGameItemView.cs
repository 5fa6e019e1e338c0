/*
 * Builds one row of the train-record list for a single game session. It clones a prefab that is
 * loaded from Resources once and shared by every instance, parents the clone under the given
 * object, and fills four TextMeshPro labels from a TrainRecordGameList. The constructor finds the
 * labels, stores the data and then refreshes. ReSetData swaps in new data and redraws the same
 * row, so a parent list can reuse rows instead of re-creating them. Dispose destroys the cloned
 * root, and the remaining IPanel members do nothing.
 */
using System;
using System.Globalization;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class TrainRecordGameItemView : IPanel, IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        /// <summary>
        /// Prefab cache that is loaded on the first construction and reused by every later row.
        /// Instantiate clones it, so the cached asset itself is never parented or drawn.
        /// </summary>
        private static GameObject copyGo;
        public TrainRecordGameList mTrainRecordGameList { get; private set; }
        [HideInInspector]
        public TextMeshProUGUI GameNameText, PlayTimeText, ParamText, CorrectRateText;
        public TrainRecordGameItemView(GameObject parent, TrainRecordGameList cm)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = (GameObject)Resources.Load("UI/UserManager/TrainRecord/Rs_Item/TrainRecordGameItem");
            }
            Root = GameObject.Instantiate(copyGo);
            Root.SetParentAndReset(Parent);
            // Setting anchorMin and anchorMax to the same point (left edge, vertical middle) makes
            // a point anchor. The row then keeps its own sizeDelta and does not stretch with the
            // parent.
            Root.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
            Root.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
            // Order matters: Init must find the labels and the data must be assigned before
            // OnShow, because OnRefresh reads both.
            Init();
            InitEvent();
            this.mTrainRecordGameList = cm;
            OnShow();
        }
        /// <summary>
        /// Called by the owning list when it reuses this row for another record; only the text
        /// changes, and the prefab is not cloned again.
        /// </summary>
        public void ReSetData(TrainRecordGameList cm)
        {
            this.mTrainRecordGameList = cm;
            OnRefresh();
        }
        public void Init()
        {
            GameNameText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/GameNameText");
            PlayTimeText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/PlayTimeText");
            ParamText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/ParamText");
            CorrectRateText = Root.GetChildUIScript<TextMeshProUGUI>("ItemContent/CorrectRateText");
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
            // The first label holds the creation time formatted as hours, minutes and seconds,
            // then a line break, then the game name.
            GameNameText.text = Tool.GetDateStr(mTrainRecordGameList.Creattime, "HH:mm:ss") + "\n" + mTrainRecordGameList.Name;

            // Playtime is split by 60 into two zero-padded parts, so 125 shows as "02:05". The
            // "00" format only sets a minimum width, so a quotient of 100 or more prints three
            // digits.
            PlayTimeText.text = (mTrainRecordGameList.Playtime / 60).ToString("00") + ":" + (mTrainRecordGameList.Playtime % 60).ToString("00");

            // Starts empty, so any Typeid, eye code or frequency code that no case matches simply
            // adds nothing to the text.
            string paramText = "";
            switch (mTrainRecordGameList.Typeid)
            {
                case 1:
                    // For type 1 the eye prefix treats 0 as left, 1 as right and any other value
                    // as both eyes, so this branch always writes a prefix. The spatial-frequency
                    // codes 0 to 6 then append a size that grows by 10 per step from 48*48 to
                    // 108*108 (code 3 gives 78*78), followed by a line break.
                    paramText = mTrainRecordGameList.Directeye == 0 ? "左眼:" : (mTrainRecordGameList.Directeye == 1 ? "右眼:" : "双眼:");
                    switch (mTrainRecordGameList.SpatialFrequency)
                    {
                        case 0:
                            paramText += "空间频率48*48\n";
                            break;
                        case 1:
                            paramText += "空间频率58*58\n";
                            break;
                        case 2:
                            paramText += "空间频率68*68\n";
                            break;
                        case 3:
                            paramText += "空间频率78*78\n";
                            break;
                        case 4:
                            paramText += "空间频率88*88\n";
                            break;
                        case 5:
                            paramText += "空间频率98*98\n";
                            break;
                        case 6:
                            paramText += "空间频率108*108\n";
                            break;
                    }
                    // The flicker codes 0, 1 and 2 append a rate of 1, 2 or 3 per second. Any
                    // other code leaves this part out, and the text ends after the line break.
                    switch (mTrainRecordGameList.FlickerFrequency)
                    {
                        case 0:
                            paramText += "闪烁频率1次/秒";
                            break;
                        case 1:
                            paramText += "闪烁频率2次/秒";
                            break;
                        case 2:
                            paramText += "闪烁频率3次/秒";
                            break;
                    }
                    break;
                case 2:
                    // Types 2 and 22 map Directeye 0, 1 and 2 to the left-eye, right-eye and
                    // both-eyes labels with no colon.
                    switch (mTrainRecordGameList.Directeye)
                    {
                        case 0:
                            paramText += "左眼";
                            break;
                        case 1:
                            paramText += "右眼";
                            break;
                        case 2:
                            paramText += "双眼";
                            break;
                    }
                    break;
                case 3:
                    // Type 3 uses suppressed-eye labels for 0 and 1, and the plain both-eyes label
                    // for 2.
                    switch (mTrainRecordGameList.Directeye)
                    {
                        case 0:
                            paramText += "左眼被抑制";
                            break;
                        case 1:
                            paramText += "右眼被抑制";
                            break;
                        case 2:
                            paramText += "双眼";
                            break;
                    }
                    break;
                case 4:
                    // Type 4 reads Directeye as a choice between two labels for 0 and 1, plus the
                    // both-eyes label for 2.
                    switch (mTrainRecordGameList.Directeye)
                    {
                        case 0:
                            paramText += "分开";
                            break;
                        case 1:
                            paramText += "辐辏";
                            break;
                        case 2:
                            paramText += "双眼";
                            break;
                    }
                    break;
                // Types 5, 23 and 24 always show the both-eyes label, whatever Directeye holds.
                case 5:
                case 23:
                case 24:
                    paramText += "双眼";
                    break;
                case 22:
                    switch (mTrainRecordGameList.Directeye)
                    {
                        case 0:
                            paramText += "左眼";
                            break;
                        case 1:
                            paramText += "右眼";
                            break;
                        case 2:
                            paramText += "双眼";
                            break;
                    }
                    break;
            }
            Logger.Log("paramText=========================>" + paramText);
            ParamText.text = paramText;

            // Accuracy arrives as a string fraction, e.g. "0.8567" shows as "85.67%"; it is read
            // with the invariant culture's decimal separator, and an empty or non-numeric string
            // leaves the text empty.
            float accuracy;
            CorrectRateText.text = float.TryParse(mTrainRecordGameList.Accuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy)
                ? (accuracy * 100f).ToString("0.##") + "%"
                : ""; 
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

        /// <summary>
        /// Unity destroys the root and its labels at the end of the current frame. This object must
        /// not be refreshed afterwards, because its label references then point to destroyed
        /// components.
        /// </summary>
        public void Dispose()
        {
            GameObject.Destroy(this.Root);
        }
    }
}
