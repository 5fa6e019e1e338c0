/*
 * Caches the logged-in account's profile, permissions and print settings for the rest of the app.
 * Init copies fields from a LoginSuc response and reloads two print settings from PlayerPrefs.
 * InitCheckPermission stores the check-permission reply separately, so IsOpenByCheckType returns
 * false until it has been called. ChangeBaseInfo, ChangeTelphone and ChangeInfo overwrite parts of
 * the profile after later edits. Every property has a private setter, so other code changes state
 * only through these methods.
 */
using System;
using UnityEngine;

namespace JalsaTia.Scripts
{
    using IxriTro.Account;

    public class UserManager : SQSingleton<UserManager>
    {
        public string Account { get; private set; }

        public string Password { get; private set; }

        public string RealName { get; private set; }

        public string Telphone { get; private set; }

        /// <summary>
        /// 验光室的名称
        /// </summary>
        public string Hospitalname { get; private set; }

        public string Doctorname { get; private set; }

        public int UserID { get; private set; }

        public int Sex { get; private set; }

        public int Birthday { get; private set; }

        public int UserType { get; private set; }

        public int HospitalID { get; private set; }

        public int DoctorID { get; private set; }

        public userPermission UserPermission { get; private set; }

        public checkPermission CheckPermission { get; private set; }

        public int Type { get; private set; }


        public int Over_count { get; private set; }

        /// <summary>
        /// 偏光检测类型:1下偏,2上偏
        /// </summary>
        public int Polarizedtype { get; private set; }

        public string reportTitle { get; private set; }

        /// <summary>
        /// 偏光检测类型
        /// </summary>
        /// <param name="p"></param>
        public void SetPolarizedtype(int p)
        {
            Polarizedtype = p;
        }

        public void Init(LoginSuc rsp)
        {
            Account = rsp.Account;
            Password = rsp.Password;
            RealName = rsp.RealName;
            Telphone = rsp.Telphone;
            Hospitalname = rsp.Hospitalname;
            // Doctorname is filled from rsp.Account, not from a separate name field, so it equals
            // Account after Init.
            Doctorname = rsp.Account;
            UserID = rsp.Userid;
            Sex = rsp.Sex;
            Birthday = rsp.Birthday;
            UserType = rsp.Usertype;
            HospitalID = rsp.Hospitalid;
            DoctorID = rsp.Doctorid;
            UserPermission = rsp.MUserpemission;
            Type = rsp.Type;
            Over_count = rsp.OverCount;
            reportTitle = rsp.ReportTitle;
            Logger.Log($"rsp.MUserpemission.Polarizedtype==={rsp.MUserpemission.Polarizedtype}");
            // Polarizedtype comes from the permission object, not the top-level response;
            // rsp.MUserpemission is already dereferenced by the log line above.
            SetPolarizedtype(rsp.MUserpemission.Polarizedtype);

            // The defaults 1 (show suggestions) and 15 (font size) apply only when the keys were
            // never saved; values read here override the property initializers.
            PrintShowSuggest = PlayerPrefs.GetInt("CheckRecordView_ShowSuggest", 1);
            PrintFontSize = PlayerPrefs.GetInt("CheckRecordView_FontSize", 15);
        }

        public void InitCheckPermission(checkPermission rsp)
        {
            CheckPermission = rsp;
        }

        public void ChangeBaseInfo(UserInfoUp date)
        {
            Sex = date.Sex;
            Birthday = date.Birthday;
            RealName = date.RealName;
        }

        public void ChangeTelphone(string phone)
        {
            Telphone = phone;
        }

        /// <summary>
        /// 账号更新
        /// </summary>
        /// <param name="userInfo"></param>
        public void ChangeInfo(UserInfo userInfo)
        {
            Password = userInfo.Password;
            RealName = userInfo.RealName;
            Sex = userInfo.Sex;
            Birthday = userInfo.Birthday;
            Telphone = userInfo.Telphone;
        }

        public bool[] GetPermission()
        {
            // Indexes line up with ACCOUNT_TYPE_NAME_NEW: index 0 is always true, and indexes 1 to
            // 5 are true only when the flag is exactly 1. For example, IsBinocular = 2 gives false
            // at index 2.
            return new bool[]{
            true,
            UserPermission.IsAmblyopia == 1,
            UserPermission.IsBinocular == 1,
            UserPermission.IsLxHome == 1,
            UserPermission.IsLxProfessional == 1,
            UserPermission.IsSensory == 1};
        }

        /// <summary>
        /// 是否开启某个检查类型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsOpenByCheckType(int id)
        {
            // With no permission reply, a null list or an empty list, every check type counts as
            // closed.
            if (CheckPermission == null || CheckPermission.Mchecklist == null || CheckPermission.Mchecklist.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < CheckPermission.Mchecklist.Count; i++)
            {
                // A matching id whose Checkstate is not 1 does not stop the loop, so a later entry
                // with the same id and state 1 still returns true.
                if (CheckPermission.Mchecklist[i].Checkid == id)
                {
                    if (CheckPermission.Mchecklist[i].Checkstate == 1)
                    {
                        //开启检查
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 打印左右两边的参考值
        /// </summary>
        public int PrintRefValueLeft { get; private set; } = 1;

        /// <summary>
        /// Changes only the in-memory value; the next Init reloads the saved PlayerPrefs value over
        /// it.
        /// </summary>
        public void SetPrintFontSize(int fontSize)
        {
            PrintFontSize = fontSize;
        }

        public void SetPrintShowSuggest(int isSugesst)
        {
            PrintShowSuggest = isSugesst;
        }
        /// <summary>
        /// 显示建议
        /// </summary>
        public int PrintShowSuggest { get; private set; } = 1;

        /// <summary>
        /// 指定字号
        /// </summary>
        public int PrintFontSize { get; private set; } = 15;
    }
}
