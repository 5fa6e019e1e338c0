/*
 * Builds the visual-perception result panel from a check record. The constructor instantiates the
 * print or screen prefab under the parent, then runs Init, InitEvent and OnShow in that order,
 * because OnRefresh reads the row objects, suggestion text and background image that Init looks
 * up. Eight rows are filled from comma-separated strings on the record. Each row's children take
 * the split parts in order, except the last child, which shows a rank label built from a digit
 * code. The summary row also sets the suggestion paragraph. When suggestions are not wanted, the
 * background sprite is swapped, the suggestion text is hidden and every row is moved down.
 */
using System;
using Google.Protobuf;
using IxriTro.WinCheckup;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Scripting;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 视知觉结果页控制器
    /// </summary>
    
    [Preserve]
    public class CRTVPSCheck : IPanel, IDisposable
    {
        /// <summary>
        /// Rows One to Seven take the record's Dis, Men, Spa, Con, Seq, Fgr and Clo strings in that
        /// order. Row Eight takes Sum. Each row needs at least as many comma-separated parts as it
        /// has children.
        /// </summary>
        private GameObject tvps_OneGo;
        private GameObject tvps_TwoGo;
        private GameObject tvps_ThreeGo;
        private GameObject tvps_FourGo;
        private GameObject tvps_FiveGo;
        private GameObject tvps_SixGo;
        private GameObject tvps_SevenGo;
        private GameObject tvps_EightGo;
        private TextMeshProUGUI _suggestion;

        /// <summary>
        /// Chooses both the prefab path and the vertical shift applied to the rows when suggestions
        /// are hidden: 112 for print, 81 for screen.
        /// </summary>
        private bool isPrint;
        private VisualPerceptionCheck _visualPerceptionCheck;
        private Image _imag;
        /// <summary>
        /// When false, OnRefresh swaps the background for the NoSuggestion sprite and hides the
        /// suggestion text.
        /// </summary>
        private bool isNeedSuggestion;
        /// <summary>
        /// All setup happens here. The panel is filled once, with the record that is passed in;
        /// nothing refreshes it later.
        /// </summary>
        public CRTVPSCheck(GameObject parent, VisualPerceptionCheck cm,bool needSuggestion, bool print = false)
        {
            Parent = parent;
            _visualPerceptionCheck = cm;
            isPrint = print;
            isNeedSuggestion = needSuggestion;
            Root = UnityEngine.Object.Instantiate(
                Resources.Load<GameObject>(isPrint ?"UI/CheckRecord/PrintItems/TVPSCheck": "UI/CheckRecord/Items/TVPSCheck"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }

        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        public void Init()
        {
            // Names must match child objects in the prefab. Both the print and screen prefabs are
            // searched with the same names.
            tvps_OneGo = GameObjectTool.FindChildObj(Root, "One");
            tvps_TwoGo = GameObjectTool.FindChildObj(Root, "Two");
            tvps_ThreeGo = GameObjectTool.FindChildObj(Root, "Three");
            tvps_FourGo = GameObjectTool.FindChildObj(Root, "Four");
            tvps_FiveGo = GameObjectTool.FindChildObj(Root, "Five");
            tvps_SixGo = GameObjectTool.FindChildObj(Root, "Six");
            tvps_SevenGo = GameObjectTool.FindChildObj(Root, "Seven");
            tvps_EightGo = GameObjectTool.FindChildObj(Root, "Eight");
            _suggestion = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_suggestion");
            // The background Image on the root object; its sprite is replaced only when
            // suggestions are hidden.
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
        /// Fills each row from its score string. Rows whose source equals "999" are left as the
        /// prefab shows them.
        /// </summary>
        private void OnRefresh()
        {
            if (_visualPerceptionCheck.Dis != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Dis);
                if (strList != null)
                {
                    // For example, "12,45,3" on a row with three children writes "12", then "45",
                    // then the rank label of "3", which is 中等.
                    for (var i = 0; i < tvps_OneGo.transform.childCount; i++)
                    {
                        if (i == tvps_OneGo.transform.childCount - 1)
                        {
                            tvps_OneGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_OneGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }

            if (_visualPerceptionCheck.Men != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Men);
                if (strList != null)
                {
                    for (var i = 0; i < tvps_TwoGo.transform.childCount; i++)
                    {
                        if (i == tvps_TwoGo.transform.childCount - 1)
                        {
                            tvps_TwoGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_TwoGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }

            if (_visualPerceptionCheck.Spa != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Spa);
                if (strList != null)
                {
                    for (var i = 0; i < tvps_ThreeGo.transform.childCount; i++)
                    {
                        if (i == tvps_ThreeGo.transform.childCount - 1)
                        {
                            tvps_ThreeGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_ThreeGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }

            if (_visualPerceptionCheck.Con != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Con);
                if (strList != null)
                {
                    for (var i = 0; i < tvps_FourGo.transform.childCount; i++)
                    {
                        if (i == tvps_FourGo.transform.childCount - 1)
                        {
                            tvps_FourGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_FourGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }

            if (_visualPerceptionCheck.Seq != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Seq);
                if (strList != null)
                {
                    for (var i = 0; i < tvps_FiveGo.transform.childCount; i++)
                    {
                        if (i == tvps_FiveGo.transform.childCount - 1)
                        {
                            tvps_FiveGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_FiveGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }

            if (_visualPerceptionCheck.Fgr != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Fgr);
                if (strList != null)
                {
                    for (var i = 0; i < tvps_SixGo.transform.childCount; i++)
                    {
                        if (i == tvps_SixGo.transform.childCount - 1)
                        {
                            tvps_SixGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_SixGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }

            if (_visualPerceptionCheck.Clo != "999")
            {
                var strList = TVPSCheckStr(_visualPerceptionCheck.Clo);
                if (strList != null)
                {
                    for (var i = 0; i < tvps_SevenGo.transform.childCount; i++)
                    {
                        if (i == tvps_SevenGo.transform.childCount - 1)
                        {
                            tvps_SevenGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                                TVPSCheckStr_Rank(strList[i]);
                        }
                        else
                        {
                            tvps_SevenGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList[i];
                        }
                    }
                }
            }


            // The summary row has no "999" check and is always filled from Sum.
            var strList_ = TVPSCheckStr(_visualPerceptionCheck.Sum);
            if (strList_ != null)
            {
                for (var i = 0; i < tvps_EightGo.transform.childCount; i++)
                {
                    if (i == tvps_EightGo.transform.childCount - 1)
                    {
                        tvps_EightGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text =
                            TVPSCheckStr_Rank(strList_[i]);
                        // The summary row's rank code also chooses the suggestion paragraph, so
                        // the suggestion follows the overall rank, not any single subtest.
                        _suggestion.SetText(TVPSSuggestStr_Rank(strList_[i]));
                    }
                    else
                    {
                        tvps_EightGo.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = strList_[i];
                    }
                }
            }

            // Runs after the rows are filled, so only their positions change here, not their text.
            if (!isNeedSuggestion)
            {
                var str = isPrint ? "Print" : "PC";
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{str}/NoSuggestion/shijueganzhinengli", "png"));    
                _imag.SetNativeSize();
                _suggestion.gameObject.SetActive(false);
                if (isPrint)
                {
                    // Each row keeps its x, is lowered by 112 in local y and has z set to 0. The
                    // shift is relative, so running this block twice would lower the rows twice.
                    tvps_OneGo.transform.localPosition = new Vector3(tvps_OneGo.transform.localPosition.x,tvps_OneGo.transform.localPosition.y-112f,0);
                    tvps_TwoGo.transform.localPosition = new Vector3(tvps_TwoGo.transform.localPosition.x,tvps_TwoGo.transform.localPosition.y-112f,0);
                    tvps_ThreeGo.transform.localPosition = new Vector3(tvps_ThreeGo.transform.localPosition.x,tvps_ThreeGo.transform.localPosition.y-112f,0);
                    tvps_FourGo.transform.localPosition = new Vector3(tvps_FourGo.transform.localPosition.x,tvps_FourGo.transform.localPosition.y-112f,0);
                    tvps_FiveGo.transform.localPosition = new Vector3(tvps_FiveGo.transform.localPosition.x,tvps_FiveGo.transform.localPosition.y-112f,0);
                    tvps_SixGo.transform.localPosition = new Vector3(tvps_SixGo.transform.localPosition.x,tvps_SixGo.transform.localPosition.y-112f,0);
                    tvps_SevenGo.transform.localPosition = new Vector3(tvps_SevenGo.transform.localPosition.x,tvps_SevenGo.transform.localPosition.y-112f,0);
                    tvps_EightGo.transform.localPosition = new Vector3(tvps_EightGo.transform.localPosition.x,tvps_EightGo.transform.localPosition.y-112f,0);
                }
                else
                {
                    // Screen layout uses the smaller 81-unit shift, with the same x-kept, z-zeroed
                    // rule.
                    tvps_OneGo.transform.localPosition = new Vector3(tvps_OneGo.transform.localPosition.x,tvps_OneGo.transform.localPosition.y-81f,0);
                    tvps_TwoGo.transform.localPosition = new Vector3(tvps_TwoGo.transform.localPosition.x,tvps_TwoGo.transform.localPosition.y-81f,0);
                    tvps_ThreeGo.transform.localPosition = new Vector3(tvps_ThreeGo.transform.localPosition.x,tvps_ThreeGo.transform.localPosition.y-81f,0);
                    tvps_FourGo.transform.localPosition = new Vector3(tvps_FourGo.transform.localPosition.x,tvps_FourGo.transform.localPosition.y-81f,0);
                    tvps_FiveGo.transform.localPosition = new Vector3(tvps_FiveGo.transform.localPosition.x,tvps_FiveGo.transform.localPosition.y-81f,0);
                    tvps_SixGo.transform.localPosition = new Vector3(tvps_SixGo.transform.localPosition.x,tvps_SixGo.transform.localPosition.y-81f,0);
                    tvps_SevenGo.transform.localPosition = new Vector3(tvps_SevenGo.transform.localPosition.x,tvps_SevenGo.transform.localPosition.y-81f,0);
                    tvps_EightGo.transform.localPosition = new Vector3(tvps_EightGo.transform.localPosition.x,tvps_EightGo.transform.localPosition.y-81f,0);
                }
            }   
        }

        /// <summary>
        /// Splits on commas with no trimming. An empty string gives one empty part, and spaces stay
        /// inside the parts.
        /// </summary>
        private String[] TVPSCheckStr(string str)
        {
            return str.Split(',');
        }

        /// <summary>
        /// Maps "1" to 优秀, "2" to 良好, "3" to 中等 and "4" to 较差. Any other text, including an empty
        /// part or a part with spaces, falls through to 较差.
        /// </summary>
        private string TVPSCheckStr_Rank(string str)
        {
            if (str == "4")
            {
                return "较差";
            }

            if (str == "3")
            {
                return "中等";
            }

            if (str == "2")
            {
                return "良好";
            }

            if (str == "1")
            {
                return "优秀";
            }

            return "较差";
        }
        /// <summary>
        /// Uses the same code mapping as TVPSCheckStr_Rank, but returns the full suggestion
        /// paragraph. Unknown codes get the 较差 paragraph.
        /// </summary>
        private string TVPSSuggestStr_Rank(string str)
        {
            if (str == "4")
            {
                return "较差：视觉能力需系统训练与干预，建议寻求专业机构或医生帮助，制定个性化方案，可能包括：1.视觉空间认知训练：如积木搭建、走迷宫游戏；2.视觉形态辨别训练：图形分类、颜色匹配练习；3.视觉记忆训练：重复记忆、联想记忆法；4.视觉轮廓及细节感知：描绘物体轮廓、找隐藏细节。家长和老师也应给予更多关注和指导，逐步提升其视觉感知能力。";
            }
            if (str == "3")
            {
                return "中等：可以通过日常的一些简单训练来提升视觉感知能力。比如，在生活中多进行一些观察练习，如观察物体的细节、颜色变化、位置关系等；阅读一些图文并茂的书籍，提高对图形和文字的视觉感知能力；参加一些美术、手工制作等活动，锻炼视觉空间关系和形态辨别能力。此外，还可以定期进行一些专门的视觉训练，如做一些视觉拼图、找不同等游戏。";
            }

            if (str == "2")
            {
                return "良好：针对稍有不足的方面进行有针对性的训练。例如，如果视觉序列记忆稍差，可以通过玩一些记忆卡片游戏，按照一定顺序摆放卡片并逐渐增加卡片数量和记忆时间，来提高对序列信息的记忆能力。同时，继续保持在其他优势方面的训练和练习，以巩固整体的视觉感知水平。";
            }

            if (str == "1")
            {
                return "优秀：继续保持良好的用眼习惯，定期进行眼部检查，以维持优异的视觉感知能力。";
            }

            return "较差：视觉能力需系统训练与干预，建议寻求专业机构或医生帮助，制定个性化方案，可能包括：1.视觉空间认知训练：如积木搭建、走迷宫游戏；2.视觉形态辨别训练：图形分类、颜色匹配练习；3.视觉记忆训练：重复记忆、联想记忆法；4.视觉轮廓及细节感知：描绘物体轮廓、找隐藏细节。家长和老师也应给予更多关注和指导，逐步提升其视觉感知能力。";
        }
        
        /// <summary>
        /// The remaining interface members do nothing, and Update returns false. The panel keeps no
        /// per-frame state.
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
