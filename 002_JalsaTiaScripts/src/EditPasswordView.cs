/*
 * Runs the password-change form. As the user types, it rates the new password's strength on a
 * three-bar meter. On confirm, it checks the new password against a weak-password file, then runs
 * field checks in a fixed order. Only if every check passes does it clear the inputs and send old
 * and new passwords to the server, where EditPasswordLogic reacts to the reply. Strength scoring
 * is built from static helpers whose scores are summed, and PrintPasswordStrength maps the total
 * to a bar colour.
 */
using SpringGUI;
using System;
using System.IO;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class EditPasswordView : BasePanelAdapter
    {
        public static string PanelName
        {
            get { return "PANEL_PCHANGEPASSWORD_VIEW"; }
        }

        private TMP_InputField mOldPasswordInput;
        private TMP_InputField mNewPasswordInput;
        private TMP_InputField mConfirmPasswordInput;
        private Button mSurebtn;
        private Button mClosebtn;
        private GameObject mJudegeStrength;
        private Image mStrength_1;
        private Image mStrength_2;
        private Image mStrength_3;
        private TextMeshProUGUI mTipText;
        private GameObject mConfirmObj;

        /// <summary>
        /// Colour for the bars that are not lit. It is assigned in OnShow, so ChangeStrength
        /// depends on the panel having been shown first.
        /// </summary>
        private Color mOrigColor;

        /// <summary>
        /// Set by ReadFileBuffered when a match is found, and reset at the end of each confirm
        /// press so that the file is checked again on the next press.
        /// </summary>
        private bool isWeakPassword = false;

        /// <summary>
        /// One text file in StreamingAssets with one entry per line, read again on each confirm
        /// press.
        /// </summary>
        private string filePath = Path.Combine(Application.streamingAssetsPath, "weakPasswordFile.txt");
        public EditPasswordView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/EditPassword/EditPasswordPanel_new");
        }

        public override void Init()
        {
            base.Init();

            mOldPasswordInput = Root.GetChildUIScript<TMP_InputField>("OldPassword/InputField");
            mNewPasswordInput = Root.GetChildUIScript<TMP_InputField>("NewPassword/InputField");
            mConfirmPasswordInput = Root.GetChildUIScript<TMP_InputField>("ConfirmPassword/InputField");
            mSurebtn = Root.GetChildUIScript<Button>("Bg/SureButton");
            mClosebtn = Root.GetChildUIScript<Button>("Bg/CloseButton");
            mJudegeStrength = Root.FindChildObj("JudgePassword");
            mTipText = Root.GetChildUIScript<TextMeshProUGUI>("Tip");

            mStrength_1 = Root.GetChildUIScript<Image>("JudgePassword/one");
            mStrength_2 = Root.GetChildUIScript<Image>("JudgePassword/two");
            mStrength_3 = Root.GetChildUIScript<Image>("JudgePassword/three");
            mConfirmObj = Root.FindChildObj("ConfirmPassword");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mSurebtn.onClick.AddListener(OnSureBtnEvent);
            mClosebtn.onClick.AddListener(OnCancelBtnEvent);
            mNewPasswordInput.onValueChanged.AddListener(OnInputPassword);
        }

        public override void OnShow()
        {
            base.OnShow();
            mOrigColor = new Color(224 / 255.0f, 224 / 255.0f, 224 / 255.0f, 1.0f);
            // Restores the compact layout: the meter is hidden, and the confirm field and tip sit
            // higher. OnInputPassword moves them down when the meter appears.
            mConfirmObj.transform.localPosition = new Vector3(-148.7f, -72, 0);
            mTipText.transform.localPosition = new Vector3(24.7f, -6.86f, 0);
            mJudegeStrength.SetActiveSelf(false);
        }

        /// <summary>
        /// Fires on every change to the new-password text, including when ClearInput empties it.
        /// When that happens the meter is shown again with a red score for the empty string.
        /// </summary>
        private void OnInputPassword(string arg0)
        {
            mJudegeStrength.SetActiveSelf(true);
            mConfirmObj.transform.localPosition = new Vector3(-148.7f, -156, 0);
            mTipText.transform.localPosition = new Vector3(24.7f, -68f, 0);

            int score = EvaluatePassword(arg0);
            PrintPasswordStrength(score);
        }

        private void OnSureBtnEvent()
        {
            string oldPassword = mOldPasswordInput.text;
            string newPassword = mNewPasswordInput.text;
            string confirmPassword = mConfirmPasswordInput.text;

            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(?=.*\d)(?=.*[a-zA-Z])");
            // Must run before the checks below, because it sets isWeakPassword, which skips all
            // the other validation.
            ReadFileBuffered();
            if (!isWeakPassword)
            {
                // When any field is empty, the else branch reports only the first empty field,
                // checked in the order old, new, confirm.
                if (oldPassword != "" && newPassword != "" && confirmPassword != "")
                {
                    // The old password is compared locally with the value held in UserManager,
                    // before any request is sent.
                    if (oldPassword != UserManager.Instance.Password)
                    {
                        CommonTools.OneBtnTip("请输入正确的原密码");
                        return;
                    }

                    if (oldPassword == newPassword)
                    {
                        CommonTools.OneBtnTip("现密码和原密码不能相同！");
                        return;
                    }

                    if (newPassword != confirmPassword)
                    {
                        CommonTools.OneBtnTip("现密码和确认密码不一致！");
                        return;
                    }
                    if (newPassword.Length < 8)
                    {
                        CommonTools.OneBtnTip("密码至少输入8位！");
                        return;
                    }
                    // The two lookaheads need at least one ASCII digit and one ASCII letter
                    // anywhere in the string. Other characters are allowed: "abcdefg1" passes and
                    // "abcdefgh" fails.
                    if (!rx.IsMatch(newPassword))
                    {
                        CommonTools.OneBtnTip("密码由数字和字母组成！");
                        return;
                    }

                    // The inputs are cleared before sending, so the panel shows empty fields while
                    // the reply is awaited.
                    ClearInput();

                    IxriTro.Account.UserInfo req = new IxriTro.Account.UserInfo()
                    {
                        Userid = UserManager.Instance.UserID,
                        Oldpassword = oldPassword,
                        Password = newPassword
                    };
                    NetWorkManager.Instance.SendCmd(10161, 20161, req);
                }
                else
                {
                    if (oldPassword == "")
                    {
                        CommonTools.OneBtnTip("请输入原密码！");
                        return;
                    }
                    if (newPassword == "")
                    {
                        CommonTools.OneBtnTip("请输入现密码！");
                        return;
                    }
                    if (confirmPassword == "")
                    {
                        CommonTools.OneBtnTip("请输入确认密码！");
                        return;
                    }
                }
            }
            // Also reached after a weak-password hit, which clears the flag for the next attempt.
            isWeakPassword = false;
        }

        public void ClearInput()
        {
            mOldPasswordInput.text = string.Empty;
            mNewPasswordInput.text = string.Empty;
            mConfirmPasswordInput.text = string.Empty;
        }
        private void OnCancelBtnEvent()
        {
            ClearInput();
            UIPanelManager.HidePanel(this, true);
        }

        /// <summary>
        /// Lights one bar and resets the other two: 1 is red on the first bar, 2 is yellow on the
        /// second, and any other value is green on the third.
        /// </summary>
        private void ChangeStrength(int strength)
        {
            if (strength == 1)
            {
                mStrength_1.color = Color.red;
                mStrength_2.color = mOrigColor;
                mStrength_3.color = mOrigColor;
            }
            else if (strength == 2)
            {
                mStrength_1.color = mOrigColor;
                mStrength_2.color = Color.yellow;
                mStrength_3.color = mOrigColor;
            }
            else
            {
                mStrength_1.color = mOrigColor;
                mStrength_2.color = mOrigColor;
                mStrength_3.color = Color.green;
            }
        }

        /// <summary>
        /// Does nothing for an empty new password, so the empty-field message in OnSureBtnEvent is
        /// shown instead of a weak-password tip.
        /// </summary>
        private void ReadFileBuffered()
        {
            if (string.IsNullOrEmpty(mNewPasswordInput.text))
            {
                return;
            }
            // The StreamReader is told to detect a byte-order mark and falls back to UTF-8. Both
            // streams are disposed when the method returns early.
            using (var fileStream = new FileStream(this.filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var streamReader = new StreamReader(fileStream, Encoding.UTF8, true))
            {
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    // This is a substring test: if the file has a line "password123", typing
                    // "password" or "123" counts as weak. Reading stops at the first match.
                    if (line.Contains(mNewPasswordInput.text))
                    {
                        CommonTools.OneBtnTip("您输入的密码过于简单，请重新输入");
                        isWeakPassword = true;
                        return; 
                    }
                }
            }

        }

        // 定义密码强度判断规则和得分
        private static int EvaluatePassword(string password)
        {
            // The total runs from 5 to 97. For "abc12345" it is length 25 + letters 10 + digits 20
            // + symbols 0 + bonus 2 = 57, which gives yellow. For "Ab1!Ab1!" it is 25 + 20 + 20 +
            // 25 + 5 = 95, which gives green. For "abc" it is 5 + 10 = 15, which gives red.
            int lengthScore = GetLengthScore(password.Length);
            int lowercaseScore = GetLetterScore(password);
            int digitScore = GetDigitScore(password);
            int symbolScore = GetSymbolScore(password);
            int bonusScore = GetBonusScore(password);

            return lengthScore + lowercaseScore + digitScore + symbolScore + bonusScore;
        }

        /// <summary>
        /// Every length gets a score, even zero, so an empty string still scores 5.
        /// </summary>
        private static int GetLengthScore(int length)
        {
            if (length <= 4)
                return 5; // 极弱
            else if (length >= 5 && length <= 7)
                return 10; // 弱
            else // length >= 8
                return 25; // 强
        }

        private static int GetLetterScore(string password)
        {
            bool hasLower = System.Text.RegularExpressions.Regex.IsMatch(password, @"[a-z]");
            bool hasUpper = System.Text.RegularExpressions.Regex.IsMatch(password, @"[A-Z]");

            // The else-if can only match when both cases are present, since the case with neither
            // has already returned. So mixed case scores 20 and a single case scores 10.
            if (!hasLower && !hasUpper)
                return 0; // 不强
            else if (hasLower == hasUpper)
                return 20; // 强
            else
                return 10; // 弱
        }

        private static int GetDigitScore(string password)
        {
            int digitCount = System.Text.RegularExpressions.Regex.Matches(password, @"\d").Count;

            if (digitCount == 0)
                return 0; // 不强
            else if (digitCount == 1)
                return 10; // 弱
            else // digitCount >= 2
                return 20; // 强
        }

        private static int GetSymbolScore(string password)
        {
            // Anything outside ASCII letters and digits counts, including spaces and non-ASCII
            // letters.
            int symbolCount = System.Text.RegularExpressions.Regex.Matches(password, @"[^a-zA-Z0-9]").Count;

            if (symbolCount == 0)
                return 0; // 不强
            else if (symbolCount == 1)
                return 10; // 一般
            else // symbolCount >= 2
                return 25; // 强
        }

        private static int GetBonusScore(string password)
        {
            int bonusScore_1 = (GetLetterScore(password) > 0 && GetDigitScore(password) > 0) ? 2 : 0;
            // Gives 5 when letters, digits and symbols are all present, 2 when only letters and
            // digits are present, and 0 otherwise. Symbols without both letters and digits earn no
            // bonus.
            int bonusScore_2 = (bonusScore_1 > 0 && GetSymbolScore(password) > 0) ? 5 : 0;

            return Math.Max(bonusScore_1, bonusScore_2);
        }

        /// <summary>
        /// Totals of 70 or more give green, 50 to 69 give yellow, and anything lower gives red.
        /// </summary>
        private void PrintPasswordStrength(int score)
        {
            if (score >= 70)
            {
                ChangeStrength(3);
            }
            else if (score >= 50)
            {
                ChangeStrength(2);
            }
            else
            {
                ChangeStrength(1);
            }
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
