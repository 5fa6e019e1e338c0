/*
 * Drives the menu bar: two toggles switch between the user management and personal center pages, a
 * back button returns to the previous panel, and an exit button asks before quitting. Showing the
 * panel or calling SelectTab turns on a toggle. That toggle's change handler updates the position
 * text, plays the button sound, and dispatches open and close events for the two pages with the
 * current model. The isJump flag lets a model passed in through SelectTab survive that handler
 * instead of being replaced by a fresh one. ChangeCurPosition enables the back button only away
 * from the two top pages.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using IxriTro;
using TMPro;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 菜单栏
    /// </summary>
    class MenuView : BasePanelAdapter
    {
        // 用户管理
        private Toggle mUserManagerToggle;
        // 个人中心
        private Toggle mPersonalCenterToggle;
        // 返回
        private Button backbtn;
        // 退出按钮
        private Button exitbtn;
        
        MenuBaseModel mMenuBaseModel;
        MenuEnum.MENU_CONTENT mCurMenuContent;

        public static string PanelName
        {
            get { return "PANEL_MENU_VIEW"; }
        }

        /// <summary>
        /// Set by SelectTab and cleared by the next toggle handler that runs; while it is set, that
        /// handler keeps the supplied model.
        /// </summary>
        bool isJump = false; // 是否是跳转过来的

        public MenuView()
        {
            panelType = EPanelType.Common;
            panelLevel = 1;
            SetPanelPrefabPath("UI/Common/MenuPanel_new");
        }

        public override void Init()
        {
            base.Init();
            mUserManagerToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "bg_up/TgParent/UserManagerTg");
            mPersonalCenterToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "bg_up/TgParent/PersonalCenterTg");
            backbtn = GameObjectTool.GetChildUIScript<Button>(Root, "bg_up_2/Back");
            exitbtn = GameObjectTool.GetChildUIScript<Button>(Root, "bg_up/Exit");
            
            mGreyBackImg = GameObjectTool.FindChildObj(Root,"bg_up_2/Back/grey");
            mBlueBackImg = GameObjectTool.FindChildObj(Root,"bg_up_2/Back/blue");
            mBackTx = GameObjectTool.GetChildUIScript<UnityEngine.UI.Text>(Root,"bg_up_2/Back/Text");
            mCurPositionTx = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root,"bg_up_2/CurPosition/CurPositionTopic");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mUserManagerToggle.onValueChanged.AddListener(OnUserManagerValueChange);
            mPersonalCenterToggle.onValueChanged.AddListener(OnPersonalCenterValueChange);
            backbtn.onClick.AddListener(OnBackBtnClick);
            exitbtn.onClick.AddListener(OnExitApplication);
        }

        private TextMeshProUGUI mCurPositionTx;
        private GameObject mBlueBackImg;
        private GameObject mGreyBackImg;
        private UnityEngine.UI.Text mBackTx;
        public void ChangeCurPosition(string st)
        {
            // Only these two exact rich-text strings, the ones the toggle handlers pass, count as
            // top-level pages; any other text enables the back button.
            if (st.Equals("<color=blue>用户管理</color>")||
                st.Equals("<color=blue>个人中心</color>"))
            {
                mGreyBackImg.SetActive(true);
                mBlueBackImg.SetActive(false);
                GameObjectTool.SetText(mBackTx,"<color=#d8d8d8>返回</color>");
                // Disabling the Button component stops clicks, while the grey image shows the
                // button as unavailable.
                backbtn.enabled = false;
            }
            else
            {
                mGreyBackImg.SetActive(false);
                mBlueBackImg.SetActive(true);
                GameObjectTool.SetText(mBackTx,"<color=#5668e8>返回</color>");
                backbtn.enabled = true;
            }
            
            mCurPositionTx.SetText(st);
        }

        private void OnPersonalCenterValueChange(bool value)
        {
            if (value)
            {
                ChangeCurPosition("<color=blue>个人中心</color>");
                //获取到个人中心toogle节点，添加音频，触发时进行播放
                SourceManager.Instance.PlayButtonAudio();
                
                // A direct click builds a default model; after SelectTab, the model it supplied is
                // forwarded and the flag is reset.
                if (!isJump)
                {
                    mMenuBaseModel = new MenuPersonalCenterModel();
                }
                else
                {
                    isJump = false;
                }
                OpenPersonalCenter();
            }
        }

        private void OnUserManagerValueChange(bool value)
        {
            if (value)
            {
                ChangeCurPosition("<color=blue>用户管理</color>");
                //获取到用户管理toogle节点，添加音频，触发时进行播放
                SourceManager.Instance.PlayButtonAudio();
                if (!isJump)
                {
                    mMenuBaseModel = new MenuUserControlModel();
                }
                else
                {
                    isJump = false;
                }
                OpenUserControl();
            }
        }
        /// <summary>
        /// 当界面布局加载完执行。
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            // The model comes from the parameters passed when the panel was shown; ShowPanel reads
            // its MenuContent, so it must not be null.
            mMenuBaseModel = m_params as MenuBaseModel;
            VSingleton<GameControl>.Instance.UIStartCoroutine("",ShowPanel());
        }

        IEnumerator ShowPanel()
        {
            // Waiting until the end of the frame lets the layout finish before a toggle is
            // switched on.
            yield return  new WaitForEndOfFrame();
            switch (mMenuBaseModel.MenuContent)
            {
                case MenuEnum.MENU_CONTENT.USER_CONTROL:
                    // As in SelectTab, an already-on toggle is handled by calling the handler
                    // directly so that the page still opens.
                    if (mUserManagerToggle.isOn)
                    {
                        OnUserManagerValueChange(true);
                    }
                    else
                    {
                        mUserManagerToggle.isOn = true;
                    }
                    break;
                case MenuEnum.MENU_CONTENT.PERSONAL_CENTER:
                    // Here an already-on personal center toggle is left as it is, and no page
                    // event is dispatched.
                    if (!mPersonalCenterToggle.isOn)
                    {
                        mPersonalCenterToggle.isOn = true;
                    }
                    break;
            }
        }


        public void SelectTab(MenuBaseModel mod)
        {
            MenuEnum.MENU_CONTENT content = mod.MenuContent;
            mMenuBaseModel = mod;
            // A content value other than the two cases below leaves the flag set, so the next
            // toggle change keeps this model.
            isJump = true;
            switch (content)
            {
               
                case MenuEnum.MENU_CONTENT.USER_CONTROL:
                    // If the tab is already on, no change event fires, so the handler is called
                    // directly.
                    if (mUserManagerToggle.isOn)
                    {
                        OnUserManagerValueChange(true);
                    }
                    else
                    {
                        mUserManagerToggle.isOn = true;
                    }
                    break;
                case MenuEnum.MENU_CONTENT.PERSONAL_CENTER:
                    if (mPersonalCenterToggle.isOn)
                    {
                        OnPersonalCenterValueChange(true);
                    }
                    else
                    {
                        mPersonalCenterToggle.isOn = true;
                    }
                    break;
            }
        }

        void OpenUserControl()
        {
            // Each open is paired with closing the other page, so only one of the two pages stays
            // open.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_OPEN", mMenuBaseModel);
            mCurMenuContent = MenuEnum.MENU_CONTENT.USER_CONTROL;

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_PERSONAL_CENTER_VIEW_CLOSE");
        }

        void OpenPersonalCenter()
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_PERSONAL_CENTER_VIEW_OPEN", mMenuBaseModel);
            mCurMenuContent = MenuEnum.MENU_CONTENT.PERSONAL_CENTER;

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_CLOSE");
        }

        void OnBackBtnClick()
        {
            string currPanelKey = UIPanelManager.GetFirstShowPanel().PanelClassName;
            // On either top-level page the back button does nothing; elsewhere the panel manager
            // goes back one panel.
            if (currPanelKey == "PANEL_USERMAIN_VIEW" || currPanelKey == "PANEL_PERSONMIAN_VIEW")
                return;
            UIPanelManager.BackPanel();
        }

        void OnExitApplication()
        {
            // Quitting runs only from the confirm callback of the two-button prompt.
            CommonTools.TwoBtnTip("您确定要退出应用吗？", () =>
            {
                Application.Quit();
            });
        }

        public override void OnBack()
        {
            base.OnBack();
        }
        public override void OnHide()
        {
            base.OnHide();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void Dispose()
        {
            base.Dispose();
        }

    }
}
