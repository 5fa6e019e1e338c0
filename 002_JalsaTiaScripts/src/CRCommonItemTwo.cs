/*
 * Clones a screen or print CommonItem2 prefab under the parent and fills its title, result and
 * reference texts from CRCommonItemData once during construction, with no suggestion text or
 * layout change.
 */
using System;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class CRCommonItemTwo:IPanel,IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        
        TMPro.TextMeshProUGUI _title;
        TMPro.TextMeshProUGUI _result;
        TMPro.TextMeshProUGUI _reference;
        private CRCommonItemData _cRCommonItemData;
        private bool isPrint=false;
        
        
        /// <summary>
        /// print only selects the prefab; Init must run before OnShow because OnRefresh writes into
        /// the texts Init finds.
        /// </summary>
        public CRCommonItemTwo(GameObject parent,CRCommonItemData cm,bool print=false)
        {
            Parent = parent;
            this._cRCommonItemData = cm;
            isPrint = print;
            Root =UnityEngine.Object.Instantiate(Resources.Load<GameObject>(isPrint?"UI/CheckRecord/PrintItems/CommonItem2":"UI/CheckRecord/Items/CommonItem2"));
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
            // Each text shows the matching data string unchanged, with no formatting or fallback
            // for empty values.
            _title.SetText(_cRCommonItemData.CheckTypeName);
            _result.SetText(_cRCommonItemData.Result);
            _reference.SetText(_cRCommonItemData.Reference);
        }


        /// <summary>
        /// The lifecycle members below are empty, and Update always returns false.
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
