/*
 * Drives the left side of the recharge centre: it shows the account type, card number and bound
 * doctor, switches among three payment sub-views, and forwards order results to whichever sub-view
 * is current. The expected call order is construction, SetParams, InitView, then InitEvent,
 * because InitView reads the stored UserItemSuc. Depending on that account's people type, InitView
 * either waits for the user to search a card or sends the search command itself. Refresh fills the
 * form from a RechargeSuc, reveals only the payment toggles its flags enable, and picks a current
 * panel. RefreshRechargeOrder may start a repeating order-state request; RefreshSearch,
 * ChangeLoopRequestRecharge, OnHide or the timer callback stop it by clearing the shared request
 * and timer fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlobalFunction;
using Google.Protobuf;
using Google.Protobuf.Collections;
using IxriTro.Account;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /***
     * 充值中心左侧切换充值方式的控件
     */
    public class RechargeNewLeftItemView
    {
        public GameObject Root { get; private set; }

        private Toggle mCoursePaymentToggle;
        private TextMeshProUGUI mCoursePaymentText;
        private Toggle mOfflinePaymentToggle;
        private Toggle mMedicalPaymentToggle;

        private GameObject mRechargeSign;
        private TextMeshProUGUI mRechargeSignText;

        public TMP_Dropdown TypeItemDropdown { get; private set; }

        public TMP_InputField CardInputField { get; private set; }

        private Button mSearchButton;

        private GameObject mBindDoctorGO;
        public TMP_Dropdown BindDoctorDropdown { get; private set; }

        private GameObject mRenewalTipPanel;
        private GameObject mRenewalTipSign;
        private TextMeshProUGUI mRenewalTipPanelText;

        private RechargeNewLeftCoursePaymentItemView mCoursePaymentItemView;
        private RechargeNewLeftOfflinePaymentItemView mOfflinePaymentItemView;
        private RechargeNewLeftMedicalPaymentItemView mMedicalPaymentItemView;

        /// <summary>
        /// The sub-view whose toggle was last switched on. Turning a toggle off does not clear it;
        /// only OnHide resets it to null. Refresh, OnBack and RefreshRechargeOrder all route
        /// through it and do nothing when it is null.
        /// </summary>
        private IPanel mCurrentPanel;

        /// <summary>
        /// Set by SetParams and read by InitView and OnSearch, so SetParams must run before either
        /// of them.
        /// </summary>
        private UserItemSuc mUserItemSuc;

        private RechargeSuc mRechargeSuc;

        /// <summary>
        /// The trimmed order that OnLoopRequest resends on each tick. Null means polling is no
        /// longer wanted, and the next tick then cancels its own timer.
        /// </summary>
        private ChargeOrder mLoopRequestChargeOrderReq;
        /// <summary>
        /// Handle returned by GTimer.InvokeRepeating. Every path that stops polling passes it to
        /// DelTimeout and then nulls it.
        /// </summary>
        private TimeoutInfo mLoopRequestChargeOrderTimeoutInfo;

        /// <summary>
        /// Each sub-view receives this instance so it can read TypeItemDropdown when it builds an
        /// order.
        /// </summary>
        public RechargeNewLeftItemView()
        {
            mCoursePaymentItemView = new RechargeNewLeftCoursePaymentItemView(this);
            mOfflinePaymentItemView = new RechargeNewLeftOfflinePaymentItemView(this);
            mMedicalPaymentItemView = new RechargeNewLeftMedicalPaymentItemView(this);
        }

        /// <summary>
        /// Only stores the data and hands it down. Nothing is drawn until InitView or Refresh runs.
        /// </summary>
        public void SetParams(UserItemSuc itemSuc)
        {
            mUserItemSuc = itemSuc;
            mCoursePaymentItemView.SetParams(itemSuc);
            mOfflinePaymentItemView.SetParams(itemSuc);
            mMedicalPaymentItemView.SetParams(itemSuc);
        }

        public void InitView(GameObject parent)
        {
            Root = parent;
            mCoursePaymentToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "LeftUpItem/ToggleGroup/CoursePaymentToggle");
            mCoursePaymentText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "LeftUpItem/ToggleGroup/CoursePaymentToggle/NameText");
            mOfflinePaymentToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "LeftUpItem/ToggleGroup/OfflinePaymentToggle");
            mMedicalPaymentToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "LeftUpItem/ToggleGroup/MedicalPaymentToggle");
            mRechargeSign = GameObjectTool.FindChildObj(Root, "RechargeSign");
            mRechargeSignText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "RechargeSign/SignText");

            TypeItemDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "TypeItem/TypeDropdown");
            CardInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "CardItem/InputField");
            mSearchButton = GameObjectTool.GetChildUIScript<Button>(Root, "SearchButton");

            mBindDoctorGO = GameObjectTool.FindChildObj(Root, "BindDoctorItem");
            BindDoctorDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "BindDoctorItem/BindDropdown");

            mRenewalTipPanel = GameObjectTool.FindChildObj(Root, "RenewalTipPanel");
            mRenewalTipSign = GameObjectTool.FindChildObj(Root, "RenewalTipPanel/Sign");
            mRenewalTipPanelText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "RenewalTipPanel/Text");

            mCoursePaymentItemView.InitView(GameObjectTool.FindChildObj(Root, "CoursePayment"));
            mOfflinePaymentItemView.InitView(GameObjectTool.FindChildObj(Root, "OfflinePayment"));
            mMedicalPaymentItemView.InitView(GameObjectTool.FindChildObj(Root, "MedicalPayment"));

            // Toggles and the recharge sign stay hidden until Refresh decides, from the
            // RechargeSuc flags, which payment ways exist.
            mCoursePaymentToggle.gameObject.SetActive(false);
            mOfflinePaymentToggle.gameObject.SetActive(false);
            mMedicalPaymentToggle.gameObject.SetActive(false);
            GameObjectTool.SetActiveSelf(mRechargeSign, false);

            GameObjectTool.SetActiveSelf(mRenewalTipPanel, false);

            TypeItemDropdown.ClearOptions();
            // Option order is tied to people type: index = type - 1. For example, type 1 maps to
            // index 0 and type 3 to index 2; OnSearch and DoRechargeSuccAfter add 1 back.
            TypeItemDropdown.AddOptions(new List<TMP_Dropdown.OptionData>()
                {
                    new TMP_Dropdown.OptionData("弱视"),
                    new TMP_Dropdown.OptionData("双眼视"),
                    new TMP_Dropdown.OptionData("灵睱家庭版"),
                }
            );
            int peopletype = mUserItemSuc.Peopletype;
            // A people type of 0 leaves the form editable: the user picks a type, types a card
            // number and presses search, and no bound-doctor row is shown.
            if (peopletype == 0)
            {
                TypeItemDropdown.SetValueWithoutNotify(0);
                CardInputField.text = "";

                GameObjectTool.SetActiveSelf(mBindDoctorGO, false);
                GameObjectTool.SetActiveSelf(mSearchButton.gameObject, true);
            }
            else
            {
                // A non-zero type locks the form to the stored account. For example, type 2
                // selects index 1, and both the dropdown and the card field are disabled.
                TypeItemDropdown.SetValueWithoutNotify(peopletype - 1);
                TypeItemDropdown.enabled = false;

                CardInputField.text = mUserItemSuc.Account;
                CardInputField.enabled = false;

                Logger.Log("mUserItemSuc.Doctorname:" + mUserItemSuc.Doctorname);
                GameObjectTool.SetActiveSelf(mBindDoctorGO, true);
                BindDoctorDropdown.ClearOptions();
                // The doctor dropdown holds only the stored doctor name and is disabled, so it
                // cannot be changed here.
                BindDoctorDropdown.AddOptions(new List<TMP_Dropdown.OptionData>()
                {
                    new TMP_Dropdown.OptionData(mUserItemSuc.Doctorname),
                });
                BindDoctorDropdown.value = 0;
                BindDoctorDropdown.enabled = false;

                GameObjectTool.SetActiveSelf(mSearchButton.gameObject, false);

                EmptyReturn emptyReturn = new EmptyReturn()
                {
                    Userid = mUserItemSuc.Userid,
                    Peopleid = mUserItemSuc.Account,
                    Peopletype = peopletype,
                };
                // Sends the same search command as OnSearch, using the stored Account as the card
                // number, so the user does not have to press search.
                NetWorkManager.Instance.SendCmd((ushort)A_CMD_CHARGE.CMD_CHARGE_SEARCH_PEOPLE_POINT_1,
                    (ushort)A_CMD_CHARGE.CMD_CHARGE_SEARCH_PEOPLE_POINT_2, emptyReturn);
            }

            // All three sub-view roots start hidden. Exactly one is shown later, when its toggle
            // turns on.
            mCoursePaymentItemView.OnHide();
            mOfflinePaymentItemView.OnHide();
            mMedicalPaymentItemView.OnHide();
        }

        public void InitEvent()
        {
            mCoursePaymentItemView.InitEvent();
            mOfflinePaymentItemView.InitEvent();
            mMedicalPaymentItemView.InitEvent();
            mSearchButton.onClick.AddListener(OnSearch);
            mCoursePaymentToggle.onValueChanged.AddListener(OnCoursePaymentToggleChange);
            mOfflinePaymentToggle.onValueChanged.AddListener(OnOfflinePaymentToggleChange);
            mMedicalPaymentToggle.onValueChanged.AddListener(OnMedicalPaymentToggleChange);
        }

        /// <summary>
        /// On: show the course view and make it current. Off: hide it, while mCurrentPanel keeps
        /// pointing at it until another toggle turns on or OnHide runs.
        /// </summary>
        private void OnCoursePaymentToggleChange(bool arg0)
        {
            if (arg0)
            {
                mCoursePaymentItemView.OnShow();
                mCurrentPanel = mCoursePaymentItemView;
            }
            else
            {
                mCoursePaymentItemView.OnHide();
            }
        }

        private void OnOfflinePaymentToggleChange(bool arg0)
        {
            if (arg0)
            {
                mOfflinePaymentItemView.OnShow();
                mCurrentPanel = mOfflinePaymentItemView;
            }
            else
            {
                mOfflinePaymentItemView.OnHide();
            }
        }
        private void OnMedicalPaymentToggleChange(bool arg0)
        {
            if (arg0)
            {
                mMedicalPaymentItemView.OnShow();
                mCurrentPanel = mMedicalPaymentItemView;
            }
            else
            {
                mMedicalPaymentItemView.OnHide();
            }
        }

        /// <summary>
        /// An empty card number shows a tip and sends nothing. Otherwise the selected dropdown
        /// index is converted back to a people type for the search.
        /// </summary>
        private void OnSearch()
        {
            SourceManager.Instance.PlayButtonAudio();
            string cardNo = CardInputField.text;
            if (string.IsNullOrEmpty(cardNo))
            {
                CommonTools.OneBtnTip("请输入充值卡号！！");
                return;
            }

            int typeItemValue = TypeItemDropdown.value + 1;

            //先查询卡号对应是否有账号
            EmptyReturn emptyReturn = new EmptyReturn()
            {
                Userid = mUserItemSuc.Userid,
                Peopleid = cardNo,
                Peopletype = typeItemValue,
            };
            NetWorkManager.Instance.SendCmd((ushort)A_CMD_CHARGE.CMD_CHARGE_SEARCH_PEOPLE_POINT_1,
                (ushort)A_CMD_CHARGE.CMD_CHARGE_SEARCH_PEOPLE_POINT_2, emptyReturn);
        }

        public void OnShow()
        {

        }

        /// <summary>
        /// Forwards back navigation to the current sub-view; nothing happens when none is current.
        /// </summary>
        public void OnBack()
        {
            if (mCurrentPanel != null)
            {
                mCurrentPanel.OnBack();
            }
        }

        /// <summary>
        /// Hides the current sub-view and stops order polling, so no order-state requests keep
        /// running after this view is hidden.
        /// </summary>
        public void OnHide()
        {
            if (mCurrentPanel != null)
            {
                mCurrentPanel.OnHide();
                mCurrentPanel = null;
                Logger.Log("mCurrentPanel set to null");
            }
            this.mLoopRequestChargeOrderReq = null;
            GTimer.DelTimeout(mLoopRequestChargeOrderTimeoutInfo);
            mLoopRequestChargeOrderTimeoutInfo = null;
        }

        public void OnDestroy()
        {
            mCoursePaymentItemView.OnDestroy();
            mOfflinePaymentItemView.OnDestroy();
            mMedicalPaymentItemView.OnDestroy();
        }

        public void Dispose()
        {
            mCoursePaymentItemView.Dispose();
            mOfflinePaymentItemView.Dispose();
            mMedicalPaymentItemView.Dispose();
        }

        /// <summary>
        /// Stores the data, passes it to all three sub-views, and then rebuilds the visible form
        /// from it.
        /// </summary>
        public void Refresh(RechargeSuc rechargeSuc)
        {
            mRechargeSuc = rechargeSuc;
            if (mCoursePaymentItemView != null)
            {
                mCoursePaymentItemView.SetParams(rechargeSuc);
            }
            if (mOfflinePaymentItemView != null)
            {
                mOfflinePaymentItemView.SetParams(rechargeSuc);
            }
            if (mMedicalPaymentItemView != null)
            {
                mMedicalPaymentItemView.SetParams(rechargeSuc);
            }

            // A toggle is shown only when its flag equals exactly 1; any other value hides it.
            GameObjectTool.SetActiveSelf(mCoursePaymentToggle.gameObject, rechargeSuc.Isonlinecharge == 1);
            GameObjectTool.SetActiveSelf(mOfflinePaymentToggle.gameObject, rechargeSuc.Isofflinecharge == 1);
            GameObjectTool.SetActiveSelf(mMedicalPaymentToggle.gameObject, rechargeSuc.Iscloudcharge == 1);
            // A panel that is already current is re-shown with the new data. Otherwise the first
            // flag equal to 1, checked in the order online, offline, cloud, chooses the initial
            // panel. If no flag is 1, no panel becomes current.
            if (mCurrentPanel != null)
            {
                mCurrentPanel.OnShow();
            }
            else
            {
                if (rechargeSuc.Isonlinecharge == 1)
                {
                    // Unity raises onValueChanged only when isOn actually changes. The explicit
                    // call therefore makes sure the panel is shown and becomes current even if the
                    // toggle was already on.
                    mCoursePaymentToggle.isOn = true;
                    OnCoursePaymentToggleChange(true);
                }
                else if (rechargeSuc.Isofflinecharge == 1)
                {
                    mOfflinePaymentToggle.isOn = true;
                    OnOfflinePaymentToggleChange(true);
                }
                else if (rechargeSuc.Iscloudcharge == 1)
                {
                    mMedicalPaymentToggle.isOn = true;
                    OnMedicalPaymentToggleChange(true);
                }
            }
            GameObjectTool.SetActiveSelf(mRechargeSign, true);
            // A Rechargecount above 0 gets a renewal label, with the points variant when Isgift is
            // 1. Otherwise the first-recharge label is used, replaced by a purchase label for
            // people type 3.
            if (rechargeSuc.Rechargecount > 0)
            {
                if (rechargeSuc.Isgift == 1)
                {
                    mRechargeSignText.SetText("续费-赚积分");
                }
                else
                {
                    mRechargeSignText.SetText("续费");
                }
                mRechargeSignText.SetText(rechargeSuc.Isgift == 1 ? "续费-赚积分" : "续费");
            }
            else
            {
                mRechargeSignText.SetText("首次充值");
                if (rechargeSuc.People.Peopletype == 3)
                {
                    mRechargeSignText.SetText("购买");//家庭 特殊处理
                }
            }

            // Converts the reply's people type to a dropdown index, for example type 3 to index 2.
            // The dropdown is then locked.
            TypeItemDropdown.value = rechargeSuc.People.Peopletype - 1;
            TypeItemDropdown.enabled = false;

            // People type 3 renames the course payment toggle; every other type keeps the
            // course-payment label.
            if (rechargeSuc.People.Peopletype == 3)
            {
                mCoursePaymentText.SetText("购买缴费");
            }
            else
            {
                mCoursePaymentText.SetText("疗程缴费");
            }
            CardInputField.text = rechargeSuc.Loginname;
            CardInputField.enabled = false;

            GameObjectTool.SetActiveSelf(mBindDoctorGO, true);
            // An empty doctor list leaves the dropdown cleared with no options, and its enabled
            // state is left unchanged.
            RepeatedField<DoctorList> doctorlist = rechargeSuc.Doctorlist;
            int size = doctorlist.Count;

            BindDoctorDropdown.ClearOptions();
            if (size > 0)
            {
                var dataList = new List<TMP_Dropdown.OptionData>(doctorlist.Count);
                int selectedIndex = 0;
                for (int i = 0, length = size; i < length; i++)
                {
                    DoctorList doctorList = doctorlist[i];
                    dataList.Add(new TMP_Dropdown.OptionData(doctorList.Doctorname));
                    // The entry whose Doctorid matches the reply is selected. If several match,
                    // the last one wins; if none match, index 0 stays selected.
                    if (doctorList.Doctorid == rechargeSuc.Doctorid)
                    {
                        selectedIndex = i;
                    }
                }

                BindDoctorDropdown.AddOptions(dataList);
                // The dropdown stays editable only while Doctorid is 0 or below, meaning no doctor
                // is bound yet. Once one is bound, it is locked.
                BindDoctorDropdown.value = selectedIndex;
                //绑定医生 - 0表示未选择 游戏端只能选择一个医生 选择完成就不能再选择了。。。
                BindDoctorDropdown.enabled = rechargeSuc.Doctorid <= 0;
            }
            //续费特殊提示 赚积分
            GameObjectTool.SetActiveSelf(mRenewalTipPanel, true);
            // Isgift 1 shows the sign and a tip with the gift points filled in from Giftcount. Any
            // other value shows a general check-your-details tip.
            if (rechargeSuc.Isgift == 1)
            {
                GameObjectTool.SetActiveSelf(mRenewalTipSign, true);
                mRenewalTipPanelText.SetText($"续费专享:今日续费即赠送{rechargeSuc.Giftcount}积分（仅弱视/双眼视）");
            }
            else
            {
                GameObjectTool.SetActiveSelf(mRenewalTipSign, false);
                mRenewalTipPanelText.SetText("请您认真核对界面信息，确认无误后再进行后续操作");
            }

            // The payload joins id and type with a colon. For example, Peopleid 1001 and type 2
            // produce "1001:2".
            PanelEventsCenter.sNotifier.DispatchCmd("EVENT_REFRESH_RECHARGE_RECORD_HISTORY", $"{mRechargeSuc.People.Peopleid}:{mRechargeSuc.People.Peopletype}");
        }

        //充值时也会走
        public void RefreshRechargeOrder(ChargeOrder chargeOrder)
        {
            // A non-blank Errormsg shows a tip and ends here: no success handling, no polling and
            // no forwarding to the sub-view.
            if (!string.IsNullOrWhiteSpace(chargeOrder.Errormsg))
            {
                CommonTools.OneBtnTip(chargeOrder.Errormsg);
                return;
            }

            // A status of 1 runs the success steps immediately. The polling check below still runs
            // independently of this result.
            if (chargeOrder.Ostatus == 1)
            {
                DoRechargeSuccAfter(chargeOrder);
            }

            //每2s轮询一次是否充值成功==微信扫码
            if (chargeOrder.Chargetype == 2 || chargeOrder.Chargetype == 4)
            {
                // For charge types 2 and 4, a copy carrying only the people fields, the order
                // number and the recharge-user fields is kept for OnLoopRequest to resend on each
                // tick.
                mLoopRequestChargeOrderReq = new ChargeOrder()
                {
                    People = new EmptyReturn()
                    {
                        Userid = chargeOrder.People.Userid,
                        Peopletype = chargeOrder.People.Peopletype,
                        Peopleid = chargeOrder.People.Peopleid,
                    },
                    Ono = chargeOrder.Ono,

                    Rechargeuserid = chargeOrder.Rechargeuserid,
                    Rechargeuseridtype = chargeOrder.Rechargeuseridtype,
                };
                mLoopRequestChargeOrderTimeoutInfo = GTimer.InvokeRepeating(OnLoopRequest, 2, 200);
            }

            // Forwards the order to whichever sub-view type is current. If mCurrentPanel is null,
            // no sub-view sees the order.
            if (mCurrentPanel is RechargeNewLeftCoursePaymentItemView) //线上交费
            {
                mCoursePaymentItemView.RefreshRechargeOrder(chargeOrder);
            }
            else if (mCurrentPanel is RechargeNewLeftOfflinePaymentItemView) //线下交费
            {
                mOfflinePaymentItemView.RefreshRechargeOrder(chargeOrder);
            }
            else if (mCurrentPanel is RechargeNewLeftMedicalPaymentItemView) //临床交费
            {
                mMedicalPaymentItemView.RefreshRechargeOrder(chargeOrder);
            }
        }

        /// <summary>
        /// Rechecks Ostatus so it acts only on status 1. It shows a success tip, dispatches the
        /// user-main and record-history refresh events, and then resends the people search so
        /// remaining counts shown from the next RechargeSuc are up to date.
        /// </summary>
        private void DoRechargeSuccAfter(ChargeOrder chargeOrder)
        {
            if (chargeOrder.Ostatus == 1)
            {
                CommonTools.OneBtnTip("充值成功");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_REFRESH", null);
                PanelEventsCenter.sNotifier.DispatchCmd("EVENT_REFRESH_RECHARGE_RECORD_HISTORY",
                    $"{chargeOrder.People.Peopleid}:{chargeOrder.People.Peopletype}");

                //刷新充值详情 缴费后剩余次数
                string cardNo = CardInputField.text;
                int typeItemValue = TypeItemDropdown.value + 1;

                EmptyReturn emptyReturn = new EmptyReturn()
                {
                    Userid = chargeOrder.People.Userid,
                    Peopleid = cardNo,
                    Peopletype = typeItemValue,
                };
                NetWorkManager.Instance.SendCmd((ushort)A_CMD_CHARGE.CMD_CHARGE_SEARCH_PEOPLE_POINT_1,
                    (ushort)A_CMD_CHARGE.CMD_CHARGE_SEARCH_PEOPLE_POINT_2, emptyReturn);
            }
        }

        /// <summary>
        /// Timer callback. It sends an order-state request with the stored copy, or cancels the
        /// timer when that copy has been cleared.
        /// </summary>
        private void OnLoopRequest(TimeoutInfo info)
        {
            if (mLoopRequestChargeOrderReq == null)
            {
                GTimer.DelTimeout(mLoopRequestChargeOrderTimeoutInfo);
                mLoopRequestChargeOrderTimeoutInfo = null;
                return;
            }
            NetWorkManager.Instance.SendCmd((ushort)A_CMD_CHARGE.CMD_CHARGE_GET_ORDER_STATE_POINT_1,
                (ushort)A_CMD_CHARGE.CMD_CHARGE_GET_ORDER_STATE_POINT_2, mLoopRequestChargeOrderReq);
        }

        /// <summary>
        /// A non-blank Errormsg shows a tip and stops. Only status 1 does anything further: success
        /// steps, stopping the poll, and a QR-success notice when the course view is current.
        /// </summary>
        public void RefreshSearch(ChargeOrder chargeOrder)
        {
            if (!string.IsNullOrWhiteSpace(chargeOrder.Errormsg))
            {
                CommonTools.OneBtnTip(chargeOrder.Errormsg);
                return;
            }

            if (chargeOrder.Ostatus == 1)
            {
                DoRechargeSuccAfter(chargeOrder);

                // Clearing both the request and the timer ensures no further order-state requests
                // go out after success.
                mLoopRequestChargeOrderReq = null;
                GTimer.DelTimeout(mLoopRequestChargeOrderTimeoutInfo);
                mLoopRequestChargeOrderTimeoutInfo = null;

                if (mCurrentPanel is RechargeNewLeftCoursePaymentItemView) //线上交费
                {
                    (mCurrentPanel as RechargeNewLeftCoursePaymentItemView).RefreshQRSucc();
                }
            }
        }

        /// <summary>
        /// Only state 0 is handled, and it stops polling; every other value is ignored.
        /// </summary>
        public void ChangeLoopRequestRecharge(int state)
        {
            //0结束轮询
            if (state == 0)
            {
                mLoopRequestChargeOrderReq = null;
                GTimer.DelTimeout(mLoopRequestChargeOrderTimeoutInfo);
                mLoopRequestChargeOrderTimeoutInfo = null;
            }
        }
    }
}
