/*
 * Shows the Allsug suggestion text of a CheckIdSuc record in a panel instantiated from an
 * on-screen or print prefab under the given parent. The constructor parents Root before Init looks
 * up its children, then OnShow writes the text into the label.
 */
using Newtonsoft.Json;
using IxriTro;
using IxriTro.Record;
using TMPro;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class CRSuggestion : IPanel
    {
        public GameObject Parent { get; private set; }
        /// <summary>
        /// //根节点
        /// </summary>
        public GameObject Root { get; private set; }

        private TextMeshProUGUI _suggestion;
        private CheckIdSuc mCurData;
        private bool isPrint;


        private TMP_InputField _conclusion;

        public CRSuggestion(GameObject parent, CheckIdSuc cm, bool print = false)
        {
            Parent = parent;
            mCurData = cm;
            isPrint = print;
            Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/Suggestion" : "UI/CheckRecord/Items/Suggestion"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            OnShow();
        }
        public void Init()
        {
            _suggestion= GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_suggestion");
            
            // The input field is looked up only on screen, so in print mode _conclusion stays
            // null.
            if (!isPrint)
            {
                _conclusion = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "tx_input");
            }
        }

        /// <summary>
        /// Returns the typed conclusion, or an empty string when there is no input field, as in
        /// print mode.
        /// </summary>
        public string GetConclusionValue()
        {
            if(_conclusion != null)
            {
                return _conclusion.text;
            }
            return "";
        }
        /// <summary>
        /// Writes into the suggestion label, not the input field, and replaces the Allsug text set
        /// by OnRefresh.
        /// </summary>
        public void WriteConclusion(string value)
        {
            if (_suggestion != null)
            {
                _suggestion.SetText(value);
            }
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
            _suggestion.SetText(mCurData.Allsug);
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
