/*
 * Shows one check type as a toggle tag in the check record screen and reports selection changes to
 * the owning CheckRecordView. All instances clone one prefab, loaded from Resources on first use
 * and kept in a static field. A hidden tag counts as free and can be rebound to another parent and
 * record through ResetItem, which shows it again with the toggle cleared.
 */
using UnityEngine;
using TMPro;
using Google.Protobuf;
using System;
using UnityEngine.UI;
using Google.Protobuf.Collections;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CheckItemTagView : IPanel, IDisposable
    {
        /// <summary>
        /// Prefab cache shared by every tag, so Resources.Load runs only on the first construction.
        /// </summary>
        private static GameObject copyGo;

        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        TextMeshProUGUI mTitleTx;

        Toggle mToggle;

        CheckTypeIdItem mItem;

        CheckRecordView mCheckRecordView;

        /// <summary>
        /// Tracks the last state reported to CheckRecordView, so OnSelect reports each change only
        /// once.
        /// </summary>
        public bool IsSelect { get; set; }


        public CheckItemTagView(CheckRecordView checkRecordView, GameObject parent, CheckTypeIdItem item)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/CheckRecord/CheckItemTg");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);

            mCheckRecordView = checkRecordView;

            mItem = item;
            IsSelect = false;
            Init();
            InitEvent();            
            OnShow();
        }
        /// <summary>
        /// Reuse path for a tag freed by Hide: RefreshView re-activates Root, so IsFree turns false
        /// again.
        /// </summary>
        public void ResetItem(GameObject parent, CheckTypeIdItem item)
        {
            Parent = parent;
            GameObjectTool.SetParentAndReset(Root, Parent);
            mItem = item;
            RefreshView();
        }
        public void Init()
        {
            mTitleTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Label");
            mToggle = Root.GetComponent<Toggle>();
        }
        public void InitEvent()
        {
            mToggle.onValueChanged.AddListener(OnSelect);
        }

        public CheckTypeIdItem GetCureCheckTypeIdItem() {
            return mItem;
        }

        public void OnShow()
        {
            RefreshView();
        }
        public void Hide()
        {
            Root.SetActive(false);
        }
        public bool IsFree(){
            return !Root.activeSelf;
        }

        void RefreshView()
        {
            Root.SetActive(true);
            mTitleTx.SetText(CheckManagerConst.CHECK_TYPE_NAME[mItem.Checktype]);
            // Assigning false fires OnSelect(false) through the listener only if the toggle was on
            // before.
            mToggle.isOn = false;
        }
        void OnSelect(bool isOn)
        {
            // Rejects a type the view already has selected: resetting the toggle re-enters
            // OnSelect with false, and since IsSelect is still false there, nothing is reported to
            // CheckRecordView.
            if (isOn && mCheckRecordView.IsAlreadySelect(mItem.Checktype))
            {
                CommonTools.OneBtnTip("该检查类型已选择！");
                mToggle.isOn = false;
                return;
            }

            if (IsSelect != isOn)
            {
                IsSelect = isOn;
                mCheckRecordView.SelectCheckTag(mItem.Checktype, isOn);
            }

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
        /// Leaves Root in the scene; Hide is what marks a tag free for reuse.
        /// </summary>
        public void Dispose()
        {
        }


    }
}
