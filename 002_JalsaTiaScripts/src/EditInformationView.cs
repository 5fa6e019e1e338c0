/*
 * Shows the personal-information edit panel, fills its name field, sex dropdown and birth-date
 * picker from UserManager each time it is shown, and on confirm sends the edited values to the
 * server as a UserInfoUp request. Init must run before InitEvent, because InitEvent attaches
 * listeners to the buttons that Init looks up. The panel stays open after sending, and nothing
 * here writes the new values back into UserManager.
 */
using SpringGUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class EditInformationView : BasePanelAdapter
    {
        public static string PanelName
        {
            get { return "PANEL_CHANGEDATA_VIEW"; }
        }

        private TMP_InputField mNameInput;
        private TMP_Dropdown mSexDrop;
        private DatePicker mBirthDp;

        private Button mSureBtn;
        private Button mCancelBtn;
        private Button mCloseBtn;

        public EditInformationView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/EditInformation/EditInformationPanel_new");
        }

        public override void Init()
        {
            base.Init();

            mNameInput = Root.GetChildUIScript<TMP_InputField>("Name/InputField");
            mSexDrop = Root.GetChildUIScript<TMP_Dropdown>("Sex/Dropdown");
            mBirthDp = Root.GetChildUIScript<DatePicker>("Birth/DatePicker");

            mSureBtn = Root.GetChildUIScript<Button>("SureButton");
            mCancelBtn = Root.GetChildUIScript<Button>("CancelButton");
            mCloseBtn = Root.GetChildUIScript<Button>("CloseButton");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mSureBtn.onClick.AddListener(OnSureEvent);
            // Cancel and Close share one handler, so both only hide the panel and do not clear the
            // fields.
            mCancelBtn.onClick.AddListener(OnCloseEvent);
            mCloseBtn.onClick.AddListener(OnCloseEvent);
        }

        private void OnSureEvent()
        {
            // A name made only of spaces passes this check, because only null or empty text is
            // rejected.
            if (mNameInput.text == "" || string.IsNullOrEmpty(mNameInput.text))
            {
                CommonTools.OneBtnTip("姓名不能为空！");
                return;
            }
            // The birthday is sent as the seconds value that Tool returns for the picker date,
            // cast to int. Sex is the dropdown index, which is the same value RefreshView assigns
            // from UserManager.Sex.
            IxriTro.Account.UserInfoUp req = new IxriTro.Account.UserInfoUp()
            {
                Userid = UserManager.Instance.UserID,
                RealName = mNameInput.text,
                Birthday = (int)Tool.GetSecondByDateTime(mBirthDp.DateTime),
                Sex = mSexDrop.value,
            };
            NetWorkManager.Instance.SendCmd(10011, 20011, req);
        }

        private void OnCloseEvent()
        {
            UIPanelManager.HidePanel(this, true);
        }

        public override void OnShow()
        {
            base.OnShow();
            RefreshView();
        }

        /// <summary>
        /// Runs on every OnShow, so edits that were never sent are overwritten with the stored
        /// values when the panel is reopened.
        /// </summary>
        public void RefreshView()
        {
            mNameInput.text = UserManager.Instance.RealName;
            mSexDrop.value = UserManager.Instance.Sex;
            mBirthDp.DateTime = Tool.GetDateTime(UserManager.Instance.Birthday);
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
