/*
 * Runs the offline recharge form inside the left column of the new recharge panel. InitView binds
 * the card and password inputs, a virtual-card toggle and a confirm button under the given root,
 * clears both inputs and hides the toggle; InitEvent then wires the button. Both SetParams
 * overloads must run before a click, because the click handler reads the user from mUserItemSuc
 * and the gift and doctor fields from mRechargeSuc. A click validates the input, builds a
 * ChargeOrder, reads the recharge type from the owning left view's dropdown and sends the order as
 * command 10601. RefreshRechargeOrder only reports a server error message.
 */
using IxriTro.Account;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RechargeNewLeftOfflinePaymentItemView : IPanel
    {
        private GameObject mOfflinePayment;
        private TMP_InputField mOfflineRechargeCardItemInputField;
        private TMP_InputField mOfflineRechargePasswordItemInputField;
        private Toggle mOfflineCreateVirtualCardToggle;
        private Button mOfflineSureButton;

        private UserItemSuc mUserItemSuc;
        private RechargeSuc mRechargeSuc;
        private RechargeNewLeftItemView mRechargeNewLeftItemView;

        public GameObject Root { get; private set; }

        /// <summary>
        /// The owning left view is kept so the click handler can read its TypeItemDropdown when the
        /// order is sent, not when this view is built.
        /// </summary>
        public RechargeNewLeftOfflinePaymentItemView(RechargeNewLeftItemView leftItemView)
        {
            mRechargeNewLeftItemView = leftItemView;
        }


        public void SetParams(UserItemSuc itemSuc)
        {
            mUserItemSuc = itemSuc;
        }
        public void SetParams(RechargeSuc rechargeSuc)
        {
            mRechargeSuc = rechargeSuc;
        }

        public void InitView(GameObject parent)
        {
            Root = parent;
            mOfflineRechargeCardItemInputField=GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "RechargeCardItem/InputField");
            mOfflineRechargePasswordItemInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "RechargePasswordItem/InputField");
            mOfflineCreateVirtualCardToggle=GameObjectTool.GetChildUIScript<Toggle>(Root, "CreateVirtualCardToggle");
            mOfflineSureButton=GameObjectTool.GetChildUIScript<Button>(Root, "SureButton");

            // Clearing the inputs here means each call to InitView starts the form empty, so
            // leftover card data does not carry over.
            mOfflineRechargeCardItemInputField.text = "";
            mOfflineRechargePasswordItemInputField.text = "";
            // The toggle is hidden, so the user cannot change it from this form, but its isOn
            // value is still read into Isvirtualcard on every click.
            GameObjectTool.SetActiveSelf(mOfflineCreateVirtualCardToggle.gameObject, false);
        }


        public void InitEvent()
        {
            mOfflineSureButton.onClick.AddListener(OnOfflineSureClick);
        }

        /// <summary>
        /// 线下充值确定按钮
        /// </summary>
        private void OnOfflineSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("点击确定充值============================>");

            string strCardText = mOfflineRechargeCardItemInputField.text;
            string strPasswordText = mOfflineRechargePasswordItemInputField.text;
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

            // Chargetype starts as 3 and may be changed to 5 below. Oaddtime is the current
            // timestamp cast to int. Isvirtualcard maps the toggle to 1 or 0.
            ChargeOrder chargeOrder = new ChargeOrder()
            {
                People = new EmptyReturn()
                {
                    Userid = mUserItemSuc.Userid,
                    Peopletype = mUserItemSuc.Peopletype,
                    Peopleid = mUserItemSuc.Peopleid
                },
                Oaddtime = (int)GameTool.GetCurrentTimestamp(),
                Chargetype = 3,
                Isgift = mRechargeSuc.Isgift,
                Giftcount = mRechargeSuc.Giftcount,
                Doctorid = mRechargeSuc.Doctorid,
                Doctorname = mRechargeSuc.Doctorname,
                Isvirtualcard = mOfflineCreateVirtualCardToggle.isOn == true ? 1 : 0,
            };

            // The dropdown index is zero-based, so one is added to get the type. For example,
            // index 0 gives type 1 and index 2 gives type 3.
            int rechargeuseridtype = mRechargeNewLeftItemView.TypeItemDropdown.value + 1;
            chargeOrder.Rechargeuseridtype = rechargeuseridtype;
            // The recharge target comes from the recharge info's People, not from the logged-in
            // user in mUserItemSuc.
            chargeOrder.Rechargeuserid = mRechargeSuc.People.Peopleid.ToString();//chargeOrder.Rechargeuserid需要线下充值者的id

            // Types 1 and 2 carry the card number and password. Type 3 sends no card data and
            // switches Chargetype to 5. Any other type keeps Chargetype 3 and also sends no card
            // data.
            if (rechargeuseridtype == 1 || rechargeuseridtype == 2)
            {
                chargeOrder.Chargecard = strCardText;
                chargeOrder.Chargecardpassword = strPasswordText;
            }
            else if (rechargeuseridtype == 3)
            {//图片线下支付时把充值类型改成图片线下充值
                chargeOrder.Chargetype = 5;
            }
            // 20601 is the reply id that RechargeNewLogic registers as OnPeopleRechargeNewSucc.
            NetWorkManager.Instance.SendCmd((ushort)10601,
                                            (ushort)20601,
                                            chargeOrder);
        }

        public void OnShow()
        {
            Root.SetActive(true);

            // Refresh is called with whatever mRechargeSuc was last stored. If it was never set,
            // Refresh only logs.
            Refresh(mRechargeSuc);
        }

        public void OnBack()
        {

        }

        public void OnHide()
        {
            Root.SetActive(false);
        }

        public void OnDestroy()
        {

        }

        public void Dispose()
        {

        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="rechargeSuc"></param>
        public void Refresh(RechargeSuc rechargeSuc)
        {
            // A null value is logged and ignored. A non-null value changes nothing in this view.
            if (rechargeSuc == null)
            {
                Logger.Log("Refresh rechargeSuc==null return");
                return;
            }
        }

        public void Init()
        {
        }

        public bool Update()
        {
            // Always returns true.
            return true;
        }

        /// <summary>
        /// 刷新充值订单
        /// </summary>
        /// <param name="chargeOrder"></param>
        public void RefreshRechargeOrder(ChargeOrder chargeOrder)
        {
            // Only a non-blank Errormsg produces a tip. A reply with an empty message shows
            // nothing here.
            if (string.IsNullOrWhiteSpace(chargeOrder.Errormsg) == false)
            {
                CommonTools.OneBtnTip(chargeOrder.Errormsg);
                return;
            }
        }
    }
}
