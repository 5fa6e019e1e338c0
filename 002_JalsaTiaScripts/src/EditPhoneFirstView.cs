/*
 * Runs the first phone-change step. The user must enter the phone number already stored in
 * UserManager, ask the server for a code, and type it back. OnGetCodeEvent sends the request and
 * starts a 60-second resend countdown that Update draws on the button each frame.
 * EditPhoneFirstLogic then passes the returned code in through SetTelphoneCode. When both number
 * and code match, the panel hides itself and dispatches the event that opens the second step.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class EditPhoneFirstView : BasePanelAdapter
    {
        public static string PanelName
        {
            get { return "PANEL_PCHANGEPHONE_VIEW"; }
        }

        private TMP_InputField mPhoneInput;
        private Button mGetCodebtn;
        private TextMeshProUGUI FindCodeBtTx;
        private TMP_InputField mCodeInput;
        private Button mNextStepbtn;
        private Button mClosebtn;
        /// <summary>
        /// Seconds remaining before another code can be requested. It is set to 60 on each request
        /// and counted down in Update.
        /// </summary>
        private float mFindCodeCd;
        /// <summary>
        /// The code last received from the server. It stays null until a reply arrives, so any
        /// typed code fails JudgeCode before then.
        /// </summary>
        private string Code;



        public EditPhoneFirstView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/EditPhone/EditPhoneFirstPanel_new");
        }

        public override void Init()
        {
            base.Init();

            mPhoneInput = Root.GetChildUIScript<TMP_InputField>("FirstStep/OldPhone/InputField");
            mCodeInput = Root.GetChildUIScript<TMP_InputField>("FirstStep/Code/InputField");
            mGetCodebtn = Root.GetChildUIScript<Button>("FirstStep/GetCodeButton");
            FindCodeBtTx = Root.GetChildUIScript<TextMeshProUGUI>("FirstStep/GetCodeButton/Text");
            mClosebtn = Root.GetChildUIScript<Button>("CloseButton");
            mNextStepbtn = Root.GetChildUIScript<Button>("FirstStep/NextStepButton");
            mFindCodeCd = 0;

        }

        public override void InitEvent()
        {
            base.InitEvent();
            mGetCodebtn.onClick.AddListener(OnGetCodeEvent);
            mClosebtn.onClick.AddListener(OnCloseEvent);
            mNextStepbtn.onClick.AddListener(OnNextPageEvent);
        }
        
        private void OnNextPageEvent()
        {
            // Rejects empty input and any number that Tool.CheckPhoneIsAble refuses, before
            // comparing it with the stored number.
            if (mPhoneInput.text == "" || string.IsNullOrEmpty(mPhoneInput.text) || !Tool.CheckPhoneIsAble(mPhoneInput.text))
            {
                CommonTools.OneBtnTip("请输入手机号码");
                return;
            }
            if(UserManager.Instance.Telphone != mPhoneInput.text)
            {
                CommonTools.OneBtnTip("请输入正确的手机号码");
                return;
            }
            if (mCodeInput.text == "")
            {
                CommonTools.OneBtnTip("请输入验证码");
                return;
            }
            // Empty input has already been turned away above, so an empty field never reaches the
            // comparison with Code.
            if(!JudgeCode())
            {
                CommonTools.OneBtnTip("请输入正确的验证码");
                return;
            }
            ClearData();
            UIPanelManager.HidePanel(this, true);
            // EditPhoneSecondLogic listens for this event and shows the second panel. This panel
            // has already been hidden and its fields cleared.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_EDIT_PHONE_SECOND_VIEW_OPEN, null);
        }

        public override bool Update()
        {
            // While counting down, the label shows the floor of the remaining seconds, for example
            // 59.4 shows 59. The button turns grey only on the frame where the label still holds
            // the default text.
            if (mFindCodeCd >= 0)
            {
                mFindCodeCd -= Time.deltaTime;
                if (FindCodeBtTx.text == "获取验证码")
                {
                    mGetCodebtn.gameObject.GetComponent<Image>().color = Color.gray;
                }
                FindCodeBtTx.SetText(string.Format("重新发送({0})", Mathf.FloorToInt(mFindCodeCd)));
            }

            else if (FindCodeBtTx.text != "获取验证码")
            {
                // Reached once each time the countdown ends, because the default label it writes
                // stops the condition from matching on later frames.
                mGetCodebtn.gameObject.GetComponent<Image>().color = new Color(34/255.0f, 89/255.0f, 217/255.0f);
                FindCodeBtTx.SetText("获取验证码");
            }
            return true;
        }

        private void OnCloseEvent()
        {
            ClearData();
            UIPanelManager.HidePanel(this, true);
        }

        private void OnGetCodeEvent()
        {
            // Presses during the countdown are ignored silently, so only one code request goes out
            // every 60 seconds.
            if (mFindCodeCd > 0)
            {
                return;
            }
            Debug.Log("电话号码：" + UserManager.Instance.Telphone);
            if (mPhoneInput.text == "" || string.IsNullOrEmpty(mPhoneInput.text))
            {
                CommonTools.OneBtnTip("请输入手机号码");
                return;
            }
            // A code can only be requested for the number already stored in UserManager, not for
            // another number.
            if (!Tool.CheckPhoneIsAble(mPhoneInput.text) || UserManager.Instance.Telphone != mPhoneInput.text)
            {
                CommonTools.OneBtnTip("请输入正确的手机号码");
                return;
            }
            // The countdown starts before the request is sent, so a failed send still locks the
            // button for 60 seconds.
            mFindCodeCd = 60f;
            IxriTro.Account.Telphone req = new IxriTro.Account.Telphone()
            {
                Userid = UserManager.Instance.UserID,
                Telphone_ = mPhoneInput.text,
            };
            NetWorkManager.Instance.SendCmd(10141, 20141, req);
        }

        private bool JudgeCode()
        {
            return mCodeInput.text == Code;
        }

        private void ClearData()
        {
            mPhoneInput.text = "";
            mCodeInput.text = "";
        }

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

        internal void SetTelphoneCode(string code)
        {
            Debug.Log("code=============received");
            Code = code;
        }
    }
}
