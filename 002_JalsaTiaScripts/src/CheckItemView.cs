/*
 * Renders a CheckItem as a toggle card with an icon, a checked or unchecked marker and an optional
 * settings button, keeping the item's IsSelect in step with the toggle. The constructor clones a
 * prefab cached in a static field, anchors it top-left and binds the item; SetCheckItem can later
 * rebind the same view to another item. Clicking settings dispatches the item to open the check
 * settings view when it carries a PeopleCheckArg.
 */
using UnityEngine;
using TMPro;
using Google.Protobuf;
using System;
using UnityEngine.UI;
using UnityEngine.Events;

namespace JalsaTia.Scripts
{
    public class CheckItemView : IPanel, IDisposable
    {
        private static GameObject copyGo;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        private Image mBg;
        private Image mIcon;
        private GameObject mUnCheck;
        private GameObject mCheck;
        private Button mSettingBtn;
        private TextMeshProUGUI mTitleTx;

        private Toggle mToggle;

        private CheckItem mCheckItem;

        public CheckItemView(GameObject parent, CheckItem ct)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/CheckManager/CheckItem_new");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            // Anchors at the parent's top-left corner, so the card's position is measured from
            // there.
            Root.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
            Root.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);
            Init();
            InitEvent();
            SetCheckItem(ct);
        }

        /// <summary>
        /// Rebinding calls RefreshView, which pushes the new item's IsSelect into the toggle and
        /// markers through OnSelect.
        /// </summary>
        public void SetCheckItem(CheckItem ct) {
            mCheckItem = ct;
            RefreshView();
        }
        public CheckItem GetCheckItem() {
            return mCheckItem;
        }
        public void Init()
        {
            mTitleTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "name");
            mBg = Root.GetComponent<Image>();
            mIcon = GameObjectTool.GetChildUIScript<Image>(Root, "bg/checkPic");
            mUnCheck = GameObjectTool.FindChildObj(Root, "unCheck");
            mCheck = GameObjectTool.FindChildObj(Root, "check");
            mSettingBtn = GameObjectTool.GetChildUIScript<Button>(Root, "Setting");
            mToggle = Root.GetComponent<Toggle>();
        }
        public void InitEvent()
        {
            mToggle.onValueChanged.AddListener(OnSelect);
            mSettingBtn.onClick.AddListener(OnSettingClick);
        }

        public void OnShow()
        {
            RefreshView();
        }

        private void RefreshView() {
            mSettingBtn.gameObject.SetActive(mCheckItem.IsNeedSetting());
            mTitleTx.SetText(mCheckItem.Title);
            // Unity fires onValueChanged only when isOn actually changes, so when the toggle
            // already matches, OnSelect is called directly; otherwise the assignment triggers it
            // through the listener. Either way the markers and icon are refreshed exactly once.
            if(mToggle.isOn == mCheckItem.IsSelect){
                OnSelect(mCheckItem.IsSelect);
            }else{
                mToggle.isOn = mCheckItem.IsSelect;
            }
        }

        void OnSelect(bool isOn)
        {
            // Writes back to the shared CheckItem, so the model reflects user clicks.
            mCheckItem.IsSelect = isOn;
            GameObjectTool.SetActiveSelf(mUnCheck, !mCheckItem.IsSelect);
            GameObjectTool.SetActiveSelf(mCheck, mCheckItem.IsSelect);
            // The same Icon sprite is set in both states, and the image is then resized to the
            // sprite's native size.
            mIcon.sprite = mCheckItem.Icon;
            GameObjectTool.SetNativeSizeSelf(mIcon);
        }

        //点击进入配置界面
        void OnSettingClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Without a PeopleCheckArg the settings view is not opened and an error tip is shown
            // instead.
            if(mCheckItem.OurPeopleCheckArg !=  null)
            {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_SETTING_VIEW_OPEN", mCheckItem);
            }else{
                CommonTools.OneBtnTip("设置参数异常！！！");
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
        public void Dispose()
        {
        }
    }
}
