/*
 * Medical payment sub-view: lets the user choose a recharge count from fixed presets or type a
 * custom number, asks for confirmation, then sends a charge-order command with Chargetype 1. The
 * parent RechargeNewLeftItemView constructs it with itself and feeds it data through the two
 * SetParams overloads. The parent then calls InitView and InitEvent, and shows or hides this view
 * through the IPanel methods when its toggle changes. OnShow resets the count choice and displays
 * the remaining count from the stored RechargeSuc.
 */
using IxriTro.Account;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RechargeNewLeftMedicalPaymentItemView : IPanel
    {
        public GameObject Root { get; private set; }

        private GameObject mMedicalPayment;
        private TMP_Dropdown mRechargeTimesDropItem;
        private TextMeshProUGUI mLeftTimesText;
        private GameObject mRechargeTimesItemGO;
        private TMP_InputField mRechargeTimesInputField;
        private Toggle mMedicalCreateVirtualCardToggle;
        private Button mMedicalSureButton;

        /// <summary>
        /// Provides the user, people type and people id for the order's People block.
        /// </summary>
        private UserItemSuc mUserItemSuc;
        /// <summary>
        /// Provides the doctor, the recharge user id and the remaining count. It must be set before
        /// OnShow or a confirmed order.
        /// </summary>
        private RechargeSuc mRechargeSuc;

        /// <summary>
        /// Used to read the parent's type dropdown when filling the order's recharge-user type.
        /// </summary>
        private RechargeNewLeftItemView mRechargeNewLeftItemView;
        public RechargeNewLeftMedicalPaymentItemView(RechargeNewLeftItemView leftItemView)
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
            mRechargeTimesDropItem = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "RechargeTimesDropItem/TimesDropdown");
            mLeftTimesText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "RechargeTimesDropItem/LeftTimesText");
            mRechargeTimesItemGO = GameObjectTool.FindChildObj(Root, "RechargeTimesItem");
            mRechargeTimesInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "RechargeTimesItem/InputField");
            mMedicalCreateVirtualCardToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "CreateVirtualCardToggle");
            mMedicalSureButton = GameObjectTool.GetChildUIScript<Button>(Root, "SureButton");
            
            // Hidden from view, yet the order still reads this toggle's isOn for Isvirtualcard.
            GameObjectTool.SetActiveSelf(mMedicalCreateVirtualCardToggle.gameObject, false);//暂时就先隐藏不要了
            mRechargeTimesDropItem.ClearOptions();
            // Indexes 0–4 must match the switch in OnSureClick. Index 5 is the custom entry, which
            // reveals the input field.
            mRechargeTimesDropItem.AddOptions(new System.Collections.Generic.List<TMP_Dropdown.OptionData>()
            {
                new TMP_Dropdown.OptionData("10次"),
                new TMP_Dropdown.OptionData("15次"),
                new TMP_Dropdown.OptionData("30次"),
                new TMP_Dropdown.OptionData("60次"),
                new TMP_Dropdown.OptionData("90次"),
                new TMP_Dropdown.OptionData("自定义"),
            });
        }

        public void InitEvent()
        {
            mRechargeTimesDropItem.onValueChanged.AddListener(OnRechargeTimesDropItemChange);
            mMedicalSureButton.onClick.AddListener(OnSureClick);


        }

        /// <summary>
        /// The custom-count input row is visible only while index 5 is selected.
        /// </summary>
        private void OnRechargeTimesDropItemChange(int arg0)
        {
            Logger.Log(($"OnRechargeTimesDropItemChange arg0=={arg0},{mRechargeTimesItemGO.activeSelf}"));
            GameObjectTool.SetActiveSelf(mRechargeTimesItemGO, arg0 == 5);
        }

        private void OnSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("点击确定充值============================>");
            int times = 0;
            // Custom entry: text that does not parse becomes 0. For example, "abc" gives 0, which
            // the range check rejects.
            if (mRechargeTimesDropItem.value == 5)
            {
                if (!int.TryParse(mRechargeTimesInputField.text, out times))
                {
                    times = 0;
                }
            }
            else
            {
                // Maps a preset index to its count; for example, index 2 gives 30.
                times = mRechargeTimesDropItem.value;
                switch (times) //"10次","15次","30次","60次","90次"
                {
                    case 0:
                        times = 10;
                        break;
                    case 1:
                        times = 15;
                        break;
                    case 2:
                        times = 30;
                        break;
                    case 3:
                        times = 60;
                        break;
                    case 4:
                        times = 90;
                        break;
                }
            }
            
            // Only counts from 1 to 10000 go further; anything else shows a tip and sends nothing.
            if (times <= 0 || times > 10000)
            {
                CommonTools.OneBtnTip("充值次数异常");
                return;
            }

            // The order is built and sent only when the user confirms the dialog.
            CommonTools.TwoBtnTip($"是否确认进行{times}次的充值?", delegate
            {
                ChargeOrder chargeOrder = new ChargeOrder()
	            {
		            People = new EmptyReturn()
		            {
			            Userid = mUserItemSuc.Userid,
			            Peopletype = mUserItemSuc.Peopletype,
                        Peopleid = mUserItemSuc.Peopleid,
		            },
		            Ocardnum = times,
                    Oaddtime = (int)GameTool.GetCurrentTimestamp(),
		            Chargetype = 1, //1充值卡 2微信 4支付宝
		            Doctorid = mRechargeSuc.Doctorid,
		            Doctorname = mRechargeSuc.Doctorname,
		            Isvirtualcard = mMedicalCreateVirtualCardToggle.isOn ? 1 : 0,
	            };
                // Recharge-user type is the parent dropdown index plus 1, and the recharge user id
                // comes from the RechargeSuc. Both SetParams overloads must therefore have run.
                int typeItemValue = mRechargeNewLeftItemView.TypeItemDropdown.value + 1;
                chargeOrder.Rechargeuseridtype = typeItemValue;
                chargeOrder.Rechargeuserid = mRechargeSuc.People.Peopleid.ToString();
                NetWorkManager.Instance.SendCmd((ushort)A_CMD_CHARGE.CMD_CHARGE_ORDER_POINT_1, (ushort)A_CMD_CHARGE.CMD_CHARGE_ORDER_POINT_2, chargeOrder);
            });
        }

        public void OnShow()
        {
            Root.SetActive(true);
            // Resets the selection to the first preset and hides the custom input. Hiding it
            // explicitly covers the case where the value was already 0, because then no change
            // event fires.
            mRechargeTimesDropItem.value = 0;
            GameObjectTool.SetActiveSelf(mRechargeTimesItemGO, false);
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
        

        public void Refresh(RechargeSuc rechargeSuc)
        {
            // A null RechargeSuc is logged and the remaining-count text is left unchanged.
            if (rechargeSuc == null)
            {
                Logger.Log("Refresh rechargeSuc==null return");
                return;
            }
            mLeftTimesText.SetText($"剩余{rechargeSuc.Hospitalovercount}次");
        }

        public void Init()
        {
        }

        public bool Update()
        {
            return true;
        }

        /// <summary>
        /// Only shows a non-blank Errormsg as a tip. Success handling and polling are done by the
        /// parent view.
        /// </summary>
        public void RefreshRechargeOrder(ChargeOrder chargeOrder)
        {
            if (!string.IsNullOrWhiteSpace(chargeOrder.Errormsg))
            {
                CommonTools.OneBtnTip(chargeOrder.Errormsg);
                return;
            }
        }
    }
}
