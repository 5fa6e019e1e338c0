/*
 * Runs the screen for adding a person record or editing one: name, phone, sex, birth date, four
 * visual-acuity dropdowns, refraction fields, amblyopia-reason toggles, a hospital code and up to
 * ten case images. OnShow treats a non-null m_params as the NewCheckPeople record to edit, or null
 * as add mode, then sets which rows are visible and fills the controls through RefreshView. Saving
 * validates the name and phone, and InitRequestData builds mRequestData from the controls. If no
 * image items are shown, SendRequest goes out at once. Otherwise ExecuteUploadImages stages the
 * files, and a worker thread puts them over SFTP before calling SendRequest. mRequestData, the
 * path dictionary, mIsUploading and btnCd are shared across these steps and guard against repeat
 * saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using JalsaTia.Scripts;
using IxriTro.Account;
using SpringGUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 用户添加界面
    /// </summary>
    class CreateUserView : BasePanelAdapter
    {
        /// <summary>
        /// Cap on shown case-image items, checked by IsCanAddCase and by HandleMultiplePaths when
        /// trimming a multi-selection.
        /// </summary>
        const int MAX_COUNT = 10;
        TMP_InputField mNameInput;       //姓名
        TMP_InputField mPhoneInput;      //手机号
        TMP_Dropdown mSexDrop;           //性别
        /// <summary>
        /// Row container for sex, kept apart from mSexDrop so OnShow can hide the whole row and not
        /// just the control.
        /// </summary>
        GameObject mSex;                 //性别
        DatePicker mBirthDp;             //生日
        GameObject mBirth;                 //生日
        TMP_Dropdown mUcva_r_eye;        //右眼裸眼视力 ucva_right_eye
        TMP_Dropdown mUcva_l_eye;        //左眼裸眼视力 ucva_left_eye
        TMP_Dropdown mCva_l_eye;         //左眼矫正视力 cva_left_eye
        TMP_Dropdown mCva_r_eye;         //右眼矫正视力 cva_right_eye
        TMP_InputField mR_eye_ds;        //右眼屈光度 R_eye_DS
        TMP_InputField mR_eye_dc;        //右眼散光度 R_eye_DC
        TMP_InputField mR_eye;           //右眼屈光状态 R_eye
        TMP_InputField mL_eye_ds;        //左眼屈光度 L_eye_DS
        TMP_InputField mL_eye_dc;        //左眼散光度 L_eye_DC
        TMP_InputField mL_eye;           //左眼屈光状态 L_eye
        TMP_Dropdown mLPostionOfEye;     //眼睛位置 left  positionOfEye
        TMP_Dropdown mRPostionOfEye;     //眼睛位置 right  positionOfRight
        TMP_Dropdown mAmblyopiaEyesDifferentInput;        //弱视眼体位不同 amblyopiaEyesDifferent
        TMP_Dropdown mNystagmusInput;    //眼球震颤 nystagmus
        TMP_InputField mHostpitalIdInput;//医院代码
        /// <summary>
        /// Row container for the hospital code, hidden or shown as a whole by OnShow.
        /// </summary>
        GameObject mHostpitalId; //医院代码
        Button mSavebtn;                 //保存设置
        /// <summary>
        /// 弱视原因物体节点
        /// </summary>
        GameObject mAmblyopiaReasonGo;
        /// <summary>
        /// Record being edited, or null in add mode. It picks the command pair in SendRequest and
        /// the source of Userid and Peopleid, and sets which rows are visible.
        /// </summary>
        NewCheckPeople mCurData;
        Button mUpImgBtn;                                 //添加病历图片
        GameObject mCasesRoot;                            //病历图片节点
        /// <summary>
        /// Realtime timestamp before which ApplyCases ignores save clicks. For example, an upload
        /// started at 100 s sets it to 105 s.
        /// </summary>
        float btnCd = 0;
        private UPLoadSFTP.SFTPHelper sftpHelper;
        /// <summary>
        /// Maps each local file path to its remote path. It is filled on the main thread before the
        /// worker starts and only read by the worker.
        /// </summary>
        private Dictionary<string, string> upImgOrVideoPathDic;
        /// <summary>
        /// Volatile because the worker thread clears it in its finally block while ApplyCases reads
        /// it on the main thread.
        /// </summary>
        private volatile bool mIsUploading;
        /// <summary>
        /// Context captured on the main thread so the worker can post UI work back to it.
        /// </summary>
        private SynchronizationContext mMainContext;

        //病历图片
        private List<ImgOrVideoItem> mImgOrVideoItems;
        //请求参数
        private NewCheckPeople mRequestData;

        /// <summary>
        /// These four toggles stand for reason codes 1 to 4, written by GetReason and read back by
        /// GetReasonText.
        /// </summary>
        Toggle mAmetropia;                                  //屈光不正
        Toggle mStrabismusAmblyopia;                        //斜视性弱视
        Toggle mFormDeprivationAmblyopia;                   //形觉剥夺性弱视
        Toggle mAnisometropia;                              //屈光参差性弱视

        /// <summary>
        /// Clinic section container, hidden when the edited record has Peopletype 3.
        /// </summary>
        GameObject mClinicInformation;
        /// <summary>
        /// Required-field marker on the phone row. It is shown only when OnSaveInformation will
        /// demand a phone number.
        /// </summary>
        GameObject mPhoneStar;

        /// <summary>
        /// 面板名称
        /// </summary>
        public static string PanelName
        {
            get
            {
                return "PANEL_USERADDPARAME_VIEW";
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public CreateUserView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            //只需要设置prefab path即可
            SetPanelPrefabPath("UI/UserManager/CreateUser/CreateUserPanel_new");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
            //基本信息输入
            mNameInput = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/UserInformation/Name/InputField");
            // Every control is found by a fixed path under Root, so these strings must match the
            // prefab hierarchy exactly.
            mPhoneInput = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/UserInformation/Phone/InputField");
            mSexDrop = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/UserInformation/Sex/Dropdown");
            mSex = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/UserInformation/Sex");
            mBirthDp = GameObjectTool.GetChildUIScript<DatePicker>(Root, "Scroll View/Viewport/Content/UserInformation/Birth/DatePicker");
            mBirth = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/UserInformation/Birth");
            mUcva_r_eye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/ClinicInformation/UCVAEye/R_Eye/Dropdown");
            mUcva_l_eye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/ClinicInformation/UCVAEye/L_Eye/Dropdown");
            mCva_l_eye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/ClinicInformation/CVAEye/L_Eye/Dropdown");
            mCva_r_eye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/ClinicInformation/CVAEye/R_Eye/Dropdown");
            mR_eye_ds = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/ClinicInformation/RefractiveStatus/R_Eye_DS/InputField");
            mR_eye_dc = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/ClinicInformation/RefractiveStatus/R_Eye_DC/InputField");
            mR_eye = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/ClinicInformation/RefractiveStatus/R_Eye/InputField");
            mL_eye_ds = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/ClinicInformation/RefractiveStatus/L_Eye_DS/InputField");
            mL_eye_dc = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/ClinicInformation/RefractiveStatus/L_Eye_DC/InputField");
            mL_eye = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/ClinicInformation/RefractiveStatus/L_Eye/InputField");
            // Container of the reason, eye-position, eyes-different and nystagmus controls.
            // RefreshView shows it only when editing a Peopletype 1 record.
            mAmblyopiaReasonGo = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/AmblyopiaReason");

            mClinicInformation = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/ClinicInformation");
            mLPostionOfEye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/PositionOfEye/L_eye/Dropdown");
            mRPostionOfEye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/PositionOfEye/R_Eye/Dropdown");
            mAmblyopiaEyesDifferentInput = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/AmblyopiaEyesDifferent/Dropdown");
            mNystagmusInput = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/Nystagmus/Dropdown");
            mHostpitalIdInput = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "Scroll View/Viewport/Content/UserCases/HostpitalId/InputField");
            mHostpitalId = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/UserCases/HostpitalId");
            mSavebtn = GameObjectTool.GetChildUIScript<Button>(Root, "SaveButton");
            mUpImgBtn = GameObjectTool.GetChildUIScript<Button>(Root, "Scroll View/Viewport/Content/UserCases/AddCasesGrid/AddBtn");
            mCasesRoot = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/UserCases/AddCasesGrid");
            //******************************************************************************************
            mAmetropia = GameObjectTool.GetChildUIScript<Toggle>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/Reason/Ametropia");
            mStrabismusAmblyopia = GameObjectTool.GetChildUIScript<Toggle>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/Reason/StrabismusAmblyopia");
            mFormDeprivationAmblyopia = GameObjectTool.GetChildUIScript<Toggle>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/Reason/FormDeprivationAmblyopia");
            mAnisometropia = GameObjectTool.GetChildUIScript<Toggle>(Root, "Scroll View/Viewport/Content/AmblyopiaReason/Reason/Anisometropia");
            mPhoneStar = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/UserInformation/Phone/star");
            //******************************************************************************************

            List<TMP_Dropdown.OptionData> optionDataList = new List<TMP_Dropdown.OptionData>();
            // The order of these 16 labels must match GetValue and GetIndex, because position i
            // here is case i there. For example, index 12 is "1.0" in all three.
            string[] strs = new string[] { "0.1", "0.12", "0.15", "0.2", "0.25", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0", "1.2", "1.5", "2.0" };
            for (int i = 0; i < strs.Length; i++)
            {
                optionDataList.Add(new TMP_Dropdown.OptionData(strs[i]));
            }
            // The same list object is assigned as the options of all four acuity dropdowns.
            mUcva_r_eye.options = mCva_l_eye.options = mCva_r_eye.options
                = mUcva_l_eye.options = optionDataList;
            // Corrected acuity starts at index 12, which GetValue turns into "1.0". RefreshView
            // still sets these to 0 when there is no current record.
            mCva_l_eye.value = mCva_r_eye.value = 12;
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            // Save goes through validation and then ApplyCases, and the image button opens the
            // file picker.
            mSavebtn.onClick.AddListener(OnSaveInformation);
            mUpImgBtn.onClick.AddListener(OnUpImgClick);

            // Only the four DS/DC fields are normalized on end of edit. The two refraction-state
            // fields keep whatever text was typed.
            mR_eye_ds.onEndEdit.AddListener((arg0) => { EndInputDecimal2(mR_eye_ds, arg0); });
            mL_eye_ds.onEndEdit.AddListener((arg0) => { EndInputDecimal2(mL_eye_ds, arg0); });
            mR_eye_dc.onEndEdit.AddListener((arg0) => { EndInputDecimal2(mR_eye_dc, arg0); });
            mL_eye_dc.onEndEdit.AddListener((arg0) => { EndInputDecimal2(mL_eye_dc, arg0); });
        }

        /// <summary>
        /// Writes the normalized value back into the field. Blank input becomes an empty string,
        /// and anything else is passed through SetRefractiveStatus, so a value that cannot be
        /// parsed is cleared.
        /// </summary>
        void EndInputDecimal2(TMP_InputField input, string arg0)
        {
            // All three tests together come down to a null, empty or whitespace check.
            if (arg0 == "" || string.IsNullOrEmpty(arg0) || string.IsNullOrWhiteSpace(arg0))
            {
                input.text = "";
            }
            else
            {
                input.text = SetRefractiveStatus(arg0);
            }
        }

        /// <summary>
        /// 提交信息
        /// </summary>
        void OnSaveInformation()
        {
            // The checks run in order: phone required for some edited records, then phone format,
            // then name. The first failure shows a tip and stops the save.
            string name = mNameInput.text;//姓名
            string phone = mPhoneInput.text;//手机号
            if (mCurData != null)
            {
                //修改用户判断是否为
                if (mCurData.Peopletype == 1 || mCurData.Peopletype == 2)
                {
                    if (string.IsNullOrEmpty(phone) || string.IsNullOrWhiteSpace(phone))
                    {
                        CommonTools.OneBtnTip("请输入手机号码！");
                        return;
                    }
                }
            }
            //计算手机号是否
            if (!string.IsNullOrEmpty(phone) && !string.IsNullOrWhiteSpace(phone))
            {
                if (!Tool.CheckPhoneIsAble(phone))
                {
                    CommonTools.OneBtnTip("请检查手机号码输入是否正确！");
                    return;
                }
            }
            if (string.IsNullOrEmpty(name) || string.IsNullOrWhiteSpace(name))
            {
                CommonTools.OneBtnTip("请输入姓名！");
                return;
            }
            //上传新增用户
            ApplyCases();
        }

        /// <summary>
        /// 选择病历图片按钮点击
        /// </summary>
        void OnUpImgClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // The active-item count is checked before opening the picker so a full grid never
            // opens it.
            if (IsCanAddCase())
            {
                PickImageOrVideo();
            }
            else
            {
                CommonTools.OneBtnTip("添加病历图片数量已达上限！！");
            }
        }

        /// <summary>
        /// 获取下拉菜单值
        /// </summary>
        /// <param name="ind"></param>
        /// <returns></returns>
        string GetValue(int ind)
        {
            // Turns a dropdown index back into the acuity string sent to the server. Indexes
            // outside 0 to 15 give an empty string.
            string str = "";
            switch (ind)
            {
                case 0:
                    str = "0.1";
                    break;
                case 1:
                    str = "0.12";
                    break;
                case 2:
                    str = "0.15";
                    break;
                case 3:
                    str = "0.2";
                    break;
                case 4:
                    str = "0.25";
                    break;
                case 5:
                    str = "0.3";
                    break;
                case 6:
                    str = "0.4";
                    break;
                case 7:
                    str = "0.5";
                    break;
                case 8:
                    str = "0.6";
                    break;
                case 9:
                    str = "0.7";
                    break;
                case 10:
                    str = "0.8";
                    break;
                case 11:
                    str = "0.9";
                    break;
                case 12:
                    str = "1.0";
                    break;
                case 13:
                    str = "1.2";
                    break;
                case 14:
                    str = "1.5";
                    break;
                case 15:
                    str = "2.0";
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 获取下拉菜单索引
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        int GetIndex(string str)
        {
            // Maps a stored acuity string to a dropdown index and accepts both one- and
            // two-decimal forms. For example, "0.50" and "0.5" both give 7. Null or unknown
            // strings fall to default and give 0, which shows as "0.1".
            int index = 0;
            switch (str)
            {
                case "0.10":
                case "0.1":
                    index = 0;
                    break;
                case "0.12":
                    index = 1;
                    break;
                case "0.15":
                    index = 2;
                    break;
                case "0.20":
                case "0.2":
                    index = 3;
                    break;
                case "0.25":
                    index = 4;
                    break;
                case "0.30":
                case "0.3":
                    index = 5;
                    break;
                case "0.40":
                case "0.4":
                    index = 6;
                    break;
                case "0.50":
                case "0.5":
                    index = 7;
                    break;
                case "0.60":
                case "0.6":
                    index = 8;
                    break;
                case "0.70":
                case "0.7":
                    index = 9;
                    break;
                case "0.80":
                case "0.8":
                    index = 10;
                    break;
                case "0.90":
                case "0.9":
                    index = 11;
                    break;
                case "1.00":
                case "1.0":
                    index = 12;
                    break;
                case "1.20":
                case "1.2":
                    index = 13;
                    break;
                case "1.50":
                case "1.5":
                    index = 14;
                    break;
                case "2.00":
                case "2.0":
                    index = 15;
                    break;
                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// 优先被调用
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            // Any non-null parameter is taken as the record to edit, and the breadcrumb and row
            // visibility follow its Peopletype.
            if (m_params != null)
            {
                mCurData = m_params as NewCheckPeople;
                MenuCurPosition menuCurPosition = new MenuCurPosition("用户管理 > 个人信息 > <color=blue>修改用户</color>");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", menuCurPosition);
                // The phone marker follows the same Peopletype 1 or 2 rule that OnSaveInformation
                // uses to require a phone.
                if (mCurData.Peopletype == 1 || mCurData.Peopletype == 2)
                {
                    mPhoneStar.SetActive(true);
                }
                else
                {
                    mPhoneStar.SetActive(false);
                }
                // Peopletype 3 hides the clinic, birth, sex and hospital rows. InitRequestData
                // still reads those hidden controls.
                if (mCurData.Peopletype == 3)
                {
                    mClinicInformation.gameObject.SetActive(false);
                    mBirth.gameObject.SetActive(false);
                    mSex.gameObject.SetActive(false);
                    mHostpitalId.SetActive(false);
                }
                else
                {
                    mClinicInformation.gameObject.SetActive(true);
                    mBirth.gameObject.SetActive(true);
                    mSex.gameObject.SetActive(true);
                    mHostpitalId.SetActive(true);
                }
            }
            else
            {
                // Add mode clears mCurData so a previously edited record does not carry into the
                // new one, and all rows are shown again.
                mPhoneStar.SetActive(false);
                mCurData = null;
                MenuCurPosition menuCurPosition = new MenuCurPosition("用户管理 > <color=blue>添加用户</color>");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", menuCurPosition);
                mClinicInformation.gameObject.SetActive(true);
                mBirth.gameObject.SetActive(true);
                mSex.gameObject.SetActive(true);
                mHostpitalId.SetActive(true);
            }
            // Visibility is set first, then the field values are filled.
            RefreshView();
        }

        /// <summary>
        /// 刷新界面显示数据
        /// </summary>
        public void RefreshView()
        {
            Logger.Log("刷新界面显示=====================>");
            // The reason section is shown only when editing a Peopletype 1 record.
            bool show = mCurData != null && mCurData.Peopletype == 1;
            mAmblyopiaReasonGo.SetActive(show);

            mNameInput.text = mCurData == null ? "" : mCurData.Realname;
            mPhoneInput.text = mCurData == null ? "" : mCurData.Telphone;
            // A stored Sex of "0" or the literal male label selects index 0, and anything else
            // selects 1. On save, the index itself is sent as a string.
            mSexDrop.value = mCurData == null || mCurData.Sex == "0" || mCurData.Sex == "男" ? 0 : 1;
            // A stored Birthday goes through Tool.GetDateTime. Add mode starts at the current
            // time.
            mBirthDp.DateTime = mCurData == null ? System.DateTime.Now : Tool.GetDateTime(mCurData.Birthday);
            // Stored acuity strings become indexes through GetIndex, and add mode starts at index
            // 0.
            mUcva_r_eye.value = mCurData == null ? 0 : GetIndex(mCurData.Lrighteye);
            mUcva_l_eye.value = mCurData == null ? 0 : GetIndex(mCurData.Llefteye);
            mCva_l_eye.value = mCurData == null ? 0 : GetIndex(mCurData.Jlefteye);
            mCva_r_eye.value = mCurData == null ? 0 : GetIndex(mCurData.Jrighteye);
            mR_eye_ds.text = mCurData == null ? "" : mCurData.Rds;
            mR_eye_dc.text = mCurData == null ? "" : mCurData.Rdc;
            mR_eye.text = mCurData == null ? "" : mCurData.Rquguang;
            mL_eye_ds.text = mCurData == null ? "" : mCurData.Lds;
            mL_eye_dc.text = mCurData == null ? "" : mCurData.Ldc;
            mL_eye.text = mCurData == null ? "" : mCurData.Lquguang;
            mHostpitalIdInput.text = mCurData == null ? "" : mCurData.Hospitalcode;

            // When the section is hidden, these controls are left as they were. InitRequestData
            // still reads their current values.
            if (show)
            {
                mLPostionOfEye.value = mCurData.LNorml;
                mRPostionOfEye.value = mCurData.RNorml;

                // All toggles are cleared first because GetReasonText only switches toggles on.
                mAmetropia.isOn = mStrabismusAmblyopia.isOn = mFormDeprivationAmblyopia.isOn = mAnisometropia.isOn = false;
                GetReasonText(mCurData.Resion);

                // Eyetypeid and Nystagmus are used directly as dropdown indexes.
                mAmblyopiaEyesDifferentInput.value = mCurData.Eyetypeid;
                mNystagmusInput.value = mCurData.Nystagmus;
            }
        }
        //弱视原因
        private void GetReasonText(string resion)
        {
            // 按常见分隔符拆分，并去掉空项
            string[] parts = resion.Split(new[] { ',', '，', '、' }, StringSplitOptions.RemoveEmptyEntries);

            // The reason string is split on ASCII commas, full-width commas and enumeration
            // commas, and empty parts are dropped. For example, "1,3," turns on toggles 1 and 3.
            // Parts that are not numbers, or fall outside 1 to 4, are ignored.
            foreach (string part in parts)
            {
                if (int.TryParse(part.Trim(), out int num) && num >= 1 && num <= 4)
                {
                    if (num == 1)
                    {
                        mAmetropia.isOn = true;
                    }
                    if (num == 2)
                    {
                        mStrabismusAmblyopia.isOn = true;
                    }
                    if (num == 3)
                    {
                        mFormDeprivationAmblyopia.isOn = true;
                    }
                    if (num == 4)
                    {
                        mAnisometropia.isOn = true;
                    }
                }
            }
        }
        #region 病历图片功能
        /// <summary>
        /// 打开文件选择窗口选择病历图片
        /// </summary>
        void PickImageOrVideo()
        {
            // Only png, jpg and jpeg files are offered.
            var extensions = new[]
            {
                new SFB.ExtensionFilter("Image Files", "png", "jpg", "jpeg")
            };
            // The last argument allows multi-select, and the chosen paths go straight to
            // HandleMultiplePaths.
            var paths = SFB.StandaloneFileBrowser.OpenFilePanel("选择病历图片", "", extensions, true);
            HandleMultiplePaths(paths);
        }

        /// <summary>
        /// 多选后续处理
        /// </summary>
        /// <param name="paths"></param>
        void HandleMultiplePaths(string[] paths)
        {
            // A cancelled dialog gives null or an empty array, and nothing happens.
            if (paths == null || paths.Length == 0)
            {
                return;
            }

            // Free slots are the cap minus the shown items. For example, with 7 shown the limit is
            // 3, so picking 5 imports only the first 3 and shows a tip.
            int intMax = MAX_COUNT - GetActiveItemCount();
            if (intMax <= 0)
            {
                CommonTools.OneBtnTip("添加病历图片数量已达上限！！");
                return;
            }

            int imported = Mathf.Min(paths.Length, intMax);
            if (paths.Length > intMax)
            {
                CommonTools.OneBtnTip($"最多添加{intMax}张，已自动选取前{imported}张。");
            }

            for (int i = 0; i < imported; i++)
            {
                // Empty entries are skipped but still use up one of the imported positions.
                if (!string.IsNullOrEmpty(paths[i]))
                {
                    SelectCaseImgCallback(paths[i]);
                }
            }
        }

        /// <summary>
        /// 原生相册的逻辑（保留兼容）
        /// </summary>
        /// <param name="paths"></param>
        void HandleMultiplePathsNative(string[] paths)
        {
            // Forwards to HandleMultiplePaths, so the same slot limit applies.
            HandleMultiplePaths(paths);
        }
        /// <summary>
        /// 选中图片或视频回调
        /// </summary>
        /// <param name="path"></param>
        void SelectCaseImgCallback(string path)
        {
            Logger.Log("Media path: " + path);
            // The file must exist and be no larger than 15 MB. Size is bytes / 1024 / 1024, so
            // 20,971,520 bytes gives 20.0 and is rejected. A missing file is only logged.
            if (path != null)
            {
                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo.Exists)
                {
                    float fileSizeM = fileInfo.Length / 1024.0f / 1024.0f;
                    if (fileSizeM > 15f)
                    {
                        CommonTools.OneBtnTip("您选择的病历图片大小超过了15M,请修改后上传！！");
                        return;
                    }
                }
                else
                {
                    Debug.LogError("File does not exist: " + path);
                    return;
                }
                OnPickImageSuc(path);
            }
        }

        /// <summary>
        /// 获取空闲的病历图片或视频项
        /// </summary>
        /// <returns></returns>
        ImgOrVideoItem GetFreeImgOrVideoItem()
        {
            // Hidden items act as a pool. The first one with a Root that is not shown is returned
            // for reuse, and null means a new item is needed.
            if (mImgOrVideoItems == null || mImgOrVideoItems.Count == 0)
            {
                return null;
            }
            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                if (mImgOrVideoItems[i].Root != null && !mImgOrVideoItems[i].Root.activeSelf)
                {
                    return mImgOrVideoItems[i];
                }
            }
            return null;
        }
        /// <summary>
        /// 获取已激活（显示）的病历图片或视频项数量
        /// </summary>
        /// <returns></returns>
        int GetActiveItemCount()
        {
            // Only shown items count. Hidden pooled items stay in the list but do not use up
            // slots.
            if (mImgOrVideoItems == null || mImgOrVideoItems.Count == 0)
            {
                return 0;
            }
            int count = 0;
            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                if (mImgOrVideoItems[i].Root != null && mImgOrVideoItems[i].Root.activeSelf)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// 是否可以添加病历内容
        /// </summary>
        /// <returns></returns>
        bool IsCanAddCase()
        {
            // True while fewer than MAX_COUNT items are shown.
            return GetActiveItemCount() < MAX_COUNT;
        }

        /// <summary>
        /// 选中图片
        /// </summary>
        void OnPickImageSuc(string path)
        {
            // The list is created lazily on the first picked image.
            if (mImgOrVideoItems == null)
            {
                mImgOrVideoItems = new List<ImgOrVideoItem>();
            }
            // A hidden pooled item is reused before a new one is built under mCasesRoot.
            ImgOrVideoItem imgOrVideoItem = GetFreeImgOrVideoItem();
            if (imgOrVideoItem != null)
            {
                imgOrVideoItem.SetData(path, false, true);
            }
            else
            {
                //新生成
                mImgOrVideoItems.Add(new ImgOrVideoItem(mCasesRoot, path, false, true));
            }
            // The add button hides as soon as the shown count reaches MAX_COUNT.
            mUpImgBtn.gameObject.SetActive(IsCanAddCase());
        }

        /// <summary>
        /// 初始化请求参数
        /// </summary>
        void InitRequestData()
        {
            // Takes a snapshot of the controls. Userid comes from the logged-in user in add mode,
            // and Peopleid is empty then. Birthday is seconds cast to int. Blank refraction fields
            // become "0". Peopletype is 0 for a new record.
            NewCheckPeople checkPeople = new NewCheckPeople
            {
                Userid = mCurData == null ? SQSingleton<UserManager>.Instance.UserID : mCurData.Userid,
                Peopleid = mCurData == null ? "" : mCurData.Peopleid,
                Realname = mNameInput.text,
                Sex = "" + mSexDrop.value,
                Telphone = mPhoneInput.text,
                Birthday = (int)Tool.GetSecondByDateTime(mBirthDp.DateTime),
                Lrighteye = GetValue(mUcva_r_eye.value),
                Llefteye = GetValue(mUcva_l_eye.value),
                Jrighteye = GetValue(mCva_r_eye.value),
                Jlefteye = GetValue(mCva_l_eye.value),
                Rds = mR_eye_ds.text == "" ? "0" : mR_eye_ds.text,
                Rdc = mR_eye_dc.text == "" ? "0" : mR_eye_dc.text,
                Rquguang = mR_eye.text == "" ? "0" : mR_eye.text,
                Lds = mL_eye_ds.text == "" ? "0" : mL_eye_ds.text,
                Ldc = mL_eye_dc.text == "" ? "0" : mL_eye_dc.text,
                Lquguang = mL_eye.text == "" ? "0" : mL_eye.text,
                LNorml = mLPostionOfEye.value,
                RNorml = mRPostionOfEye.value,
                Resion = GetReason(),
                Eyetypeid = mAmblyopiaEyesDifferentInput.value,
                Nystagmus = mNystagmusInput.value,
                Hospitalcode = mHostpitalIdInput.text,
                

                Peopletype = mCurData != null ? mCurData.Peopletype : 0
            };
            // Kept for ExecuteUploadImages, which appends image entries, and for SendRequest,
            // which consumes it.
            mRequestData = checkPeople;
        }
        //原因
        private string GetReason()
        {
            // Builds reason codes with a trailing comma. For example, toggles 1 and 4 on gives
            // "1,4,", and none on gives an empty string. GetReasonText drops the trailing empty
            // part when reading it back.
            string Resion = "";
            if (mAmetropia.isOn)
            {
                Resion =Resion + "1,";
            }
            if (mStrabismusAmblyopia.isOn)
            {
                Resion = Resion + "2,";
            }
            if (mFormDeprivationAmblyopia.isOn)
            {
                Resion = Resion + "3,";
            }
            if (mAnisometropia.isOn)
            {
                Resion = Resion + "4,";
            }
            return Resion;
        }
        /// <summary>
        /// 发送请求
        /// </summary>
        void SendRequest()
        {
            // SendRequest clears mRequestData after each send, so a second call without a new
            // InitRequestData lands here.
            if (mRequestData == null)
            {
           
                CommonTools.OneBtnTip("请求数据异常！！！");
                Logger.LogError("用户信息请求数据异常！！");
                return;
            }
            // Add mode and edit mode use different command pairs.
            if (mCurData == null)
            {
                
                NetWorkManager.Instance.SendCmd((ushort)10061, (ushort)20061, mRequestData);
            }
            else
            {
                NetWorkManager.Instance.SendCmd((ushort)10081, (ushort)20081, mRequestData);
            }
            // Clearing it means each built request is sent once.
            mRequestData = null;
        }

        /// <summary>
        /// 上传病历
        /// </summary>
        void ApplyCases()
        {
            // Saves are ignored during the post-upload cooldown and while the worker thread is
            // still running.
            if (btnCd > Time.realtimeSinceStartup || mIsUploading)
            {
                return;
            }

            // The upload config is checked even when there are no images, and a missing config
            // stops the save with only a log entry.
            if (GameConfig.AfterSalesUrlConfig == null)
            {
                Logger.LogError("上传配置异常！！");
                return;
            }
            //先初始化请求参数，再执行后续上传逻辑
            InitRequestData();

         
            // With images, the request is sent by the worker after the upload. Without images, it
            // is sent immediately.
            int num = GetActiveItemCount();
            if (num > 0)
            {
                // Duplicate paths are rejected before any file work, because each LocalPath
                // becomes a dictionary key and Add throws on a repeated key.
                if (HasDuplicateImages())
                {
                    CommonTools.OneBtnTip("存在相同名称的图片，无法上传！！");
                    return;
                }
                ExecuteUploadImages();
            }
            else
            {
                SendRequest();
            }
        }
        /// <summary>
        /// Uses HashSet.Add, which returns false on a path already seen, and compares with the
        /// default ordinal comparer. Hidden items and items with no path are ignored.
        /// </summary>
        bool HasDuplicateImages()
        {
            if (mImgOrVideoItems == null || mImgOrVideoItems.Count == 0)
            {
                return false;
            }

            HashSet<string> paths = new HashSet<string>();

            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                var item = mImgOrVideoItems[i];
                if (item == null || item.Root == null || !item.Root.activeSelf)
                    continue;

                if (string.IsNullOrEmpty(item.LocalPath))
                    continue;

                if (!paths.Add(item.LocalPath))
                {
                    // Add 返回 false，说明已经存在相同路径
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 处理文件上传
        /// </summary>
        void ExecuteUploadImages()
        {
            // The five-second cooldown and the loading panel are set before any file work.
            btnCd = Time.realtimeSinceStartup + 5;//按钮间隔点击时间
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN", LoadingPanelParam.Get().Init("正在上传"));
            // The shared dictionary is reused and cleared so paths from an earlier upload are not
            // put again.
            if (upImgOrVideoPathDic == null)
            {
                upImgOrVideoPathDic = new Dictionary<string, string>();
            }
            else
            {
                upImgOrVideoPathDic.Clear();
            }
            ImgOrVideoItem imgOrVideo;
            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                imgOrVideo = mImgOrVideoItems[i];
                // For each shown item, a JPG thumbnail is written and the source file copied into
                // BaseDataPath, both are queued with remote paths under RootPath, and a caseimages
                // entry with the two file names is appended to the request.
                if (imgOrVideo != null && imgOrVideo.Root.activeSelf)
                {
                    //压制图片
                    byte[] thumbnail = imgOrVideo.Thumbnail.EncodeToJPG();
                    File.WriteAllBytes(GameConfig.BaseDataPath + imgOrVideo.ThumbnailFileName, thumbnail);
                    //拷贝源文件
                    File.Copy(imgOrVideo.LocalPath, GameConfig.BaseDataPath + imgOrVideo.FileName, true);
                    //添加进上传队列
                    upImgOrVideoPathDic.Add(GameConfig.BaseDataPath + imgOrVideo.ThumbnailFileName, GameConfig.AfterSalesUrlConfig.RootPath + imgOrVideo.ThumbnailFileName);
                    // The source is queued from its original LocalPath, not from the copy in
                    // BaseDataPath.
                    upImgOrVideoPathDic.Add(imgOrVideo.LocalPath, GameConfig.AfterSalesUrlConfig.RootPath + imgOrVideo.FileName);
                    //组织数据
                    caseimages imgOrVideoCase = new caseimages();
                    imgOrVideoCase.Thumbnail = imgOrVideo.ThumbnailFileName;
                    imgOrVideoCase.Content = imgOrVideo.FileName;
                    mRequestData.Mcaseimages.Add(imgOrVideoCase);
                }
            }
            //执行病历文件上传
            mMainContext = SynchronizationContext.Current;
            Thread uploadThread = new Thread(UpLoadImgOrVideo);
            // Set before Start so a save click arriving while the thread starts is already
            // rejected.
            mIsUploading = true;
            uploadThread.Start();
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        void UpLoadImgOrVideo()
        {
            // Runs on the worker thread. It connects, puts every queued file, disconnects and
            // sends the request. Any exception skips the remaining puts and the request, and
            // reports the error through the main context.
            try
            {
                if (sftpHelper == null)
                {
                    // The helper is created once from the config and reused by later uploads.
                    // OnDestroy disconnects it.
                    sftpHelper = new UPLoadSFTP.SFTPHelper(GameConfig.AfterSalesUrlConfig.IP, GameConfig.AfterSalesUrlConfig.Port, GameConfig.AfterSalesUrlConfig.User, GameConfig.AfterSalesUrlConfig.Password);
                }
                sftpHelper.Connect();
                foreach (var item in upImgOrVideoPathDic)
                {
                    sftpHelper.Put(item.Key, item.Value);
                }
                if (sftpHelper != null)
                {
                    sftpHelper.Disconnect();
                }
                //上传病例请求
                SendRequest();
            }
            catch (Exception ex)
            {
                if (sftpHelper != null)
                {
                    sftpHelper.Disconnect();
                }
                // The loading panel and tip are Unity UI calls, so they are posted to the
                // main-thread context and not run on the worker.
                mMainContext.Post(_ =>
                {
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
                    CommonTools.OneBtnTip("上传异常：" + ex.Message);
                }, null);
                Logger.LogException(ex);
            }
            finally
            {
                if (sftpHelper != null)
                {
                    sftpHelper.Disconnect();
                }
                // Cleared in finally so a failed upload also allows a new save once btnCd has
                // passed.
                mIsUploading = false;
            }
        }
        #endregion
        /// <summary>
        /// 设置屈光状态
        /// </summary>
        /// <param name="str"></param>
        string SetRefractiveStatus(string str)
        {
            // Normalizes a refraction value to an explicit sign and two decimals, parsed with the
            // current culture. For example, "1.5" becomes "+1.50", "-0.75" stays "-0.75", "+2"
            // becomes "+2.00", and "abc" or a lone "-" becomes empty.
            if (string.IsNullOrWhiteSpace(str))
            {
                return "";
            }
            else if (str.Substring(0, 1) != "-" && str.Substring(0, 1) != "+")
            {
                if (float.TryParse(str, out float res))
                {
                    string arg0 = Math.Round(res, 2).ToString("F2");
                    str = "+" + arg0;
                }
                else
                {
                    str = "";
                }
            }
            else if (str.Substring(0, 1) == "-")
            {
                if (float.TryParse(str.Substring(1, str.Length - 1), out float res))
                {
                    string arg0 = Math.Round(res, 2).ToString("F2");
                    str = "-" + arg0;
                }
                else
                {
                    str = "";
                }
            }
            else
            {
                if (float.TryParse(str.Substring(1, str.Length - 1), out float res))
                {
                    string arg0 = Math.Round(res, 2).ToString("F2");
                    str = "+" + arg0;
                }
                else
                {
                    str = "";
                }
            }

            return str;
        }
        /// <summary>
        /// 优先被调用 在OnBack之前
        /// </summary>
        public override void OnBack()
        {
            // Adds nothing beyond the base behaviour.
            base.OnBack();
        }

        /// <summary>
        /// 优先被调用
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
        }
        /// <summary>
        /// 销毁调用
        /// </summary>
        public override void OnDestroy()
        {
            // Drops the item references and empties the list, clears the path dictionary and
            // pending request, and disconnects the SFTP helper. The items' GameObjects are not
            // destroyed here.
            base.OnDestroy();
            if (mImgOrVideoItems != null && mImgOrVideoItems.Count > 0)
            {
                for (int i = 0; i < mImgOrVideoItems.Count; i++)
                {
                    mImgOrVideoItems[i] = null;
                }
                mImgOrVideoItems.Clear();
                mImgOrVideoItems = null;
            }
            upImgOrVideoPathDic = null;
            if (sftpHelper != null)
            {
                sftpHelper.Disconnect();
            }
            mRequestData = null;
        }

        /// <summary>
        /// 彻底释放资源
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
