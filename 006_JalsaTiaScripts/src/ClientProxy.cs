/*
 * Routes server replies that arrive through Bridge to the rest of the client. Init first binds
 * each reply id to a handler with Bridge, then initialises NetWorkManager. Each handler casts the
 * incoming IMessage to its protobuf type and does one or more of three things: forward it as a
 * named event on VREvent.sPipe, update UserManager, or show a tip through CommonTools or
 * PanelEventsCenter. Login runs in two steps: the login reply sends a permission request, and that
 * request's reply raises TCP_LOGIN_COMPLETE. Several ids share one handler and several payload
 * types feed different events, so listeners tell replies apart by event name.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using IxriTro.Account;
using UnityEngine;
using Check = IxriTro.Check;
using Record = IxriTro.Record;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// There is one shared instance, reached through SQSingleton the same way UserManager is
    /// reached below; no reply is routed until Init has run.
    /// </summary>
    public class ClientProxy : SQSingleton<ClientProxy>
    {
        public void Init()
        {
            // Handlers are registered with Bridge before NetWorkManager is initialised, so every
            // id listed in InitRegist already has a target when the network layer is set up.
            InitRegist();
            InitClient();
        }

        void InitRegist()
        {
            // Each call binds one reply id to one handler. Ids are given either as literals or as
            // cast enum members from ECommandSet, TrainRecordCode and PacketID. The handler for
            // 20002 starts the login chain that ends in OnCheckPermissionSucc.
            Bridge.Instance.Regist(20002, OnLoginSucc);
            Bridge.Instance.Regist(20001, OnLoginSqueze);
            Bridge.Instance.Regist(20011, OnUserInfoUpSucc);
            Bridge.Instance.Regist(20021, OnUserInfoListSucc);
            // OnUserInfoSearchSucc is bound here and again to 20361, so both replies reach
            // listeners as the same TCP_USER_SEARCH_COMPLETE event.
            Bridge.Instance.Regist(20031, OnUserInfoSearchSucc);
            Bridge.Instance.Regist(20041, OnUserInfoImportSucc);
            Bridge.Instance.Regist(20051, OnUserInfoDelSucc);
            Bridge.Instance.Regist(20445, OnUserInfoDelCaseSucc);
            Bridge.Instance.Regist(20061, OnNewCheckPeopleSucc);
            Bridge.Instance.Regist(20071, OnPeopleInfoSucc);
            Bridge.Instance.Regist(20081, OnPeopleInfoChangeSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_START_CHECK_SUC, OnStartCheckSucc);
            Bridge.Instance.Regist(20101, OnNextCheckArgRsp);
            Bridge.Instance.Regist(20111, OnCheckUpArgRsp);
            // 20115 only logs; the upload reply 20111 on the line above is the one forwarded to
            // listeners.
            Bridge.Instance.Regist(20115, OnCheckUpArgRsp_TvpCheck);
            Bridge.Instance.Regist(20121, OnPeopleCheckListSucc);
            // OnPeopleCheckIdSucc is also bound to 20135 further down, so both replies raise
            // TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE with a Record.CheckIdSuc.
            Bridge.Instance.Regist(20131, OnPeopleCheckIdSucc);
            Bridge.Instance.Regist(20141, OnTelphoneCodeSucc);
            Bridge.Instance.Regist(20151, OnNewTelphoneSucc);
            Bridge.Instance.Regist(20161, OnNewPasswordSucc);
            Bridge.Instance.Regist(20171, OnUserInfoSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_GET_CHECK_TEMPLATE_SUC, OnUserCheckTempListSucc);
            Bridge.Instance.Regist(20191, OnUserCheckTempInfoSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_ADD_CHECK_TEMPLATE_SUC, OnUserNewCheckTempSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_UPDATE_CHECK_TEMPLATE_SUC, OnUserChangeCheckTempSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_SORT_CHECK_TEMPLATE_SUC, OnUserCheckTempSortSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_DEL_CHECK_TEMPLATE_SUC, OnUserCheckTempDelSucc);
            Bridge.Instance.Regist(20241, OnPeopleRechargeRecordSucc);
            Bridge.Instance.Regist(20251, OnPeopleTrainRecordSucc);
            Bridge.Instance.Regist((uint)TrainRecordCode.TrainRecordType20261_SREP, OnPeopleTrainRecordTypeSucc);
            Bridge.Instance.Regist((uint)TrainRecordCode.TrainRecordGame20271_SREP, OnPeopleTrainRecordGameSucc);
            Bridge.Instance.Regist(20281, OnPeopleTgRecordGameSucc);
            Bridge.Instance.Regist(20292, OnRSPeopleTrainInfoSucc);
            Bridge.Instance.Regist(20291, OnFamliyPeopleTrainInfoSucc);
            Bridge.Instance.Regist(20351, OnRSPeopleSzjTrainSucc);
            Bridge.Instance.Regist(20311, OnPeopleTrainDelSucc);
            // 20321 and 20301 go to separate handlers that raise separate change events, and 20311
            // and 20331 each have their own event too, so one listener is needed per reply.
            Bridge.Instance.Regist(20321, OnRSPeopleTrainChangeSucc);
            Bridge.Instance.Regist(20301, OnRSPeopleTrainChangeSucc_Famliy);
            Bridge.Instance.Regist(20331, OnRSPeopleTrainLockSucc);
            Bridge.Instance.Regist(20341, OnPeopleJsfkTrainRecordSucc);
            Bridge.Instance.Regist(20342, OnPeopleHomeTrainRecordSucc);
            Bridge.Instance.Regist(20361, OnUserInfoSearchSucc);
            Bridge.Instance.Regist(20381, OnRSPeopleCheckTrainInfoSucc);
            Bridge.Instance.Regist(20371, OnDoctorListSucc);
            Bridge.Instance.Regist(20391, OnMoveUserSucc);
            Bridge.Instance.Regist(20421, OnPeopleCaseImagesUpSucc);
            Bridge.Instance.Regist(20431, OnPeopleCaseImageListSucc);
            Bridge.Instance.Regist((uint)PacketID.PEOPLECASE_ANALYSIS_IMAGE_ID_SUCC, OnPeopleCaseImageIdSucc);
            Bridge.Instance.Regist(20451, OnPeopleRechargeSucc);
            // 20471 is the reply id that OnLoginSucc names when it sends 10471, so this
            // registration closes the login chain.
            Bridge.Instance.Regist(20471, OnCheckPermissionSucc);
            Bridge.Instance.Regist((uint)ECommandSet.CMD_GET_PEOPLE_CHECK_ARG_SUC, OnPeopleCheckArgSucc);
            Bridge.Instance.Regist(20491, OnPeopleCheckArgUpSucc);
            Bridge.Instance.Regist(20501, OnChangepolarizedtypeSucc);
            Bridge.Instance.Regist(20135, OnPeopleCheckIdSucc);
            Bridge.Instance.Regist(20511, OnCheckLoggerListSucc);
            Bridge.Instance.Regist(20521, OnCheckLoggerItemSucc);
            Bridge.Instance.Regist(20531, OnReturnDoctorSucc);
            Bridge.Instance.Regist(20541, OnReturnVisitsysSucc);
            Bridge.Instance.Regist(20551, OnReturnVisitsysListSucc);
            Bridge.Instance.Regist(20561, OnReturnVisitsysUpSucc);
            Bridge.Instance.Regist((uint)PacketID.ACCESSRECORDLISTINFO_SUCC, OnAccessVisitsysListSucc);

            Bridge.Instance.Regist(20621, OnPeopleRechargeSumSuc);
            Bridge.Instance.Regist(20631, OnPeopleRechargeListSuc);
            Bridge.Instance.Regist(20641, OnTrainDateSucc);
            Bridge.Instance.Regist(20651, OnPeopleTrainRecordAllSucc);
            Bridge.Instance.Regist(20661, OnPeopleTgTrainRecord2Succ);
            Bridge.Instance.Regist(20671, OnPeopleJsfkTrainRecord2Succ);
            Bridge.Instance.Regist(20675, OnPeopleJsfkHomeTrainRecord2Succ);
        }

        /// <summary>
        /// Forwards the single log entry reply under TCP_CHECKLOGGER_COMPLETE; the list reply below
        /// uses a different event and type.
        /// </summary>
        void OnCheckLoggerItemSucc(IMessage obj)
        {
            Record.LogListItem rsp = obj as Record.LogListItem;
            VREvent.sPipe.DispatchCmd("TCP_CHECKLOGGER_COMPLETE", rsp);
        }

        void OnCheckLoggerListSucc(IMessage obj)
        {
            Record.LogListSuc rsp = obj as Record.LogListSuc;
            VREvent.sPipe.DispatchCmd("TCP_CHECKLOGGER_LIST_COMPLETE", rsp);
        }

        /// <summary>
        /// Raises the same TCP_PEOPLE_CHECKARG_UP_COMPLETE event as OnPeopleCheckArgUpSucc, passes
        /// null explicitly and ignores the reply, so listeners cannot tell these two replies apart.
        /// </summary>
        void OnChangepolarizedtypeSucc(IMessage obj)
        {
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CHECKARG_UP_COMPLETE", null);
        }
        void OnMoveUserSucc(IMessage obj)
        {
            // Logs the whole reply through ToString before forwarding it. OnDoctorListSucc,
            // OnReturnDoctorSucc and OnReturnVisitsysSucc follow the same log-then-dispatch
            // pattern.
            EmptyReturn rsg = obj as EmptyReturn;
            Logger.Log("收到 消息=========================================》" + rsg.ToString());
            VREvent.sPipe.DispatchCmd("TCP_MOVE_USER_COMPLETE", rsg);
        }
        //医生列表返回
        void OnDoctorListSucc(IMessage obj)
        {
            Record.DoctorListSuc rsg = obj as Record.DoctorListSuc;
            Logger.Log("收到 消息=========================================》" + rsg.ToString());
            VREvent.sPipe.DispatchCmd("TCP_DOCTOR_COMPLETE", rsg);
        }
        void OnUserInfoSucc(IMessage obj)
        {
            // Uses a direct cast where most handlers here use 'as', so a message of another type
            // throws InvalidCastException instead of becoming null. The reply goes straight into
            // UserManager.ChangeInfo and no event is raised.
            UserInfo rsg = (UserInfo)obj;
            SQSingleton<UserManager>.Instance.ChangeInfo(rsg);
        }
        void OnUserCheckTempListSucc(IMessage obj)
        {
            Check.CheckTemplateSuc rsg = (Check.CheckTemplateSuc)obj;
            VREvent.sPipe.DispatchCmd("TCP_CHECK_TEMP_LIST_COMPLETE", rsg);
        }
        void OnUserCheckTempInfoSucc(IMessage obj)
        {
            Check.CheckTemplateId rsg = (Check.CheckTemplateId)obj;
            VREvent.sPipe.DispatchCmd("TCP_CHECK_TEMP_INFO_COMPLETE", rsg);
        }
        void OnUserNewCheckTempSucc(IMessage obj)
        {
            // Creating, updating and deleting a check template all raise
            // TCP_NEW_CHECK_TEMP_COMPLETE without a payload, so one listener covers all three;
            // only the tip text differs. The template handlers dispatch immediately rather than
            // from a tip callback.
            CommonTools.OneBtnTip("创建成功！！");
            VREvent.sPipe.DispatchCmd("TCP_NEW_CHECK_TEMP_COMPLETE");
        }
        void OnUserChangeCheckTempSucc(IMessage obj)
        {
            CommonTools.OneBtnTip("修改成功！！");
            VREvent.sPipe.DispatchCmd("TCP_NEW_CHECK_TEMP_COMPLETE");
        }
        void OnUserCheckTempSortSucc(IMessage obj)
        {
        }
        void OnUserCheckTempDelSucc(IMessage obj)
        {
            CommonTools.OneBtnTip("删除成功！！");
            VREvent.sPipe.DispatchCmd("TCP_NEW_CHECK_TEMP_COMPLETE");
        }

        void InitClient()
        {
            // Runs after every Bridge registration in InitRegist, because Init calls InitRegist
            // first.
            NetWorkManager.Instance.Init();
        }

        //登录成功
        void OnLoginSucc(IMessage obj)
        {
            LoginSuc data = obj as LoginSuc;
            // Any non-empty Errormsg counts as failure: the message is shown and none of the setup
            // below runs, so neither UserManager nor the permission request is touched.
            if (data.Errormsg != "")
            {
                CommonTools.OneBtnTip(data.Errormsg);
                return;
            }
            Logger.Log("Account:" + data.Account + ",realName:" + data.RealName);
            Logger.Log(string.Format("Type :{0},OverCount:{1}", data.Type, data.OverCount));
            // UserManager is filled from the login reply before anything is sent, so the user data
            // is already stored when the permission reply reaches OnCheckPermissionSucc.
            SQSingleton<UserManager>.Instance.Init(data);
            NetWorkManager.Instance.DealWithNoBackCMD();
            // The permission request carries only the Userid from the login reply, wrapped in an
            // EmptyReturn.
            EmptyReturn del = new EmptyReturn
            {
                Userid = data.Userid
            };
            // Sends command 10471 and names 20471 as the reply. OnCheckPermissionSucc handles that
            // reply and is what finally raises TCP_LOGIN_COMPLETE, so anything waiting for login
            // waits for this round trip.
            NetWorkManager.Instance.SendCmd(10471, 20471, del);
            // The tip only warns and the login is not aborted. For example, Type 0 with OverCount
            // 0 opens the panel, while Type 0 with OverCount 3, or Type 1 with OverCount 0, opens
            // nothing.
            if (data.Type == 0 && data.OverCount == 0)
            {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TIP_OPEN", TipPanelParam.Get().Init("提示", "您的检查次数已用完，请联系客服以增加次数。", "确定", () =>
                {
                    // The confirm callback has no effect of its own.
                    return;
                }));
            }
        }
        //二次登录
        void OnLoginSqueze(IMessage obj)
        {
            // The server's text is shown, and Application.Quit runs from the tip's callback rather
            // than immediately.
            ErrMsgInfo data = obj as ErrMsgInfo;
            CommonTools.OneBtnTip(data.Msg, () =>
            {
                Application.Quit();
            });
        }

        //登录失败
        void OnLoginFialed(IMessage obj)
        {
            ErrMsgInfo data = obj as ErrMsgInfo;
            // Msg is used as a lookup key: "1", "2" and "3" map to fixed texts for an unknown
            // account, a wrong password and a frozen account. Any other Msg, including an empty
            // one, is shown unchanged by the fallback below.
            Dictionary<string, string> dict = new Dictionary<string, string>()
            {
                {"1","您的帐号不存在，请查证后再次尝试登录！"},
                {"2","您的密码输入有误，请查证后再次尝试登录！"},
                { "3","您的帐号暂时处于冻结状态，请联系客户服务中心了解详细情况！"},
            };
            if (dict.ContainsKey(data.Msg))
            {
                CommonTools.OneBtnTip(dict[data.Msg]);
                return;
            }
            CommonTools.OneBtnTip(data.Msg);
        }
        void OnUserInfoUpSucc(IMessage obj)
        {
            UserInfoUp rsp = obj as UserInfoUp;
            // UserManager is updated at once. TCP_USER_INFO_UPDATE_COMPLETE is deferred to the
            // callback given to OneBtnTip, so listeners see it only when that callback runs.
            SQSingleton<UserManager>.Instance.ChangeBaseInfo(rsp);
            CommonTools.OneBtnTip("账户资料修改成功!!", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_USER_INFO_UPDATE_COMPLETE", rsp);
            });
        }

        void OnUserInfoListSucc(IMessage obj)
        {
            UserListSuc rsp = obj as UserListSuc;
            VREvent.sPipe.DispatchCmd("TCP_USER_LIST_COMPLETE", rsp);
        }
        void OnUserInfoSearchSucc(IMessage obj)
        {
            UserListSuc rsp = obj as UserListSuc;
            VREvent.sPipe.DispatchCmd("TCP_USER_SEARCH_COMPLETE", rsp);
        }
        void OnUserInfoImportSucc(IMessage obj)
        {
            // No reply fields are read. The import event and the panel-close command both run from
            // the tip callback, in that order.
            CommonTools.OneBtnTip("导入账号成功!!", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_USER_IMPORT_COMPLETE");
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_IMPORT_USER_VIEW_CLOSE");
            });
        }
        void OnUserInfoDelSucc(IMessage obj)
        {
            // Neither delete handler reads its reply. Their events carry no payload and fire from
            // the tip callback.
            CommonTools.OneBtnTip("删除账号成功!!", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_USER_DELETE_COMPLETE");
            });
        }
        void OnUserInfoDelCaseSucc(IMessage obj)
        {
            CommonTools.OneBtnTip("删除病历成功!!", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_USER_DELETE_CASE_COMPLETE");
            });
        }
        void OnNewCheckPeopleSucc(IMessage obj)
        {
            var data = obj as EmptyReturn;
            // Errorcode 1 means a user with the same name and phone number already exists. A tip
            // points to the search and import path instead, and no event is raised. Every other
            // code is treated as success.
            if (data.Errorcode == 1)
            {
                CommonTools.OneBtnTip("系统中已存在相同姓名和相同电话号码的用户记录。请选择使用检索用户功能导入现有用户数据，或重新创建用户信息。");
                return;
            }
            CommonTools.OneBtnTip("添加检查账号成功!!", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_NEW_CHECK_PEOPLE_COMPLETE");
            });
        }
        void OnPeopleInfoSucc(IMessage obj)
        {
            NewCheckPeople rsp = obj as NewCheckPeople;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_INFO_COMPLETE", rsp);
        }
        void OnPeopleInfoChangeSucc(IMessage obj)
        {
            // Like the other confirmation handlers, the change event waits for the tip callback
            // and carries no payload.
            CommonTools.OneBtnTip("修改用户信息成功!!", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_PEOPLE_INFO_CHANGE_COMPLETE");
            });
        }
        void OnStartCheckSucc(IMessage obj)
        {
            Logger.Log("开始检查成功=========================>");
            var data = obj as EmptyReturn;
            // Errorcode 1 is the out-of-checks case and shows the same tip text as at login.
            // Unlike login, the flow stops here and TCP_BEGIN_CHECK_ARG is not raised. Any other
            // code passes the reply on.
            if (data.Errorcode == 1)
            {
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TIP_OPEN", TipPanelParam.Get().Init("提示", "您的检查次数已用完，请联系客服以增加次数。", "确定", () =>
                {
                    return;
                }));
                return;
            }
            VREvent.sPipe.DispatchCmd("TCP_BEGIN_CHECK_ARG", data);
        }

        void OnNextCheckArgRsp(IMessage obj)
        {
            // The panel-close command is dispatched before the next argument is published, so the
            // close request always precedes TCP_NEXT_CHECK_ARG.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_CLOSE");
            Check.NextCheckArgSuc rsp = obj as Check.NextCheckArgSuc;
            VREvent.sPipe.DispatchCmd("TCP_NEXT_CHECK_ARG", rsp);
        }

        void OnCheckUpArgRsp(IMessage obj)
        {
            Check.CheckUpSuc rsp = obj as Check.CheckUpSuc;
            // Next is only logged here; acting on it is left to the TCP_CHECK_UP_COMPLETE
            // listener, which receives the whole reply.
            Logger.Log(string.Format("OnCheckUpArgRsp next:{0}",rsp.Next));
            VREvent.sPipe.DispatchCmd("TCP_CHECK_UP_COMPLETE", rsp);
        }

        void OnCheckUpArgRsp_TvpCheck(IMessage obj)
        {
            // Partial uploads only log and nothing is dispatched, so listeners learn of an upload
            // only through 20111.
            Logger.Log("OnCheckUpArgRsp_TvpCheck:一部分上传成功==========================");
        }

        void OnPeopleCheckListSucc(IMessage obj)
        {
            Record.CheckListSuc rsp = obj as Record.CheckListSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CHECK_RECORD_LIST_COMPLETE", rsp);
        }

        void OnPeopleCheckIdSucc(IMessage obj)
        {
            Record.CheckIdSuc rsp = obj as Record.CheckIdSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE", rsp);
        }
        void OnTelphoneCodeSucc(IMessage obj)
        {
            // Both phone replies carry Telphone and differ only in event name.
            Telphone rsp = obj as Telphone;
            VREvent.sPipe.DispatchCmd("TCP_TELPHONE_CODE_COMPLETE", rsp);

        }
        void OnNewTelphoneSucc(IMessage obj)
        {
            Telphone rsp = obj as Telphone;
            VREvent.sPipe.DispatchCmd("TCP_NEW_TELPHONE_COMPLETE", rsp);

        }
        //密码修改
        void OnNewPasswordSucc(IMessage obj)
        {
            UserInfo rsp = obj as UserInfo;
            // Errorcode 2 is the wrong-old-password case and ends here with no event. Any other
            // code shows the success tip and raises TCP_NEW_PASSWORD_COMPLETE with the reply from
            // its callback.
            if (rsp.Errorcode == 2)
            {
                CommonTools.OneBtnTip("原密码错误，请重新输入。");
                return;
            }
            CommonTools.OneBtnTip("密码修改成功！", () =>
            {
                VREvent.sPipe.DispatchCmd("TCP_NEW_PASSWORD_COMPLETE", rsp);
            });
        }
        //充值记录查询
        void OnPeopleRechargeRecordSucc(IMessage obj)
        {
            Record.RghRecordSuc rsp = obj as Record.RghRecordSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_RECHARGE_RECORD_COMPLETE", rsp);
        }
        //分天显示 训练数据返回
        void OnPeopleTrainRecordSucc(IMessage obj)
        {
            Record.TrainRecordDaySuc rsp = obj as Record.TrainRecordDaySuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_TRAIN_RECORD_COMPLETE", rsp);
        }
        //点击显示 训练数据返回
        void OnPeopleTrainRecordTypeSucc(IMessage obj)
        {
            Record.TrainRecordTypeSuc rsp = obj as Record.TrainRecordTypeSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_TRAIN_RECORD_TYPE_COMPLETE", rsp);
        }

        //点击显示 训练数据返回
        void OnPeopleTrainRecordGameSucc(IMessage obj)
        {
            Record.TrainRecordGameSuc rsp = obj as Record.TrainRecordGameSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_TRAIN_RECORD_GAME_COMPLETE", rsp);
        }
        //点击显示 训练数据返回
        void OnPeopleTgRecordGameSucc(IMessage obj)
        {
            Record.TrainTgRecordSuc rsp = obj as Record.TrainTgRecordSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE", rsp);
        }
        //护士站报告查询
        void OnRSPeopleTrainInfoSucc(IMessage obj)
        {
            // 20292 and 20381 both carry Record.RsTrainInfoSuc but raise different events, so a
            // listener picks its source by event name, not by payload type.
            Record.RsTrainInfoSuc rsp = obj as Record.RsTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_RS_PEOPLE_TRAININFO_COMPLETE", rsp);
        }
        void OnFamliyPeopleTrainInfoSucc(IMessage obj)
        {
            // The family variant uses its own payload type, HomeTrainInfoSuc, and its own event.
            Record.HomeTrainInfoSuc rsp = obj as Record.HomeTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_FAMLIY_PEOPLE_TRAININFO_COMPLETE", rsp);
        }
        //护士站报告查询
        void OnRSPeopleCheckTrainInfoSucc(IMessage obj)
        {
            Record.RsTrainInfoSuc rsp = obj as Record.RsTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_RS_PEOPLE_CHECK_TRAININFO_COMPLETE", rsp);
        }
        void OnRSPeopleSzjTrainSucc(IMessage obj)
        {
            Record.RsSZJTrainInfoReq req = obj as Record.RsSZJTrainInfoReq;
            VREvent.sPipe.DispatchCmd("TCP_RS_PEOPLE_TRAININFO_SZJ_COMPLETE", req);
        }
        //精神放空训练记录返回
        void OnPeopleJsfkTrainRecordSucc(IMessage obj)
        {Logger.Log("JINSHIFANGKONG ZHUANGYEBAN");
            // After a fixed log marker the professional-edition reply is forwarded. The
            // home-edition handler below does the same with its own type and event.
            Record.JsfkProTrainInfoSuc rsp = obj as Record.JsfkProTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE", rsp);
        }
        void OnPeopleHomeTrainRecordSucc(IMessage obj)
        {Logger.Log("JINSHIFANGKONG Home BAN");
            Record.JsfkHomeTrainInfoSuc rsp = obj as Record.JsfkHomeTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE", rsp);
        }

        void OnRSPeopleTrainChangeSucc(IMessage obj)
        {
            // The training change, delete and lock handlers ignore their replies and raise
            // payload-less events.
            VREvent.sPipe.DispatchCmd("TCP_RS_PEOPLE_TRAIN_CHANGE_COMPLETE");
        }
        void OnRSPeopleTrainChangeSucc_Famliy(IMessage obj)
        {
            VREvent.sPipe.DispatchCmd("TCP_FAMLIY_PEOPLE_TRAIN_CHANGE_COMPLETE");
        }
        void OnPeopleTrainDelSucc(IMessage obj)
        {
            VREvent.sPipe.DispatchCmd("TCP_RS_PEOPLE_TRAIN_DEL_COMPLETE");
        }
        void OnRSPeopleTrainLockSucc(IMessage obj)
        {
            VREvent.sPipe.DispatchCmd("TCP_RS_PEOPLE_TRAIN_LOCK_COMPLETE");
        }
        //病例图片
        void OnPeopleCaseImagesUpSucc(IMessage obj)
        {
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE");
        }
        void OnPeopleCaseImageListSucc(IMessage obj)
        {
            // The image list reply is read as Record.CheckListSuc, the same type as the check
            // record list, and is told apart only by its event name.
            Record.CheckListSuc rsp = obj as Record.CheckListSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE", rsp);
        }
        void OnPeopleCaseImageIdSucc(IMessage obj)
        {
            CaseImagesUp rsp = obj as CaseImagesUp;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CASE_IMAGE_ID_COMPLETE", rsp);
        }
        void OnPeopleRechargeSucc(IMessage obj)
        {
            RechargeReq rsp = obj as RechargeReq;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_RECHARGE_COMPLETE", rsp);
        }
        void OnCheckPermissionSucc(IMessage obj)
        {
            checkPermission rsp = obj as checkPermission;
            // The permission data is stored in UserManager first, then TCP_LOGIN_COMPLETE is
            // raised with no payload. This is the last step of the chain started in OnLoginSucc,
            // so login listeners can read both the login data and the permissions from
            // UserManager.
            SQSingleton<UserManager>.Instance.InitCheckPermission(rsp);
            VREvent.sPipe.DispatchCmd("TCP_LOGIN_COMPLETE");
        }
        void OnPeopleCheckArgSucc(IMessage obj)
        {
            Check.PeopleCheckArg rsp = obj as Check.PeopleCheckArg;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CHECKARG_COMPLETE", rsp);
        }
        void OnPeopleCheckArgUpSucc(IMessage obj)
        {
            // Shares its event with OnChangepolarizedtypeSucc; neither passes the reply on.
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_CHECKARG_UP_COMPLETE");
        }

        //归医生 列表返回
        void OnReturnDoctorSucc(IMessage obj)
        {
            Record.DoctorListSuc rsg = obj as Record.DoctorListSuc;
            Logger.Log("收到 消息=========================================》" + rsg.ToString());
            VREvent.sPipe.DispatchCmd("TCP_RETURN_DOCTOR_COMPLETE", rsg);
        }
        void OnReturnVisitsysSucc(IMessage obj)
        {
            Record.ReturnVisitSysSuc rsg = obj as Record.ReturnVisitSysSuc;
            Logger.Log("收到 消息=========================================》" + rsg.ToString());
            VREvent.sPipe.DispatchCmd("TCP_RETURN_VISITSYS_COMPLETE", rsg);
        }
        void OnReturnVisitsysListSucc(IMessage obj)
        {
            Record.ReturnVisitListSuc rsg = obj as Record.ReturnVisitListSuc;
            VREvent.sPipe.DispatchCmd("TCP_RETURN_VISITSYS_LIST_COMPLETE", rsg);
        }
        void OnReturnVisitsysUpSucc(IMessage obj)
        {
            // The EmptyReturn is forwarded unchanged, so the listener gets whatever fields the
            // reply carries, such as Errorcode.
            EmptyReturn data = obj as EmptyReturn;
            VREvent.sPipe.DispatchCmd("TCP_RETURN_VISITSYS_UP_COMPLETE", data);
        }
        void OnAccessVisitsysListSucc(IMessage obj)
        {
            Record.AccessRecordListSuc rsg = obj as Record.AccessRecordListSuc;
            VREvent.sPipe.DispatchCmd("TCP_ACCESS_VISITSYS_LIST_COMPLETE", rsg);
        }
        void OnPeopleRechargeSumSuc(IMessage obj)
        {
            // The recharge sum and the recharge list arrive as separate replies with separate
            // types and events, so a view needing both listens for two events.
            Record.HosRechargeRecordCountSuc rsg = obj as Record.HosRechargeRecordCountSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_RECHARGE_SUM_COMPLETE", rsg);
        }
        void OnPeopleRechargeListSuc(IMessage obj)
        {
            Record.HosRechargeRecordListSuc rsg = obj as Record.HosRechargeRecordListSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_RECHARGE_LIST_COMPLETE", rsg);
        }
        void OnTrainDateSucc(IMessage obj)
        {
            Record.TrainDateSuc rsg = obj as Record.TrainDateSuc;
            VREvent.sPipe.DispatchCmd("TCP_TRAIN_DATE_COMPLETE", rsg);
        }

        //点击显示 训练数据返回
        void OnPeopleTrainRecordAllSucc(IMessage obj)
        {
            // Same pattern as the other training record handlers: a direct forward under its own
            // event with no checks on the reply.
            Record.TrainRecordAllSuc rsp = obj as Record.TrainRecordAllSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_TRAIN_RECORD_ALL_COMPLETE", rsp);
        }

        //点击显示 训练数据返回
        void OnPeopleTgTrainRecord2Succ(IMessage obj)
        {
            // Uses the same TrainTgRecordSuc type as OnPeopleTgRecordGameSucc (20281) but
            // publishes under a separate RECORD2 event, so the two replies can be handled
            // separately.
            Record.TrainTgRecordSuc rsp = obj as Record.TrainTgRecordSuc;
            VREvent.sPipe.DispatchCmd("TCP_PEOPLE_TG_TRAIN_RECORD2_COMPLETE", rsp);
        }

        //精神放空专业版训练记录返回
        void OnPeopleJsfkTrainRecord2Succ(IMessage obj)
        {
            // Same payload types as the 20341 and 20342 handlers, but published under RECORD2
            // event names and without their log lines.
            Record.JsfkProTrainInfoSuc rsp = obj as Record.JsfkProTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_JSFKPRO_PEOPLE_TRAIN_RECORD2_COMPLETE", rsp);
        }
        void OnPeopleJsfkHomeTrainRecord2Succ(IMessage obj)
        {
            Record.JsfkHomeTrainInfoSuc rsp = obj as Record.JsfkHomeTrainInfoSuc;
            VREvent.sPipe.DispatchCmd("TCP_JSFKHOME_PEOPLE_TRAIN_RECORD2_COMPLETE", rsp);
        }
    }
}
