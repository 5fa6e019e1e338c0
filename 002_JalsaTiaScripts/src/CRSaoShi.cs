/*
 * Builds one scanning-check record panel. The constructor instantiates a PC or print prefab under
 * the parent and caches its three text fields, and OnShow fills them through OnRefresh. OnRefresh
 * first adds the eye-scan view, which needs all four result strings, then writes the correct
 * count, a fixed reference value and the suggestion. On PC the view draws the Smallresult path and
 * can be clicked to grow onto an ancestor of Parent and shrink back. Without a suggestion, the
 * background sprite and text positions switch to a layout without the suggestion area.
 */
using Newtonsoft.Json;
using IxriTro.WinCheckup;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
namespace JalsaTia.Scripts
{
     public class CRSaoShi : IPanel
    {
        private TextMeshProUGUI _result;
        private TextMeshProUGUI _reference;
        private TextMeshProUGUI _suggestion;
        private ScanningCheck _scanningCheck;
        private bool isPrint;

        private Image _imag;
        private bool isNeedSuggestion;

        public GameObject Parent { get; private set; }

        public GameObject Root { get; private set; }

        public CRSaoShi(GameObject parent,ScanningCheck cm,bool needSuggestion, bool print = false)
        {
            Parent = parent;
            _scanningCheck = cm;
            isPrint = print;
            isNeedSuggestion = needSuggestion;
            Root = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>(isPrint ? $"UI/CheckRecord/PrintItems/SaoShi" : $"UI/CheckRecord/Items/SaoShi"));
            Root.SetParentAndReset(Parent);
            Init();
            InitEvent();
            // OnShow is what fills the panel, so construction alone yields a populated panel.
            OnShow();
        }
        public void Init()
        {
            _result = Root.GetChildUIScript<TextMeshProUGUI>("tx_result");
            _reference = Root.GetChildUIScript<TextMeshProUGUI>("tx_reference");
            _suggestion = Root.GetChildUIScript<TextMeshProUGUI>("tx_suggestion");
            _imag = Root.GetComponent<Image>();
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
            ShowEyeScanRecordView();
            _result.SetText(string.Format("结果：{0}", _scanningCheck.Correctnum));
            _reference.SetText("参考值：≥9");
            _suggestion.SetText("结果：" + _scanningCheck.ScanningSug);
        }

        private void ShowEyeScanRecordView()
        {
            if (_scanningCheck != null)
            {
                // The view is added only when all four result strings are present; otherwise the
                // panel shows text alone and keeps its default sprite.
                if (_scanningCheck.Smallresult != null && _scanningCheck.Mediumresult != null && _scanningCheck.Largeresult != null && _scanningCheck.Rightresult != null)
                {
                    GameObject go = ResTool.Load<GameObject>(ResTool.GetResPath("UI/CheckRecord/EyeScanCheckInfo"));
                    go.SetParentAndReset(Root);
                    RectTransform rect = go.GetComponent<RectTransform>();
                    if (isPrint)
                    {
                        // Both sizes keep a 16:9 shape: print is 998.4×561.6, which is 2.6 times
                        // the PC 384×216.
                        rect.sizeDelta = new Vector2(998.4f, 561.6f);
                        go.FindChildRectTran("RawImage").sizeDelta = new Vector2(998.4f, 561.6f);
                        rect.anchoredPosition = new Vector2(-570, 54);
                    }
                    else
                    {
                        rect.sizeDelta = new Vector2(384, 216);
                        go.FindChildRectTran("RawImage").sizeDelta = new Vector2(384, 216);
                        rect.anchoredPosition = new Vector2(-380, 34);
                    }

                    if (!isPrint)
                    {
                        // Smallresult is a JSON array of strings read as x,y pairs of integers; it
                        // needs an even count of integer strings, or pos[i + 1] or int.Parse
                        // throws.
                        List<string> pos = JsonConvert.DeserializeObject<List<string>>(_scanningCheck.Smallresult);
                        List<Vector3> points = new List<Vector3>();
                        for (int i = 0; i < pos.Count; i++)
                        {
                            Logger.Log("temp" + pos[i]);

                            if (i % 2 == 0)
                            {
                                // Each pair is converted to world space through Parent's
                                // great-grandparent, so Parent must have three ancestors.
                                points.Add(Parent.transform.parent.parent.parent.TransformPoint(new Vector3(int.Parse(pos[i]), int.Parse(pos[i + 1]), 0)));
                            }
                        }
                        // Matches where the view sits: (-380,34) with a suggestion, or the
                        // (-380,-31) set below without one, so shrinking returns it to the same
                        // spot.
                        Vector3 smallPos = isNeedSuggestion ? new Vector3(-380, 34, 0) : new Vector3(-380, -31, 0);
                        go.GetComponent<Button>().onClick.AddListener(() =>
                        {
                            EyeScanChangeSize(go, smallPos);
                        });
                        GameObject line = GameObject.Instantiate(go.FindChildObj("line"));
                        line.SetParentAndReset(go.FindChildObj("parentLine"));
                        line.layer = LayerMask.NameToLayer("EyeScanInfo1");
                        LineRenderer lr = line.GetComponent<LineRenderer>();
                        lr.startColor = Color.red;
                        lr.endColor = Color.red;
                        lr.startWidth = 0.02f;
                        lr.endWidth = 0.02f;
                        lr.positionCount = points.Count;
                        lr.SetPositions(points.ToArray());
                    }

                    // The localPosition set here replaces the anchoredPosition set above and moves
                    // the view down; the texts shift to fill the row left by the hidden
                    // suggestion.
                    if (!isNeedSuggestion)
                    {
                        _suggestion.gameObject.SetActive(false);
                        string mode = isPrint ? "Print" : "PC";
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{mode}/NoSuggestion/saoshi", FileExtensionEnum.png));
                        _imag.SetNativeSize();
                        _reference.transform.localPosition = isPrint ? new Vector3(976, -36, 0) : new Vector3(664, -42, 0);
                        _result.transform.localPosition = isPrint ? new Vector3(575.7f, -36, 0) : new Vector3(393, -42, 0);
                        go.transform.localPosition = isPrint ? new Vector3(-555, -38, 0) : new Vector3(-380, -31, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Uses a width of 384 to tell the PC inset from the enlarged view. Enlarging reparents it
        /// to Parent's great-grandparent at 1440×810, centred, and scales the points by 3.75
        /// (1440/384 = 810/216) so they stay over the image; shrinking undoes each step and puts
        /// the view back under Root at v1.
        /// </summary>
        private void EyeScanChangeSize(GameObject go,Vector2 v1)
        {
            RectTransform rect = go.GetComponent<RectTransform>();
            if (rect.sizeDelta.x == 384)
            {
                go.transform.SetParent(Parent.transform.parent.parent.parent);
                rect.sizeDelta = new Vector2(1440, 810);
                go.FindChildRectTran("RawImage").sizeDelta = new Vector2(1440, 810);
                go.FindChildTran("points").localScale = Vector3.one * 3.75f;
                rect.anchoredPosition = Vector2.zero;
            }
            else
            {
                go.transform.SetParent(Root.transform);
                rect.sizeDelta = new Vector2(384, 216);
                go.FindChildRectTran("RawImage").sizeDelta = new Vector2(384, 216);
                go.FindChildTran("points").localScale = Vector3.one;
                rect.anchoredPosition = v1;
            }
        }

        /// <summary>
        /// The remaining IPanel members do nothing here.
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
