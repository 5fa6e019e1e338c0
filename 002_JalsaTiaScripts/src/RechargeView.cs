/*
 * Handles a card recharge dialog. Init binds the card and password inputs under "bg" and the close
 * and confirm buttons, and InitEvent wires the buttons. OnShow takes the user from the panel
 * parameters. Confirm validates the card number, then the password, and sends a RechargeReq as
 * command 10451 with reply id 20451. Close plays the button sound and destroys the panel.
 */
using IxriTro.Account;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{

    public class RechargeView : BasePanelAdapter
    {
        private UserItemSuc mParam;

        private TMP_InputField mInputCardNumber;
        private TMP_InputField mInputPassword;
        private Button mCloseBtn;
        private Button mSureBtn;


        public RechargeView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/Recharge/RechargeView");
        }

        public new static string PanelName { get { return "PANEL_RECHARGE_VIEW"; } }

        public override void Init()
        {
            base.Init();
            mInputCardNumber = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "bg/InputCardNumber");
            mInputPassword = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "bg/InputPassword");
            mCloseBtn = GameObjectTool.GetChildUIScript<Button>(Root, "CloseBtn");
            mSureBtn = GameObjectTool.GetChildUIScript<Button>(Root, "SureBtn");
        }


        public override void InitEvent()
        {
            base.InitEvent();
            mCloseBtn.onClick.AddListener(OnCloseClick);
            mSureBtn.onClick.AddListener(OnSureClick);
        }

        public override void OnShow()
        {
            base.OnShow();
            // The user is read only here, so confirm depends on OnShow having run with a
            // UserItemSuc parameter.
            mParam = m_params as UserItemSuc;
        }

        private void OnCloseClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.DestroyPanel(this);
        }

        /// <summary>
        /// 充值确定按钮
        /// </summary>
        private void OnSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("点击确定充值============================>");

            string strCardText = mInputCardNumber.text;
            string strPasswordText = mInputPassword.text;
            // An empty card number shows a tip and sends nothing. The password is checked only
            // after the card number passes.
            if (strCardText == "" || CommonExt.IsNullOrEmpty(strCardText) == true)
            {
                CommonTools.OneBtnTip("请输入充值卡号！！");
                return;
            }

            if (strPasswordText == "" || CommonExt.IsNullOrEmpty(strPasswordText) == true)
            {
                CommonTools.OneBtnTip("请输入充值密码！！");
                return;
            }
            // Unlike ChargeOrder, this request carries the card number as Rhgid and the password
            // as SzPassword, with no recharge type.
            RechargeReq pb = new RechargeReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mParam.Userid,
                    Peopletype = mParam.Peopletype,
                    Peopleid = mParam.Peopleid
                },

                Rhgid = strCardText,
                SzPassword = strPasswordText
            };
            // The same 10451 and 20451 pair is sent on every valid click. Nothing here stops a
            // repeated click from sending twice.
            NetWorkManager.Instance.SendCmd((ushort)10451,
                                            (ushort)20451,
                                            pb);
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
