/*
 * Panel that takes a new phone number, checks it and sends a change request to the server. Init
 * looks up the input field and three buttons under Root, and InitEvent then wires their clicks, so
 * Init has to run first. The sure button validates the input and sends the request, while the
 * close and cancel buttons clear the input and hide the panel.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class EditPhoneSecondView : BasePanelAdapter
    {
        public static string PanelName
        {
            get { return "PANEL_PCHANGENEWPHONE_VIEW"; }
        }

        private TMP_InputField mPhoneInput;
        private Button mSurebtn;
        private Button mCancelbtn;
        private Button mClosebtn;


        public EditPhoneSecondView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/EditPhone/EditPhoneSecondPanel_new");
        }

        public override void Init()
        {
            base.Init();

            // Each child path must exist under Root, or the field stays unset and InitEvent fails
            // when it adds a listener.
            mPhoneInput = Root.GetChildUIScript<TMP_InputField>("NewPhone/InputField");
            mClosebtn = Root.GetChildUIScript<Button>("CloseButton");
            mSurebtn = Root.GetChildUIScript<Button>("SureButton");
            mCancelbtn = Root.GetChildUIScript<Button>("CancelButton");
        }

        public override void InitEvent()
        {
            base.InitEvent();

            mSurebtn.onClick.AddListener(OnSureEvent);
            mClosebtn.onClick.AddListener(OnCloseEvent);
            mCancelbtn.onClick.AddListener(OnCloseEvent);
        }

        private void OnSureEvent()
        {
            // Empty input stops here with a one-button tip, before any format check runs.
            if (mPhoneInput.text == "" || string.IsNullOrEmpty(mPhoneInput.text))
            {
                CommonTools.OneBtnTip("请输入手机号码");
                return;
            }
            if (!Tool.CheckPhoneIsAble(mPhoneInput.text))
            {
                CommonTools.OneBtnTip("请输入正确的手机号码");
                return;
            }
            // The number is checked against the one already stored in UserManager, so an unchanged
            // number never reaches the server.
            if(UserManager.Instance.Telphone == mPhoneInput.text)
            {
                CommonTools.OneBtnTip("请输入新的电话号码");
                return;
            }
            IxriTro.Account.Telphone req = new IxriTro.Account.Telphone()
            {
                Userid = UserManager.Instance.UserID,
                Telphone_ = mPhoneInput.text,
            };
            // The request already holds the entered string, so clearing the field here does not
            // change what is sent.
            ClearData();
            // EditPhoneSecondLogic says so and closes the panel when the server's reply (20151) comes.
            NetWorkManager.Instance.SendCmd(10151, 20151, req);
        }
        private void OnCloseEvent()
        {
            ClearData();
            UIPanelManager.HidePanel(this, true);
        }

        private void ClearData()
        {
            mPhoneInput.text = "";
        }

        /// <summary>
        /// These lifecycle overrides only defer to the base class.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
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
