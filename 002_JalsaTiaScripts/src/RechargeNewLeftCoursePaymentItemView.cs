/*
 * Drives a recharge form inside a scroll view. It shows the plans, device field and delivery
 * options allowed for the person type in a RechargeSuc, builds a ChargeOrder from the user's
 * choices and sends it to the server, then turns the order reply into a payment QR code. The
 * expected order is InitView, InitEvent, SetParams, then OnShow, which calls Refresh. After that,
 * the Sure button sends the order, RefreshRechargeOrder takes the reply and starts the
 * RequestQrCodeUrl coroutine, and RefreshQRSucc resets after payment. mCurChoisePlanIndex and
 * mExternalRefNumber carry state across these steps: the plan the QR was built for and the order
 * number that a QR reply must match.
 */
using Google.Protobuf;
using IxriTro.Account;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using ZXing;
using ZXing.QrCode;
namespace JalsaTia.Scripts
{
    /// <summary>
    /// Holds no Unity component of its own; it works on child objects of Root found by path in
    /// InitView, so every control field below stays null until InitView runs.
    /// </summary>
    public class RechargeNewLeftCoursePaymentItemView : IPanel
    {
        /// <summary>
        /// Assigned in InitView and must hold a ScrollRect, because the delivery handlers and the
        /// QR coroutine rebuild the layout of its content.
        /// </summary>
        public GameObject Root { get; private set; }
        /// <summary>
        /// Key passed to UIStartCoroutine when RefreshRechargeOrder starts RequestQrCodeUrl.
        /// </summary>
        private const string QR_CODE_URL_IENUMERATOR = "QR_CODE_URL_IENUMERATOR";

        //设备输入
        private GameObject mDevicesItemGO;
        /// <summary>
        /// Copied into ChargeOrder.Device only for person type 3, and cleared on every OnShow.
        /// </summary>
        private TMP_InputField mDevicesItemInputField;
        //选项
        private GameObject mPlanItemGO;
        /// <summary>
        /// Plan toggles 1 to 3 map to different prices per person type: for type 1, the
        /// Onlinemonth, Onlinecharge and Onlinelifetime amounts; for type 3, the pro and pro-plus
        /// amounts; type 2 uses plan 1 only.
        /// </summary>
        private Toggle mPlan1Toggle;
        private TextMeshProUGUI mPlan1ContentText;
        private Toggle mPlan2Toggle;
        private TextMeshProUGUI mPlan2ContentText;
        private Toggle mPlan3Toggle;
        private TextMeshProUGUI mPlan3ContentText;
        //购买相关
        private GameObject mDeliveryItemGO;
        /// <summary>
        /// 购买的话还必须要选择是自取还是怎么着
        /// </summary>
        private Toggle mDeliveryItemSelfPickToggle;
        /// <summary>
        /// Turning it on opens the address panel and prefills name and phone from mUserItemSuc.
        /// </summary>
        private Toggle mDeliveryItemLogisticsToggle;
        //购买物流才显示地址填写
        private GameObject mAddressPanel;
        /// <summary>
        /// Read, and checked for blank text, only when the logistics toggle is on for person type
        /// 3.
        /// </summary>
        private TMP_InputField mAddressNameInputField;
        private TMP_InputField mAddressTellInputField;
        /// <summary>
        /// The three dropdowns are chained: their options come from mProvinceList, mCityList and
        /// mAreaList, and a province or city change rebuilds the lists below it.
        /// </summary>
        private TMP_Dropdown mAddressProvinceDropdown;
        private TMP_Dropdown mAddressCityDropdown;
        private TMP_Dropdown mAddressAreaDropdown;
        private TMP_InputField mAddressDetailInputField;
        //支付方式
        private GameObject mRechargeMethodItemGO;
        private Toggle mWeChatToggle;
        private Toggle mAliPayToggle;
        /// <summary>
        /// 二维码结构
        /// </summary>
        private GameObject mQR;
        /// <summary>
        /// 发起二维码支付需要的外部参考号
        /// </summary>
        string mExternalRefNumber = string.Empty;
        /// <summary>
        /// Receives a new 160 by 160 texture holding the QR code each time a matching reply
        /// arrives.
        /// </summary>
        private RawImage mRawImage;
        private TextMeshProUGUI mTipText;
        //创建虚拟协议
        private GameObject mCreateVirtualCard;
        /// <summary>
        /// Its isOn sets Isvirtualcard to 1 or 0 in the order, even though OnShow hides its
        /// section.
        /// </summary>
        private Toggle mCreateVirtualCardToggle;

        //确定按钮
        private Button mSureButton;
        /// <summary>
        /// Source of the name and phone prefilled when logistics delivery is chosen; it must be set
        /// through SetParams before that toggle turns on.
        /// </summary>
        private IxriTro.Account.UserItemSuc mUserItemSuc;
        /// <summary>
        /// Prices, ids and gift data for the current person; Refresh lays out the form from it and
        /// OnSureButtonClick copies values from it into the order.
        /// </summary>
        private RechargeSuc mRechargeSuc;

        /// <summary>
        /// Its TypeItemDropdown index plus one gives the person type the order is built for.
        /// </summary>
        private RechargeNewLeftItemView mRechargeNewLeftItemView;


        /// <summary>
        /// 返回的省市区的名字列表
        /// </summary>
        private List<string> mProvinceList;
        /// <summary>
        /// Cities of the selected province and areas of the selected city, kept in step with the
        /// dropdowns so that handlers can index them by dropdown value.
        /// </summary>
        private List<string> mCityList;
        private List<string> mAreaList;
        /// <summary>
        /// 0-未选择 1/2/3-对应套餐
        /// 记录当前获取支付相关二维码选中的 哪一个套餐
        /// </summary>
        private int mCurChoisePlanIndex;


        /// <summary>
        /// Only stores the owning view; no UI lookup happens until InitView.
        /// </summary>
        public RechargeNewLeftCoursePaymentItemView(RechargeNewLeftItemView leftItemView)
        {
            mRechargeNewLeftItemView = leftItemView;
        }

        /// <summary>
        /// 收货地址信息参数
        /// </summary>
        /// <param name="itemSuc"></param>

        public void SetParams(IxriTro.Account.UserItemSuc itemSuc)
        {
            // Must run before the logistics toggle turns on, since that handler reads
            // mUserItemSuc.
            mUserItemSuc = itemSuc;
        }
        /// <summary>
        /// 充值按钮请求的返回
        /// </summary>
        /// <param name="rechargeSuc"></param>
        public void SetParams(IxriTro.Account.RechargeSuc rechargeSuc)
        {
            // Only stores the value; OnShow passes it on to Refresh, so it must be set before the
            // form is shown.
            mRechargeSuc = rechargeSuc;
        }


        /// <summary>
        /// Finds every control by its path under the given object, so a renamed or moved child
        /// leaves its field null. It then seeds the address dropdowns with all provinces, the
        /// cities of province 0 and the areas of that province's first city. Indexing [0] requires
        /// each of those lists to be non-empty.
        /// </summary>
        public void InitView(GameObject parent)
        {
            Root = parent;


            mDevicesItemGO = GameObjectTool.FindChildObj(Root, "Viewport/Content/DevicesItem");
            mDevicesItemInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Viewport/Content/DevicesItem/InputField");


            mPlanItemGO = GameObjectTool.FindChildObj(Root, "Viewport/Content/PlanItem");
            mPlan1Toggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/PlanItem/ToggleGroup/ItemToggle1");
            mPlan1ContentText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Viewport/Content/PlanItem/ToggleGroup/ItemToggle1/ContentText");
            mPlan2Toggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/PlanItem/ToggleGroup/ItemToggle2");
            mPlan2ContentText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Viewport/Content/PlanItem/ToggleGroup/ItemToggle2/ContentText");
            mPlan3Toggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/PlanItem/ToggleGroup/ItemToggle3");
            mPlan3ContentText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Viewport/Content/PlanItem/ToggleGroup/ItemToggle3/ContentText");

            mDeliveryItemGO = GameObjectTool.FindChildObj(Root, "Viewport/Content/DeliveryItem");
            mDeliveryItemSelfPickToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/DeliveryItem/PartLock/ToggleGroup/SelfPickToggle");
            mDeliveryItemLogisticsToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/DeliveryItem/PartLock/ToggleGroup/LogisticsToggle");
            mAddressPanel = GameObjectTool.FindChildObj(Root, "Viewport/Content/DeliveryItem/AddressPanel");
            mAddressNameInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Viewport/Content/DeliveryItem/AddressPanel/NameItem/InputField");
            mAddressTellInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Viewport/Content/DeliveryItem/AddressPanel/TelItem/InputField");
            mAddressProvinceDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/DeliveryItem/AddressPanel/ProvinceItem/TypeDropdown");
            mAddressCityDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/DeliveryItem/AddressPanel/CityItem/TypeDropdown");
            mAddressAreaDropdown = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/DeliveryItem/AddressPanel/DistrictItem/TypeDropdown");
            mAddressDetailInputField = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Viewport/Content/DeliveryItem/AddressPanel/DetailItem/InputField");

            //扫码支付
            mRechargeMethodItemGO = GameObjectTool.FindChildObj(Root, "Viewport/Content/RechargeMethodItem");
            mWeChatToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/RechargeMethodItem/PartLock/ToggleGroup/WXToggle");
            mAliPayToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/RechargeMethodItem/PartLock/ToggleGroup/ZFBToggle");
            mQR = GameObjectTool.FindChildObj(Root, "Viewport/Content/RechargeMethodItem/QR");
            mRawImage = GameObjectTool.GetChildUIScript<RawImage>(Root, "Viewport/Content/RechargeMethodItem/QR/RawImage");
            mTipText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Viewport/Content/RechargeMethodItem/QR/TipText");

            mCreateVirtualCard = GameObjectTool.FindChildObj(Root, "Viewport/Content/CreateVirtualCard");
            mCreateVirtualCardToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Viewport/Content/CreateVirtualCard/CreateVirtualCardToggle");

            mSureButton = GameObjectTool.GetChildUIScript<Button>(Root, "Viewport/Content/SureButtonContent/SureButton");

            mAddressProvinceDropdown.ClearOptions();
            mProvinceList = Address.Instance.ProvinceList;
            mAddressProvinceDropdown.AddOptions(mProvinceList);

            mAddressCityDropdown.ClearOptions();
            mCityList = Address.Instance.GetCityList(mProvinceList[0]);
            mAddressCityDropdown.AddOptions(mCityList);

            mAddressAreaDropdown.ClearOptions();
            mAreaList = Address.Instance.GetCountyList(mProvinceList[0], mCityList[0]);
            mAddressAreaDropdown.AddOptions(mAreaList);
        }


        /// <summary>
        /// Must run after InitView. Each call adds another listener to every control, so calling it
        /// twice makes each handler run twice per change. The payment-method and virtual-card
        /// toggles get no listener.
        /// </summary>
        public void InitEvent()
        {
            mDeliveryItemSelfPickToggle.onValueChanged.AddListener(OnDeliveryItemSelfPickToggleChange);
            mDeliveryItemLogisticsToggle.onValueChanged.AddListener(OnDeliveryItemLogisticsToggleChange);

            mPlan1Toggle.onValueChanged.AddListener(OnPlan1ToggleChange);
            mPlan2Toggle.onValueChanged.AddListener(OnPlan2ToggleChange);
            mPlan3Toggle.onValueChanged.AddListener(OnPlan3ToggleChange);
            mAddressProvinceDropdown.onValueChanged.AddListener(OnAddressProvinceDropdownChange);
            mAddressCityDropdown.onValueChanged.AddListener(OnAddressCityDropdownChange);

            mSureButton.onClick.AddListener(OnSureButtonClick);
        }



        /// <summary>
        /// Rebuilds both lower lists for the new province and takes the areas of its first city,
        /// because that city is the first option of the rebuilt list. For example, index 2 loads
        /// the cities of mProvinceList[2] and the areas of that province's city at position 0.
        /// </summary>
        private void OnAddressProvinceDropdownChange(int index)
        {
            mAddressCityDropdown.ClearOptions();
            mCityList = Address.Instance.GetCityList(mProvinceList[index]);
            mAddressCityDropdown.AddOptions(mCityList);

            mAddressAreaDropdown.ClearOptions();
            mAreaList = Address.Instance.GetCountyList(mProvinceList[index], mCityList[0]);
            mAddressAreaDropdown.AddOptions(mAreaList);
        }

        /// <summary>
        /// Uses the province dropdown's current value together with mCityList, which the province
        /// handler keeps in step, to fetch the areas of the chosen city.
        /// </summary>
        private void OnAddressCityDropdownChange(int index)
        {
            mAddressAreaDropdown.ClearOptions();
            mAreaList = Address.Instance.GetCountyList(mProvinceList[mAddressProvinceDropdown.value], mCityList[index]);
            mAddressAreaDropdown.AddOptions(mAreaList);
        }

        /// <summary>
        /// Runs when the toggle turns on and when it turns off. If the toggled plan is the one the
        /// current QR was made for, nothing happens. Otherwise the plan index is cleared, the
        /// payment section with the QR is hidden, and EVENT_CHANGE_LOOP_REQUEST_RECHARGE is
        /// dispatched with 0. For example, with index 2, turning plan 1 on resets the index to 0
        /// and hides the QR.
        /// </summary>
        private void OnPlan1ToggleChange(bool arg0)
        {
            if (mCurChoisePlanIndex == 1)
                return;
            mCurChoisePlanIndex = 0;
            mRechargeMethodItemGO.SetActive(false);
            PanelEventsCenter.sNotifier.DispatchCmdInt("EVENT_CHANGE_LOOP_REQUEST_RECHARGE", 0);
        }
        /// <summary>
        /// Same rule as OnPlan1ToggleChange, applied to plan 2.
        /// </summary>
        private void OnPlan2ToggleChange(bool arg0)
        {
            if (mCurChoisePlanIndex == 2)
                return;
            mCurChoisePlanIndex = 0;
            mRechargeMethodItemGO.SetActive(false);
            PanelEventsCenter.sNotifier.DispatchCmdInt("EVENT_CHANGE_LOOP_REQUEST_RECHARGE", 0);
        }
        /// <summary>
        /// Same rule as OnPlan1ToggleChange, applied to plan 3.
        /// </summary>
        private void OnPlan3ToggleChange(bool arg0)
        {
            if (mCurChoisePlanIndex == 3)
                return;
            mCurChoisePlanIndex = 0;
            mRechargeMethodItemGO.SetActive(false);
            PanelEventsCenter.sNotifier.DispatchCmdInt("EVENT_CHANGE_LOOP_REQUEST_RECHARGE", 0);
        }


        /// <summary>
        /// Builds one ChargeOrder from mRechargeSuc and the form and sends it; the QR follows later
        /// through RefreshRechargeOrder. It also records in mCurChoisePlanIndex which plan the
        /// order is for, so a later change event from that same plan toggle keeps the QR.
        /// </summary>
        private void OnSureButtonClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Dropdown index 0 gives type 1, index 1 gives type 2 and index 2 gives type 3. The
            // branches below choose plans and prices by this value, not by the People.Peopletype
            // that Refresh used for the layout.
            int rechargeUserIdType = mRechargeNewLeftItemView.TypeItemDropdown.value + 1;
            // Fields shared by every type; Chargetype starts at 2 and only the type 3 branch
            // changes it.
            ChargeOrder chargeOrder = new ChargeOrder
            {
                People = new EmptyReturn
                {
                    Userid = mRechargeSuc.People.Userid,
                    Peopletype = rechargeUserIdType,
                    Peopleid = mRechargeSuc.People.Peopleid

                },
                Opaymethod = "adapay",
                Oaddtime = (int)GameTool.GetCurrentTimestamp(),
                Chargetype = 2,
                Isgift = mRechargeSuc.Isgift,
                Giftcount = mRechargeSuc.Giftcount,
                Doctorid = mRechargeSuc.Doctorid,
                Doctorname = mRechargeSuc.Doctorname,
                Isvirtualcard = mCreateVirtualCardToggle.isOn ? 1 : 0
            };
            chargeOrder.Rechargeuseridtype = rechargeUserIdType;
            chargeOrder.Rechargeuserid = mRechargeSuc.People.Peopleid.ToString();
            chargeOrder.Ocardnum = 1;
            // Type 1 takes the first toggle found on, checked in order 1, 2, 3. Originalprice is
            // that plan's base amount and Ototalfee its now amount.
            if (rechargeUserIdType == 1)
            {
                if (mPlan1Toggle.isOn)
                {
                    mCurChoisePlanIndex = 1;
                    chargeOrder.Otitle = "弱视月卡";
                    chargeOrder.Originalprice = mRechargeSuc.Onlinemonthchargeamount;
                    chargeOrder.Ototalfee = mRechargeSuc.Onlinemonthchargeamountnow;
                    chargeOrder.OcardType = 1;
                    chargeOrder.Chargemethodtype = 2;
                }
                else if (mPlan2Toggle.isOn)
                {
                    mCurChoisePlanIndex = 2;
                    chargeOrder.Otitle = "弱视季卡";
                    chargeOrder.Originalprice = mRechargeSuc.Onlinechargeamount;
                    chargeOrder.Ototalfee = mRechargeSuc.Onlinechargeamountnow;
                    chargeOrder.OcardType = 2;
                    chargeOrder.Chargemethodtype = 1;
                }
                else if (mPlan3Toggle.isOn)
                {
                    mCurChoisePlanIndex = 3;
                    chargeOrder.Otitle = "弱视终身卡";
                    chargeOrder.Originalprice = mRechargeSuc.Onlinelifetimechargeamount;
                    chargeOrder.Ototalfee = mRechargeSuc.Onlinelifetimechargeamountnow;
                    chargeOrder.OcardType = 2;
                    chargeOrder.Chargemethodtype = 3;
                }
            }
            else if (rechargeUserIdType == 2)
            {
                // Type 2 ignores the toggles and always orders plan 1 at the month amounts, which
                // matches Refresh showing only plan 1 for this type.
                chargeOrder.Otitle = "双眼视疗程卡";
                mCurChoisePlanIndex = 1;
                chargeOrder.Originalprice = mRechargeSuc.Onlinemonthchargeamount;
                chargeOrder.Ototalfee = mRechargeSuc.Onlinemonthchargeamountnow;
                chargeOrder.OcardType = 1;
                chargeOrder.Chargemethodtype = 1;
            }
            else if (rechargeUserIdType == 3)
            {
                chargeOrder.Chargetype = 4;//家庭版充值是4
                // Type 3 offers plans 1 and 2 only; both use OcardType 5 and differ in
                // Chargemethodtype, 4 or 5.
                if (mPlan1Toggle.isOn)
                {
                    mCurChoisePlanIndex = 1;
                    chargeOrder.Otitle = "灵睱家庭版Pro版";
                    chargeOrder.Originalprice = mRechargeSuc.Onlineprochargeamount;
                    chargeOrder.Ototalfee = mRechargeSuc.Onlineprochargeamountnow;
                    chargeOrder.OcardType = 5;
                    chargeOrder.Chargemethodtype = 4;
                }
                else if (mPlan2Toggle.isOn)
                {
                    mCurChoisePlanIndex = 2;
                    chargeOrder.Otitle = "灵睱家庭版Pro+版";
                    chargeOrder.Originalprice = mRechargeSuc.Onlinepropluschargeamount;
                    chargeOrder.Ototalfee = mRechargeSuc.Onlinepropluschargeamountnow;
                    chargeOrder.OcardType = 5;
                    chargeOrder.Chargemethodtype = 5;
                }
                // Device text and delivery kind are sent for either plan; Deliverytype is 1 when
                // self pick is on, otherwise 2.
                chargeOrder.Device = mDevicesItemInputField.text;
                chargeOrder.Deliverytype = mDeliveryItemSelfPickToggle.isOn ? 1 : 2;

                if (mDeliveryItemLogisticsToggle.isOn)
                {
                    chargeOrder.Receiver = mAddressNameInputField.text;
                    chargeOrder.Receiverphone = mAddressTellInputField.text;
                    // Names are looked up again from Address.Instance by the dropdown indices, so
                    // they match the lists the dropdowns were filled from.
                    string province = Address.Instance.ProvinceList[mAddressProvinceDropdown.value];
                    chargeOrder.Province = province;
                    string city = Address.Instance.GetCityList(province)[mAddressCityDropdown.value];
                    chargeOrder.City = city;
                    string district = Address.Instance.GetCountyList(province, city)[mAddressAreaDropdown.value];
                    chargeOrder.District = district;
                    chargeOrder.Address = mAddressDetailInputField.text;
                    // Only receiver, phone and detail text are checked. If any of them is blank,
                    // the tip shows and the method returns before the loading panel opens or
                    // anything is sent.
                    if (string.IsNullOrWhiteSpace(chargeOrder.Receiver) ||
                        string.IsNullOrWhiteSpace(chargeOrder.Receiverphone) ||
                        string.IsNullOrWhiteSpace(chargeOrder.Address))
                    {
                        CommonTools.OneBtnTip("请正确填写界面信息");
                        return;
                    }
                }
            }
            // The loading panel opened here is closed by RefreshRechargeOrder on an error reply,
            // or by RequestQrCodeUrl once the web request ends.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN", LoadingPanelParam.Get().Init("正在请求支付信息，请稍后", 0.6f, 200));
            BaseNetWorkManager<NetWorkManager>.Instance.SendCmd(10601, 20601, chargeOrder);
        }

        /// <summary>
        /// Self pick on hides the address panel and self pick off shows it; the forced rebuild
        /// makes the scroll content's height follow at once.
        /// </summary>
        private void OnDeliveryItemSelfPickToggleChange(bool arg0)
        {
            mAddressPanel.SetActiveSelf(!arg0);
            //跟随高度变化
            LayoutRebuilder.ForceRebuildLayoutImmediate(Root.GetComponent<ScrollRect>().content);
        }

        /// <summary>
        /// Only the on case acts: it shows the panel and overwrites the name and phone fields with
        /// mUserItemSuc values every time. The off case does not hide the panel here.
        /// </summary>
        private void OnDeliveryItemLogisticsToggleChange(bool arg0)
        {
            if (arg0)
            {
                mAddressPanel.SetActiveSelf(true);
                mAddressNameInputField.text = mUserItemSuc.Name;
                mAddressTellInputField.text = mUserItemSuc.Telphone;
            }
            //跟随高度变化
            LayoutRebuilder.ForceRebuildLayoutImmediate(Root.GetComponent<ScrollRect>().content);
        }

        /// <summary>
        /// Hides the virtual card section and clears the device and detail text, then redraws from
        /// the stored mRechargeSuc; the name and phone fields are not cleared here.
        /// </summary>
        public void OnShow()
        {
            Root.SetActive(true);
            mCreateVirtualCard.SetActiveSelf(false);
            mDevicesItemInputField.text = "";
            mAddressDetailInputField.text = "";
            Refresh(mRechargeSuc);
        }
        /// <summary>
        /// IPanel members with nothing to do in this view.
        /// </summary>
        public void OnBack() { }
        public void OnHide()
        {
            Root.SetActive(false);
        }
        public void OnDestroy() { }
        public void Dispose() { }

        /// <summary>
        /// Stores the argument even when it is null; in that case it logs and returns, leaving the
        /// controls as they were. Otherwise it lays out the form by People.Peopletype, and types
        /// other than 1, 2 and 3 change nothing. Once InitEvent has run, setting isOn to a new
        /// value fires the plan and delivery handlers.
        /// </summary>
        public void Refresh(IxriTro.Account.RechargeSuc rechargeSuc)
        {
            mRechargeSuc = rechargeSuc;
            if (rechargeSuc == null)
            {
                Logger.Log("Refresh rechargeSuc==null return");
                return;
            }
            // Type 1 shows only the plan section. Each plan appears only when its now price is not
            // blank, and the shown ones are set on in order 1, 2, 3, so with all three prices
            // present plan 3 is set last.
            if (rechargeSuc.People.Peopletype == 1)
            {
                mDevicesItemGO.SetActiveSelf(false);
                mDeliveryItemGO.SetActiveSelf(false);
                mRechargeMethodItemGO.SetActiveSelf(false);
                mPlanItemGO.SetActiveSelf(true);
                if (!string.IsNullOrWhiteSpace(rechargeSuc.Onlinemonthchargeamountnow))
                {
                    mPlan1ContentText.SetText($"月卡\n￥{rechargeSuc.Onlinemonthchargeamountnow}(30次)");
                    mPlan1Toggle.gameObject.SetActiveSelf(true);
                    mPlan1Toggle.isOn = true;
                }
                else
                {
                    mPlan1Toggle.gameObject.SetActiveSelf(false);
                }
                if (!string.IsNullOrWhiteSpace(rechargeSuc.Onlinechargeamountnow))
                {
                    mPlan2ContentText.SetText($"季卡\n￥{rechargeSuc.Onlinechargeamountnow}(90次)");
                    mPlan2Toggle.gameObject.SetActiveSelf(true);
                    mPlan2Toggle.isOn = true;
                }
                else
                {
                    mPlan2Toggle.gameObject.SetActiveSelf(false);
                }
                if (!string.IsNullOrWhiteSpace(rechargeSuc.Onlinelifetimechargeamountnow))
                {
                    mPlan3ContentText.SetText($"VIP卡\n￥{rechargeSuc.Onlinelifetimechargeamountnow}");
                    mPlan3Toggle.gameObject.SetActiveSelf(true);
                    mPlan3Toggle.isOn = true;
                }
                else
                {
                    mPlan3Toggle.gameObject.SetActiveSelf(false);
                }
                return;
            }
            else if (rechargeSuc.People.Peopletype == 2)
            {
                // Type 2 shows plan 1 alone, labelled with the month now price, and hides plans 2
                // and 3 and the delivery and payment sections.
                mDevicesItemGO.SetActiveSelf(false);
                mPlanItemGO.SetActiveSelf(true);
                if (!string.IsNullOrWhiteSpace(rechargeSuc.Onlinemonthchargeamountnow))
                {
                    mPlan1ContentText.SetText($"30次卡\n￥{rechargeSuc.Onlinemonthchargeamountnow}");
                    mPlan1Toggle.gameObject.SetActiveSelf(true);
                    mPlan1Toggle.isOn = true;
                }
                else
                {
                    mPlan1Toggle.gameObject.SetActiveSelf(false);
                }
                mPlan2Toggle.gameObject.SetActiveSelf(false);
                mPlan3Toggle.gameObject.SetActiveSelf(false);
                mDeliveryItemGO.SetActiveSelf(false);
                mRechargeMethodItemGO.SetActiveSelf(false);
                return;
            }
            else if (rechargeSuc.People.Peopletype == 3)
            {
                // Type 3 shows the device field and plans 1 and 2 with the pro and pro-plus now
                // prices. It also resets the delivery section to self pick with the address panel
                // hidden.
                mDevicesItemGO.SetActiveSelf(true);
                mPlanItemGO.SetActiveSelf(true);
                if (!string.IsNullOrWhiteSpace(rechargeSuc.Onlineprochargeamountnow))
                {
                    mPlan1ContentText.SetText($"Pro\n￥{rechargeSuc.Onlineprochargeamountnow}");
                    mPlan1Toggle.gameObject.SetActiveSelf(true);
                    mPlan1Toggle.isOn = true;
                }
                else
                {
                    mPlan1Toggle.gameObject.SetActiveSelf(false);
                }
                if (!string.IsNullOrWhiteSpace(rechargeSuc.Onlinepropluschargeamountnow))
                {
                    mPlan2ContentText.SetText($"Pro+\n￥{rechargeSuc.Onlinepropluschargeamountnow}");
                    mPlan2Toggle.gameObject.SetActiveSelf(true);
                    mPlan2Toggle.isOn = true;
                }
                else
                {
                    mPlan2Toggle.gameObject.SetActiveSelf(false);
                }
                mPlan3Toggle.gameObject.SetActiveSelf(false);
                mDeliveryItemGO.SetActiveSelf(true);
                mDeliveryItemSelfPickToggle.isOn = true;
                mDeliveryItemLogisticsToggle.isOn = false;
                mAddressPanel.SetActiveSelf(false);
                mRechargeMethodItemGO.SetActiveSelf(false);
            }
        }
        public void Init()
        {
        }

        /// <summary>
        /// Returns true every time; this view does no per-frame work.
        /// </summary>
        public bool Update()
        {
            return true;
        }

        /// <summary>
        /// 根据服务器的回复 自动再次请求指定的二维码
        /// </summary>
        /// <param name="chargeOrder"></param>
        public void RefreshRechargeOrder(ChargeOrder chargeOrder)
        {
            // A non-blank Errormsg ends the flow with a tip and closes the loading panel, so no QR
            // is requested.
            if (!string.IsNullOrWhiteSpace(chargeOrder.Errormsg))
            {
                CommonTools.OneBtnTip(chargeOrder.Errormsg);
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
                return;
            }
            // Stored before the amount check, so it becomes the number a QR reply must match even
            // if the check below fails.
            mExternalRefNumber = chargeOrder.Ono;
            float amount = 0;
            // A fee that fails to parse leaves amount at 0, so "abc" and "0" both end in the error
            // tip, while "99.9" goes on as 99.9. Parsing uses the current culture.
            if (float.TryParse(chargeOrder.Ototalfee, out float getAmount))
            {
                amount = getAmount;
            }
            if (amount <= 0)
            {
                CommonTools.OneBtnTip("数据异常，请核对充值金额后重试！");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
                return;
            }
            Logger.Log($"RefreshRechargeOrder mExternalRefNumber:{mExternalRefNumber},amount:{amount},Otitle:{chargeOrder.Otitle}");
            // The category follows Rechargeuseridtype: 1 and 2 each have their own text, and any
            // other value falls to the third.
            string isvGoodsCategory = chargeOrder.Rechargeuseridtype == 1 ? "弱视" : chargeOrder.Rechargeuseridtype == 2 ? "双眼视" : "灵睱家庭版";
            // Runs the QR request as a coroutine through GameControl under the
            // QR_CODE_URL_IENUMERATOR key; the reply's Ocardnum becomes the quantity string.
            VSingleton<GameControl>.Instance.UIStartCoroutine(QR_CODE_URL_IENUMERATOR,
                RequestQrCodeUrl(amount, mExternalRefNumber, chargeOrder.Otitle, isvGoodsCategory, chargeOrder.Ocardnum.ToString()));
        }

        /// <summary>
        /// Posts the order data as query parameters to the configured pay URL and closes the
        /// loading panel when the request ends, whatever the result. On a successful reply for the
        /// current order, it draws the reply's qrCode string as a QR image.
        /// </summary>
        IEnumerator RequestQrCodeUrl(float amount, string externalRefNumber, string isvGoodsName = "", string isvGoodsCategory = "", string isvGoodsQuantity = "1")
        {
            string payUrl = GameConfig.APPConfiguration.PayUrl;
            // The query values are URL escaped, so names holding '&', '=', '+' or spaces keep
            // their meaning. The float prints in the invariant culture's format, for example 99.9.
            string url = $"{payUrl}?amount={amount.ToString(System.Globalization.CultureInfo.InvariantCulture)}&externalRefNumber={System.Uri.EscapeDataString(externalRefNumber ?? string.Empty)}&isvGoodsName={System.Uri.EscapeDataString(isvGoodsName ?? string.Empty)}&isvGoodsCategory={System.Uri.EscapeDataString(isvGoodsCategory ?? string.Empty)}&isvGoodsQuantity={System.Uri.EscapeDataString(isvGoodsQuantity ?? string.Empty)}";
            Logger.Log($"RequestQrCodeUrl url:{url}");
            // The POST carries no body, since all data is in the query string; the
            // DownloadHandlerBuffer keeps the reply text for the JSON parse.
            UnityWebRequest request = new UnityWebRequest(url, "POST");
            request.downloadHandler = new DownloadHandlerBuffer();
            yield return request.SendWebRequest();
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);

            // Connection and protocol errors show the request's error text; any other result goes
            // on to the JSON parse.
            if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError)
            {
                Logger.LogError("Error: " + request.error);
                CommonTools.OneBtnTip("网络异常:" + request.error);
            }
            else
            {
                Logger.Log("Response: " + request.downloadHandler.text);
                // JsonUtility fills the public fields of QRCodeDataFromBRATEVEL by matching JSON
                // key names.
                QRCodeDataFromBRATEVEL qRCodeDataFromBRATEVEL = JsonUtility.FromJson<QRCodeDataFromBRATEVEL>(request.downloadHandler.text);
                // Success needs both an outer code of 200 and an inner bizResponseCode of "0000";
                // anything else shows the reply's message field.
                if (qRCodeDataFromBRATEVEL.code == 200 && qRCodeDataFromBRATEVEL.data.bizResponseCode == "0000")
                {
                    string qrCodeUrl = qRCodeDataFromBRATEVEL.data.qrCode;
                    // Drops a reply whose externalRefNumber differs from mExternalRefNumber, so a
                    // reply for an older order cannot show its QR after a newer order has replaced
                    // the number.
                    if (qRCodeDataFromBRATEVEL.data.externalRefNumber.Equals(mExternalRefNumber))
                    {
                        mRechargeMethodItemGO.SetActive(true);
                        // The section is activated and the layout rebuilt, then the coroutine
                        // waits one frame before drawing.
                        LayoutRebuilder.ForceRebuildLayoutImmediate(Root.GetComponent<ScrollRect>().content);
                        yield return null;
                        if (mRawImage != null)
                        {
                            var writer = new BarcodeWriter<Color32[]>
                            {
                                Format = BarcodeFormat.QR_CODE,
                                Renderer = new Color32Renderer(),
                                Options = new QrCodeEncodingOptions
                                {
                                    Width = 160,
                                    Height = 160,
                                    Margin = 1
                                }
                            };
                            // Encodes the URL into 160 by 160 colours with a margin of 1, matching
                            // the new texture's 160 * 160 = 25600 pixels as SetPixels32 requires.
                            // Apply uploads the pixels before the texture is assigned.
                            Color32[] colors = writer.Write(qrCodeUrl);
                            Texture2D texture = new Texture2D(160, 160);
                            texture.SetPixels32(colors);
                            texture.Apply();
                            mRawImage.texture = texture;
                        }
                    }
                }
                else
                {
                    Logger.LogError("请求失败: " + qRCodeDataFromBRATEVEL.message);
                    CommonTools.OneBtnTip("请求失败:" + qRCodeDataFromBRATEVEL.message);
                }
            }
        }
        /// <summary>
        /// 支付成功 重置
        /// </summary>
        public void RefreshQRSucc()
        {
            // Same reset as a plan change: no plan is recorded, the payment section and QR are
            // hidden, and the event is dispatched with 0.
            mCurChoisePlanIndex = 0;
            mRechargeMethodItemGO.SetActive(false);
            PanelEventsCenter.sNotifier.DispatchCmdInt("EVENT_CHANGE_LOOP_REQUEST_RECHARGE", 0);
        }
    }

    /// <summary>
    /// Shape of the pay URL's JSON reply. Both this class and Data need Serializable for
    /// JsonUtility to fill them, and their field names must match the JSON keys exactly.
    /// </summary>
    [System.Serializable]
    public class QRCodeDataFromBRATEVEL
    {
        public Data data;
        public int code;
        public string message;

        [System.Serializable]
        public class Data
        {
            /// <summary>
            /// Must equal "0000", together with an outer code of 200, for the qrCode to be used;
            /// externalRefNumber is then compared with the current order number.
            /// </summary>
            public string bizResponseCode;
            public string qrCode;
            public int type;
            public string externalRefNumber;
        }
    }
}
