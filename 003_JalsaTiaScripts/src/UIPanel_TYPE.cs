/*
 * Defines the string names used to open panels and the EPanelType kinds. UIPanelManager resolves a
 * name through a registry built from each BasePanel subclass's static PanelName, so a constant
 * works only if some panel class reports the same string. The value, not the identifier, is what
 * gets matched. EPanelType is read by PushStack, where Content and ContentTips get special
 * stacking.
 */
namespace JalsaTia.Scripts
{ // UIPanel的类型
    /// <summary>
    /// Holds only constants, and each reference is compiled in as its literal string, so nothing
    /// here is created or looked up at run time.
    /// </summary>
    public class UI_PANEL_NAME
    {
        // 登入界面
        public const string PANEL_LOGIN_VIEW = "PANEL_LOGIN_VIEW";

        //-直方偏振分离训练-开启训练-偏振体视调节
        public const string PANEL_POLARIZING_VIEW = "PANEL_POLARIZING_VIEW";

        // 直方视功能检查-开启检查-对比平衡
        public const string CONTRASTBALANCE = "CONTRASTBALANCE";

        // 直方视功能检查-开启检查-异视像
        public const string ANISOMORPHISM = "ANISOMORPHISM";

        public const string ANISOMORPHISMBEFOR = "ANISOMORPHISMBEFOR";

        // 直方视功能检查-开启检查-同时视检查
        public const string SIMULTANEOUSINSPECTION = "SIMULTANEOUSINSPECTION";

        // 直方视功能检查-开启检查-颜色视检查
        public const string COLORVISIONEXAMINATION = "COLORVISIONEXAMINATION";

        // 直方视功能检查-开启检查-辨别阈值检查
        public const string DISCRIMINANTABILITYTEST = "DISCRIMINANTABILITYTEST";

        // 直方视功能检查-开启检查-中心凹抑制检查
        public const string FIXATIONDIFFERENCEEXAMINATION = "FIXATIONDIFFERENCEEXAMINATION";

        //直方视功能检查-开启检查-运动视差
        public const string MOTIONPARALLAXCHECK = "MOTIONPARALLAXCHECK";

        // 直方频功能检查-开启检查-霍斯测试
        public const string HESSSCREEN = "HESSSCREEN";

        // 直方频功能检查-开启检查-视觉分析功能检查
        public const string VISUALEXAMINATION = "VISUALEXAMINATION";

        /// <summary>
        /// 直方视功能检查-开启检查-双眼融像
        /// </summary>
        public const string BLENDDETECTION = "BLENDDETECTION";

        // 直方视检查界面
        public const string PANEL_CHECK_VIEW = "PANEL_CHECK_VIEW";

        // 直方视检查帮助界面
        public const string PANEL_CHECK_HELP_VIEW = "PANEL_CHECK_HELP_VIEW";

      
        //项目列表
        public const string UI_PANEL_PROJECT_LIST_VIEW = "UI_PANEL_PROJECT_LIST_VIEW";
        /// <summary>
        /// From here most names carry no description. Each must still equal the PanelName of
        /// exactly one panel class, because InitPanels keeps only the first class registered under
        /// a name.
        /// </summary>
        public const string PANEL_ADDPROJECT_VIEW = "PANEL_ADDPROJECT_VIEW";
        public const string PANEL_ADDPROJECTCOMMON_VIEW = "PANEL_ADDPROJECTCOMMON_VIEW";
        /// <summary>
        /// These three differ by a single letter, and so do their values, so they give three
        /// separate registry keys and three separate cached instances.
        /// </summary>
        public const string JSFKADJUSTDEYE = "JSFKADJUSTDEYE";
        public const string JSFKADJUSTLEYE = "JSFKADJUSTLEYE";
        public const string JSFKADJUSTREYE = "JSFKADJUSTREYE";
        /// <summary>
        /// These two differ only by one letter as well and are distinct keys.
        /// </summary>
        public const string JSFKZADJUSTDVIEW = "JSFKZADJUSTDVIEW";
        public const string JSFKZADJUSTVIEW = "JSFKZADJUSTVIEW";
        public const string JSFKZLTSVIEW = "JSFKZLTSVIEW";
        public const string JSFKZRHVIEW = "JSFKZRHVIEW";
        public const string JSFKZTSSVIEW = "JSFKZTSSVIEW";
        public const string RSCJVIEW = "RSCJVIEW";
        public const string RSTSSVIEW = "RSTSSVIEW";
        public const string RSSZJVIEW = "RSSZJVIEW";
        public const string SYSCDVIEW = "SYSCDVIEW";
        // 直方视主界面
        public const string PANEL_USERMAIN_VIEW = "PANEL_USERMAIN_VIEW";

        // 患者信息界面
        public const string PANEL_USERINFORMATION_VIEW = "PANEL_USERINFORMATION_VIEW";

        // 修改/添加患者信息弹窗
        public const string PANEL_USERADDPARAME_VIEW = "PANEL_USERADDPARAME_VIEW";

        // 导入用户
        public const string PANEL_IMPORT_USER_VIEW = "PANEL_IMPORT_USER_VIEW";

        // 转移用户
        public const string PANEL_MOVE_USER_VIEW = "PANEL_MOVE_USER_VIEW";
        /// <summary>
        /// A separate key from PANEL_MOVE_USER_VIEW, so the two names get separate instances and
        /// can both sit on the stack at once.
        /// </summary>
        public const string PANEL_SECOND_MOVE_USER_VIEW = "PANEL_SECOND_MOVE_USER_VIEW";
        // 切换用户
        public const string PANEL_CHANGEUSER_VIEW = "PANEL_CHANGEUSER_VIEW";

        // 上传病历
        public const string PANEL_UP_CASES_VIEW = "PANEL_UP_CASES_VIEW";

        // 上传病历信息
        public const string PANEL_CASES_INFO_VIEW = "PANEL_CASES_INFO_VIEW";

        // 检查管理
        public const string PANEL_CHECK_MANAGER_VIEW = "PANEL_CHECK_MANAGER_VIEW";

        // 检查设置
        public const string PANEL_CHECK_SETTING_VIEW = "PANEL_CHECK_SETTING_VIEW";

        // 检查距离
        public const string PANEL_CHECK_DISTANCE_VIEW = "PANEL_CHECK_DISTANCE_VIEW";

        // 检查记录
        public const string PANEL_CHECK_RECORD_VIEW = "PANEL_CHECK_RECORD_VIEW";

        // 检查记录信息主界面
        public const string PANEL_CHECK_RECORD_INFO_VIEW = "PANEL_CHECK_RECORD_INFO_VIEW";

        // 检查记录信息分享界面
        public const string PANEL_CHECK_RECORD_INFO_SAVE_VIEW = "PANEL_CHECK_RECORD_INFO_SAVE_VIEW";

        // 充值记录界面
        public const string PANEL_RECHARGE_RECORD_VIEW = "PANEL_RECHARGE_RECORD_VIEW";

        // 病历记录
        public const string PANEL_CASES_RECORD_VIEW = "PANEL_CASES_RECORD_VIEW";

        // 训练记录
        public const string PANEL_TRAIN_RECORD_VIEW = "PANEL_TRAIN_RECORD_VIEW";

        // 训练记录-教室法
        public const string PANEL_TRAIN_RECORD_JSFK_VIEW = "PANEL_TRAIN_RECORD_JSFK_VIEW";
        //训练记录-教室法Z
        public const string PANEL_TRAIN_RECORD_JSFKZ_VIEW = "PANEL_TRAIN_RECORD_JSFKZ_VIEW";
        //训练记录-融合
        public const string PANEL_TRAIN_RECORD_RS_VIEW = "PANEL_TRAIN_RECORD_RS_VIEW";

        //训练记录-同视机
        public const string PANEL_TRAIN_RECORD_TG_VIEW = "PANEL_TRAIN_RECORD_TG_VIEW";

        // 个人中心
        public const string PANEL_PERSONMIAN_VIEW = "PANEL_PERSONMIAN_VIEW";

        // 关于界面
        public const string PANEL_COPYRIGHT_VIEW = "PANEL_COPYRIGHT_VIEW";

        // 使用说明界面
        public const string PANEL_INSTRUCTION_VIEW = "PANEL_INSTRUCTION_VIEW";

        // 修改昵称
        public const string PANEL_CHANGEDATA_VIEW = "PANEL_CHANGEDATA_VIEW";

        // 修改密码
        public const string PANEL_PCHANGEPASSWORD_VIEW = "PANEL_PCHANGEPASSWORD_VIEW";

        // 修改手机
        public const string PANEL_PCHANGEPHONE_VIEW = "PANEL_PCHANGEPHONE_VIEW";

        // 更改新手机号
        public const string PANEL_PCHANGENEWPHONE_VIEW = "PANEL_PCHANGENEWPHONE_VIEW";

        // 更新内容
        public const string PANEL_UPDATEINFO_VIEW = "PANEL_UPDATEINFO_VIEW";

        // 检查日志
        public const string PANEL_CHECKLOGGER_VIEW = "PANEL_CHECKLOGGER_VIEW";

        // PANEL_LOGGERDETAIL_VIEW
        public const string PANEL_LOGGERDETAIL_VIEW = "PANEL_LOGGERDETAIL_VIEW";

        // 蓝牙连接界面
        public const string PANEL_BLUETOOTHCONNECT_VIEW = "PANEL_BLUETOOTHCONNECT_VIEW";

        // 对准界面
        public const string PANEL_AIMINGSCREEN_VIEW = "PANEL_AIMINGSCREEN_VIEW";

        // 菜单界面
        public const string PANEL_MENU_VIEW = "PANEL_MENU_VIEW";
        
        // 其他弹窗界面
        public const string PANEL_TIP_VIEW = "PANEL_TIP_VIEW";

        // loading
        public const string PANEL_LOADING_VIEW = "ANEL_LOADING_VIEW";

        // 训练设备控制面板
        public const string PANEL_DEVICE_CONTROL_VIEW = "PANEL_DEVICE_CONTROL_VIEW";

        // 绑定设备面板
        public const string PANEL_BIND_DEVICE_VIEW = "PANEL_BIND_DEVICE_VIEW";

        // 充值面板
        public const string PANEL_RECHARGE_VIEW = "PANEL_RECHARGE_VIEW";

        // 充值面板
        public const string PANEL_RECHARGE_NEW_VIEW = "PANEL_RECHARGE_NEW_VIEW";

        // 回访管理
        public const string PANEL_RETURNVISIT_VIEW = "PANEL_RETURNVISIT_VIEW";

        // 回访信息查看
        public const string PANEL_RETURNVISIT_INFO_VIEW = "PANEL_RETURNVISIT_INFO_VIEW";

        // 回访设置
        public const string PANEL_RETURNVISIT_SETTING_VIEW = "PANEL_RETURNVISIT_SETTING_VIEW";

        // 回访数据
        public const string PANEL_RETURNVISIT_DATA_VIEW = "PANEL_RETURNVISIT_DATA_VIEW";
    }

    /// <summary>
    /// Kinds of panel. In the panel manager the only check is in PushStack, for Content and
    /// ContentTips, so every other kind is pushed without clearing the panels above Root. Values
    /// are explicit, so adding a kind in the middle would not renumber the ones after it.
    /// </summary>
    public enum EPanelType
    {
        /// <summary>
        /// Zero is the default of any unassigned EPanelType field or variable, so a panel type left
        /// unset counts as Content.
        /// </summary>
        Content = 0,
        /// <summary>
        /// Handled like Content when pushed: a ContentTips panel at level Frist also clears the
        /// stack down to Root.
        /// </summary>
        ContentTips = 1,
        /// <summary>
        /// From Tips onward, the kinds get no special handling when pushed onto the stack.
        /// </summary>
        Tips = 2,
        Component = 3,
        Normal = 4,
        Common = 5,
        Bounce = 6,
        INDEPENDENCE = 7,
        OnlyOne = 8,
        Popup = 9,
        Second = 10,
        Stack = 11,
        WindowPanel = 12,
    }
}
