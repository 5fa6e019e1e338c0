namespace JalsaTia.Scripts
{
    // Request and reply ids of the clinic server that the views name symbolically; the values
    // are those of the server's protocol (the reply id of each request is named beside it).

    public enum MainProtoType
    {
        Account = 10021,
        Record = 10561,
    }

    public enum AccountProtoSub
    {
        UserListReq = 20021,
    }

    public enum RecordProtoSub
    {
        RecordReturnVisitUpReq = 20561,
    }

    public enum ECommandSet
    {
        CMD_START_CHECK = 10091,
        CMD_START_CHECK_SUC = 20091,
        CMD_GET_CHECK_TEMPLATE = 10181,
        CMD_GET_CHECK_TEMPLATE_SUC = 20181,
        CMD_ADD_CHECK_TEMPLATE = 10201,
        CMD_ADD_CHECK_TEMPLATE_SUC = 20201,
        CMD_UPDATE_CHECK_TEMPLATE = 10211,
        CMD_UPDATE_CHECK_TEMPLATE_SUC = 20211,
        CMD_SORT_CHECK_TEMPLATE = 10221,
        CMD_SORT_CHECK_TEMPLATE_SUC = 20221,
        CMD_DEL_CHECK_TEMPLATE = 10231,
        CMD_DEL_CHECK_TEMPLATE_SUC = 20231,
        CMD_GET_PEOPLE_CHECK_ARG = 10481,
        CMD_GET_PEOPLE_CHECK_ARG_SUC = 20481,
    }

    public enum CheckUpCmd
    {
        CmdWinCheckupReq = 10111,
    }

    public enum WinCheckupChildCmd
    {
        ChildCmdReadingAbilityReq = 20111,
    }

    public enum bd_ProtocolRecordType
    {
        bc_RghRecordReq = 10241,
        bcs_RghRecordSuc = 20241,
    }

    public enum TrainRecordCode
    {
        TrainRecordType10261_CREQ = 10261,
        TrainRecordType20261_SREP = 20261,
        TrainRecordGame10271_CREQ = 10271,
        TrainRecordGame20271_SREP = 20271,
    }

    public enum eMSProtocolCmd
    {
        eMainDoctor = 10281,
    }

    public enum eMSDoctorProtocolCmd
    {
        eDTSSearchRecord = 20281,
    }

    /// <summary>The requests of the professional-edition training records; ManageId is the reply with the home-edition records.</summary>
    public enum AccountProto
    {
        CheckListSec = 10341,
        ClientId = 20341,
    }

    public enum RecordProto
    {
        ManageId = 20342,
    }

    /// <summary>The requests of moving a patient; ProtoSecondType names their replies.</summary>
    public enum ProtoMainType
    {
        UserList = 10361,
        SelectDoctorList = 10371,
        RsTrainInfoOld = 10381,
        UserBind = 10391,
        // Follows the others of the group; its reply 20401 has no handler.
        OldRsStatus = 10401,
    }

    public enum ProtoSecondType
    {
        UserList = 20361,
        SelectDoctorList = 20371,
        RsTrainInfoOld = 20381,
        UserBind = 20391,
        OldRsStatus = 20401,
    }

    public enum PacketID
    {
        PEOPLECASE_ANALYSIS_IMAGE_ID = 10441,
        PEOPLECASE_ANALYSIS_IMAGE_ID_SUCC = 20441,
        ACCESSRECORDLISTINFO = 10571,
        ACCESSRECORDLISTINFO_SUCC = 20571,
    }

    public enum A_CMD_CHARGE
    {
        CMD_CHARGE_SEARCH_PEOPLE_POINT_1 = 10581,
        CMD_CHARGE_SEARCH_PEOPLE_POINT_2 = 20581,
        CMD_CHARGE_ORDER_POINT_1 = 10601,
        CMD_CHARGE_ORDER_POINT_2 = 20601,
        CMD_CHARGE_GET_ORDER_STATE_POINT_1 = 10611,
        CMD_CHARGE_GET_ORDER_STATE_POINT_2 = 20611,
    }
}
