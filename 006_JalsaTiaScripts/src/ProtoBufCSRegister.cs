/*
 * Fills the reply table used when server packets are decoded. Each PBReflector.Regist call pairs a
 * reply id with the protobuf message type for that reply. NetWorkManager.Init runs it through
 * RegisterPBMsg, so registration must finish before the first reply needs parsing. Most ids are
 * literal numbers, some come from ECommandSet, TrainRecordCode or PacketID constants, and several
 * ids share one message type.
 */
namespace JalsaTia.Scripts
{
    public static class ProtoBufCSRegister
    {
        /// <summary>
        /// Public entry point; all registrations live in SetUpPbMsg.
        /// </summary>
        public static void RegisterPBMsg()
        {
            SetUpPbMsg();
        }


        private static void SetUpPbMsg()
        {
            // 20000 is the heartbeat reply id that NetWorkManager passes to HeartBeatLogic and
            // leaves out of reply logging in OnRsp.
            PBReflector.Regist<IxriTro.Account.HeartBeatSuc>(20000);
            PBReflector.Regist<IxriTro.Account.LoginSuc>(20002);
            // ErrMsgInfo is tied to 20001 alone in this table.
            PBReflector.Regist<IxriTro.Account.ErrMsgInfo> (20001);
            PBReflector.Regist<IxriTro.Account.UserInfoUp> (20011);
            // UserListSuc serves 20021, 20031 and 20361, so all three replies parse into the same
            // type.
            PBReflector.Regist<IxriTro.Account.UserListSuc>(20021);
            PBReflector.Regist<IxriTro.Account.UserListSuc>(20031);
            // EmptyReturn is registered for the largest group of ids in this table, including
            // several enum-valued ones further down.
            PBReflector.Regist<IxriTro.Account.EmptyReturn> (20041);
            PBReflector.Regist<IxriTro.Account.EmptyReturn> (20051);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20445);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20061);
            PBReflector.Regist<IxriTro.Account.NewCheckPeople>(20071);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20081);
            // The enum value is cast to uint, the id type the registration takes. The other
            // ECommandSet, TrainRecordCode and PacketID entries are cast the same way.
            PBReflector.Regist<IxriTro.Account.EmptyReturn> ((uint)ECommandSet.CMD_START_CHECK_SUC);
            PBReflector.Regist<IxriTro.Check.NextCheckArgSuc>(20101);
            PBReflector.Regist<IxriTro.Check.CheckUpSuc> (20111);
            // 20111 and 20115 both decode as CheckUpSuc.
            PBReflector.Regist<IxriTro.Check.CheckUpSuc>(20115);
            PBReflector.Regist<IxriTro.Record.CheckListSuc>(20121);
            PBReflector.Regist<IxriTro.Record.CheckIdSuc>(20131);
            PBReflector.Regist<IxriTro.Account.Telphone>(20141);
            PBReflector.Regist<IxriTro.Account.Telphone>(20151);
            // UserInfo is shared by 20161 and 20171, and Telphone above is shared the same way by
            // 20141 and 20151.
            PBReflector.Regist<IxriTro.Account.UserInfo>(20161);
            PBReflector.Regist<IxriTro.Account.UserInfo>(20171);
            PBReflector.Regist<IxriTro.Check.CheckTemplateSuc>((uint)ECommandSet.CMD_GET_CHECK_TEMPLATE_SUC);
            PBReflector.Regist<IxriTro.Check.CheckTemplateId>(20191);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>((uint)ECommandSet.CMD_ADD_CHECK_TEMPLATE_SUC);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>((uint)ECommandSet.CMD_UPDATE_CHECK_TEMPLATE_SUC);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>((uint)ECommandSet.CMD_SORT_CHECK_TEMPLATE_SUC);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>((uint)ECommandSet.CMD_DEL_CHECK_TEMPLATE_SUC);
            PBReflector.Regist<IxriTro.Record.RghRecordSuc>(20241);
            PBReflector.Regist<IxriTro.Record.TrainRecordDaySuc>(20251);
            // The registered id is whatever value the TrainRecordCode member holds, not the number
            // in its name.
            PBReflector.Regist<IxriTro.Record.TrainRecordTypeSuc>((uint)TrainRecordCode.TrainRecordType20261_SREP);
            PBReflector.Regist<IxriTro.Record.TrainRecordGameSuc>((uint)TrainRecordCode.TrainRecordGame20271_SREP);
            PBReflector.Regist<IxriTro.Record.TrainTgRecordSuc>(20281);
            // RsTrainInfoSuc is used for both 20292 and 20381, next to HomeTrainInfoSuc at 20291.
            PBReflector.Regist<IxriTro.Record.RsTrainInfoSuc>(20292);
            PBReflector.Regist<IxriTro.Record.HomeTrainInfoSuc>(20291);
            PBReflector.Regist<IxriTro.Record.DoctorListSuc>(20371);
            PBReflector.Regist<IxriTro.Record.RsTrainInfoSuc>(20381);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20321);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20301);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20311);
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20331);
            PBReflector.Regist<IxriTro.Record.JsfkProTrainInfoSuc>(20341);
            PBReflector.Regist<IxriTro.Record.JsfkHomeTrainInfoSuc>(20342);
            PBReflector.Regist<IxriTro.Record.RsSZJTrainInfoReq>(20351);
            PBReflector.Regist<IxriTro.Account.UserListSuc>(20361); 
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20391); 
            PBReflector.Regist<IxriTro.Account.UserPpiBind>(20401); 
            PBReflector.Regist<IxriTro.Account.UserPpiBind>(20411); 
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20421); 
            PBReflector.Regist<IxriTro.Record.CheckListSuc>(20431); 
            // PacketID supplies this id as a constant rather than a literal, as it does for
            // ACCESSRECORDLISTINFO_SUCC below.
            PBReflector.Regist<IxriTro.Account.CaseImagesUp>((uint)PacketID.PEOPLECASE_ANALYSIS_IMAGE_ID_SUCC); 
            PBReflector.Regist<IxriTro.Account.RechargeReq>(20451); 
            PBReflector.Regist<IxriTro.Account.checkPermission>(20471); 
            PBReflector.Regist<IxriTro.Check.PeopleCheckArg>((uint)ECommandSet.CMD_GET_PEOPLE_CHECK_ARG_SUC); 
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20491); 
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20501); 
            PBReflector.Regist<IxriTro.Record.CheckIdSuc>(20135); 
            PBReflector.Regist<IxriTro.Record.LogListSuc>(20511); 
            PBReflector.Regist<IxriTro.Record.LogListItem>(20521); 
            PBReflector.Regist<IxriTro.Record.DoctorListSuc>(20531); 
            PBReflector.Regist<IxriTro.Record.ReturnVisitSysSuc>(20541); 
            PBReflector.Regist<IxriTro.Record.ReturnVisitListSuc>(20551); 
            PBReflector.Regist<IxriTro.Account.EmptyReturn>(20561); 
            PBReflector.Regist<IxriTro.Record.AccessRecordListSuc>((uint)PacketID.ACCESSRECORDLISTINFO_SUCC); 
            PBReflector.Regist<IxriTro.Account.RechargeSuc>(20581); 
            PBReflector.Regist<IxriTro.Record.HosRechargeRecordListSuc>(20631); 
            PBReflector.Regist<IxriTro.Record.HosRechargeRecordCountSuc>(20621); 
            PBReflector.Regist<IxriTro.Record.TrainDateSuc>(20641); 
            // ChargeOrder covers both 20601 and 20611.
            PBReflector.Regist<IxriTro.Account.ChargeOrder>(20601); 
            PBReflector.Regist<IxriTro.Account.ChargeOrder>(20611); 
            PBReflector.Regist<IxriTro.Record.TrainDateSuc>(20641);

            // The remaining record replies reuse types already registered for lower ids, such as
            // TrainTgRecordSuc from 20281 and the Jsfk info types from 20341 and 20342.
            PBReflector.Regist<IxriTro.Record.TrainRecordAllSuc>(20651);
            PBReflector.Regist<IxriTro.Record.TrainTgRecordSuc>(20661);
            PBReflector.Regist<IxriTro.Record.JsfkProTrainInfoSuc>(20671);
            PBReflector.Regist<IxriTro.Record.JsfkHomeTrainInfoSuc>(20675);
        }
    }
}
