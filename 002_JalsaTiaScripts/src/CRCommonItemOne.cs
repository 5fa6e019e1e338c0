/*
 * Builds a single-result record card from CRCommonItemData. It clones a screen or print prefab
 * under the parent, finds its title, result, reference and suggestion texts, and fills them from
 * the data during construction. Without a suggestion it hides that text, swaps the root background
 * for a fixed NoSuggestion sprite and moves the reference text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class CRCommonItemOne :IPanel,IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        TMPro.TextMeshProUGUI _title;
        TMPro.TextMeshProUGUI _result;
        TMPro.TextMeshProUGUI _reference;
        TMPro.TextMeshProUGUI _suggestion;
        private CRCommonItemData _cRCommonItemData;
        private bool isPrint = false;
        private UnityEngine.UI.Image _imag;
        private bool isNeedSuggestion;

        /// <summary>
        /// Construction runs Init, InitEvent and OnShow in that order, so the card is filled before
        /// the constructor returns.
        /// </summary>
        public CRCommonItemOne(GameObject parent,CRCommonItemData cm,bool needSuggestion,bool print=false)
        {
            Parent = parent;
            this._cRCommonItemData = cm;
            isPrint = print;
            isNeedSuggestion = needSuggestion;
            Root =UnityEngine.Object.Instantiate(Resources.Load<GameObject>(isPrint?"UI/CheckRecord/PrintItems/CommonItem1":"UI/CheckRecord/Items/CommonItem1"));
            GameObjectTool.SetParentAndReset(Root,Parent);
            Init();
            InitEvent();
            OnShow();
        }
        public void Init()
        {
            _title =GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_title");
            _result =GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_result");
            _reference = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "tx_suggestion");
            // Background Image on the root, replaced only in the no-suggestion layout.
            _imag = Root.GetComponent<UnityEngine.UI.Image>();
            
        }

        public void InitEvent()
        {
       
        }

        public void OnShow()
        {
            OnRefresh();
        }

        void OnRefresh()
        {
            _title.SetText(_cRCommonItemData.CheckTypeName);
            _result.SetText(_cRCommonItemData.Result);
            _reference.SetText(_cRCommonItemData.Reference);
            _suggestion.SetText(_cRCommonItemData.Suggest);
            // The suggestion text is filled above even when it is hidden here, and the sprite name
            // is the same for every item.
            if (!isNeedSuggestion)
            {
                string mode = isPrint ? "Print" : "PC";
                _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{mode}/NoSuggestion/zhoubiandafanwei", "png"));
                if (isPrint)
                {
                    // The reference position differs between print and screen; SetNativeSize below
                    // resizes the root Image to the new sprite.
                    _reference.transform.localPosition = new Vector3(970.8f, -45, 0);

                }
                else
                {
                    _reference.transform.localPosition = new Vector3(664, -26, 0);
                }
                GameObjectTool.SetActiveSelf(_suggestion.gameObject, false);
                _imag.SetNativeSize();
            }
        }
       

        /// <summary>
        /// The remaining lifecycle members are empty, and Update always returns false.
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
