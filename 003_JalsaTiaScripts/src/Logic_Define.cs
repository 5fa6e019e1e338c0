/*
 * Defines identifiers for the UI logic modules and a one-bit-per-member set of scene types.
 * E_LogicName members are sequential integers counted up from None = 0, while each
 * E_LogicSceneType member sits in its own bit, so values can be OR-ed into masks and tested with
 * AND.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public enum E_LogicName
    {
        /// <summary>
        /// None is 0 and each later member takes the previous value plus one, so LoginLogic is 1
        /// and PolarizingLogic is 2; inserting or reordering a member renumbers everything after
        /// it, which changes any value stored or compared as a number.
        /// </summary>
        None = 0,

        // 用户登录
        LoginLogic,

        // 保偏分析
        PolarizingLogic,

        CheckPanelLogic,

        //帮助说明
        CheckHelpLogic,

        //积分分析报告
        TherapeuticScheduleLogic,

        //创建项目
        AddProjectLogic,

        //用户管理
        UserMainLogic,

        //创建用户
        CreateUserLogic,

        //编辑用户信息
        AmbEditUserInformationLogic,

        //用户档案
        UserInformationLogic,

        //导入
        ImportUserLogic,
        
        //转移
        MoveUserLogic,

        //转移
        SecondMoveUserLogic,

        //个案记录
        UpCasesLogic,

        //个案信息
        CasesInfoLogic,

        //检查管理
        CheckManagerLogic,

        //检查设置
        CheckSettingLogic,

        //检查记录信息
        CheckRecordInfoLogic,

        //检查记录信息修改
        CheckRecordInfoSaveLogic,

        //检查记录
        CheckRecordLogic,

        //充值记录
        RechargeRecordLogic,

        //训练记录
        TrainRecordLogic,

        //训练记录-精神分裂（阳）
        TrainRecordJsfkLogic,

        //训练记录-精神分裂（阴）
        TrainRecordJsfkZLogic,

        //训练记录-弱视
        TrainRecordTgLogic,

        //训练记录-认识
        TrainRecordRsLogic,

        //个案记录-认识
        CasesRecordRsLogic,

        //个人面板
        PersonMianLogic,
        
        //编辑信息
        EditInformationLogic,
        
        //修改密码
        PChangePasswordLogic,
        
        //修改手机号
        PChangePhoneLogic,
        
        //添加新手机号
        PChangeNewPhoneLogic,
        
        //版权声明
        CopyRightLogic,
        
        //软件更新页面
        UpdateInfoLogic,
        
        //系统说明
        InstructionLogic,

        //日志查看界面
        CheckLoggerLogic,

        //日志详细
        LoggerDetailLogic,

        //菜单
        MenuLogic,
        
        //弹出提示框
        TipPanelLogic,

        //加载界面
        LoadingPanelLogic,
        
        //蓝牙连接界面
        BluetoothConnectLogic,

        //准备训练界面
        AimingScreenLogic,
        
        //充值界面
        RechargeLogic,

        //新充值界面
        RechargeNewLogic,

        // 回访用户
        ReturnVisitLogic,
        // 回访信息
        ReturnVisitInfoLogic,
        // 回访设置
        ReturnVisitSettingLogic,

        // 回访数据
        ReturnVisitDataLogic,

        // 个案记录
        CasesRecordLogic,
    }

    /// <summary>
    /// Each member is a distinct power of two, from 1 &lt;&lt; 0 up to 1 &lt;&lt; 29, which fits in
    /// the default int range; a mask such as Hall | Menu is 4 | 1048576 = 1048580.
    /// </summary>
    public enum E_LogicSceneType
    {
        /// <summary>
        /// None is 1, not 0, so it is a real bit: a mask test with None succeeds only when that bit
        /// is set, and the enum's default value 0 matches no named member.
        /// </summary>
        None = 1 << 0, // 无
        All = 1 << 1, // 全屏 可遮挡下层UI
        Hall = 1 << 2, // 主界面
        Training = 1 << 3, // 训练针对矫正界面
        System = 1 << 4,
        SCENE_LOGIIN = 1 << 5,
        UserManager = 1 << 6,
        HosRemote = 1 << 7,
        Business = 1 << 8,
        CasesRecordLogic = 1 << 9,
        CheckHelpView = 1 << 10,
        Children1 = 1 << 11,
        Common = 1 << 12,
        Customize3 = 1 << 13,
        HOME = 1 << 14,
        Inside = 1 << 15,
        JalsaTia = 1 << 16,
        LOGIC_POLARIZING_PANELS = 1 << 17,
        LOGIN_REGISTER_FORGET = 1 << 18,
        Main = 1 << 19,
        Menu = 1 << 20,
        ONLYONE = 1 << 21,
        PAGE = 1 << 22,
        PERSIONAL = 1 << 23,
        REMOTE = 1 << 24,
        Recharge = 1 << 25,
        SinglePanel = 1 << 26,
        Update = 1 << 27,
        User = 1 << 28,
        Usering = 1 << 29,
    }
}
