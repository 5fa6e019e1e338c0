/*
 * Holds the string keys that name UI prefabs, laid out by feature: login and update, treatment
 * projects and training, user and case management, check setup and records, personal centre,
 * peripherals, device control, the check screens with their animated guide variants, recharge and
 * return visits. Every value begins with UI/ and is a slash-separated relative path with no file
 * extension. The class has no state and needs no call order; callers read a constant and hand the
 * string to whatever resolves prefabs by path. Because the members are const, C# copies each value
 * into every compiled caller, so a caller in another assembly keeps the old path until it is
 * rebuilt.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// Being static, the class can't be instantiated and only serves its constants. A value must
    /// match the asset's folder and file name character for character, including suffixes such as
    /// _new, _Gif1 or _3d, because nothing here checks that the path exists. Most names start with
    /// UI_, but several start with PANEL_ without the prefix, so a search by prefix alone misses
    /// them.
    /// </summary>
    public static class UIPanelPrefabPathConfig
    {
        //登录 select
        public const string UI_PANEL_LOGIN_VIEW = "UI/Account/LoginPanel";
        //进度
        public const string UI_PANEL_UPDATE = "UI/Update/UpdatePanel";
        //项目列表 UI 投屏 select
        public const string UI_PANEL_PROJECT_LIST = "UI/UserManager/TherapeuticSchedule/Common/TherapeuticSchedulePanel_new";
        //新建项目列表 
        public const string UI_PANEL_ADDPROJECT = "UI/UserManager/TherapeuticSchedule/Common/AddProjectPanel";
        //弱视纠正应用 panel_train_cj 投屏 select
        public const string UI_PANEL_RSCJ = "UI/UserManager/TherapeuticSchedule/Rs/TrainCJ";
        //弱视恢复训练  panel_train_mswj 投屏 select
        public const string UI_PANEL_RSHX = "UI/UserManager/TherapeuticSchedule/Rs/TrainHX";
        //弱视同时视训练  panel_train_mswj 投屏 select
        public const string UI_PANEL_RSTSS = "UI/UserManager/TherapeuticSchedule/Rs/TrainTSS";
        //弱视散膏振荡  panel_train_mswj 投屏 select
        public const string UI_PANEL_RSSZJ = "UI/UserManager/TherapeuticSchedule/Rs/TrainSZJ";
        //弱视训练 选择游戏
        public const string UI_PANEL_RSSELECT = "UI/UserManager/TherapeuticSchedule/Rs/RSSelectGame";
        //矫正  panel_train_sdts 投屏 select
        public const string UI_PANEL_FAMLIY_ADJUST = "UI/UserManager/TherapeuticSchedule/MyopiaFamilySys/TrainAdjust";
        //融合  panel_train_sdtbl 投屏 select
        public const string UI_PANEL_FAMLIY_BLEND = "UI/UserManager/TherapeuticSchedule/MyopiaFamilySys/TrainBlend";
        //同时视 panel_train_gsr 投屏 select
        public const string UI_PANEL_FAMLIY_TSS = "UI/UserManager/TherapeuticSchedule/MyopiaFamilySys/TrainTSS";
        //用户管理
        public const string UI_PANEL_USERMAIN = "UI/UserManager/UserMain/UserMainPanel_new";
        //创建集团用户
        public const string UI_PANEL_CREATEUSER = "UI/UserManager/CreateUser/CreateUserPanel_new";
        //创建集团用户病例
        public const string UI_PANEL_CASES_ITEM = "UI/UserManager/CreateUser/ImgOrVideoItem";
        //导入集团用户
        public const string UI_PANEL_IMPORTUSER = "UI/UserManager/ImportUser/ImportUserPanel";
        //导入用户查看详情
        public const string UI_PANEL_USERINFORMATION = "UI/UserManager/UserInformation/UserInformationPanel_new";
        /// <summary>
        /// The two move-user panels are separate prefabs in one folder, MoveUserPanel_new and
        /// SecondMoveUserPanel_new, so each step of that flow is opened by its own key rather than
        /// by reusing one prefab.
        /// </summary>
        public const string UI_PANEL_MOVEUSER = "UI/UserManager/MoveUser/MoveUserPanel_new";
        /// <summary>
        /// The missing space before the equals sign has no effect; the value is an ordinary literal
        /// like the others.
        /// </summary>
        public const string UI_PANEL_SECONDMOVEUSER= "UI/UserManager/MoveUser/SecondMoveUserPanel_new";
        /// <summary>
        /// Points into UpCases, a folder of its own under UserManager, apart from the CasesInfo
        /// folder used by the next three keys.
        /// </summary>
        public const string UI_PANEL_UP_CASES = "UI/UserManager/UpCases/UpCasesPanel_new";
        /// <summary>
        /// Opens the case information panel, whose rows come from the two item prefabs below, which
        /// share its CasesInfo folder.
        /// </summary>
        public const string UI_PANEL_CASES_INFO = "UI/UserManager/CasesInfo/CasesInfoPanel_new";
        /// <summary>
        /// CasesItem and CasesInfoItem on the next line are two different row prefabs under the
        /// same folder; swapping them changes which row layout appears.
        /// </summary>
        public const string UI_CASES_ITEM = "UI/UserManager/CasesInfo/CasesItem";
        /// <summary>
        /// Lives beside CasesItem in CasesInfo; only the file name tells the two row prefabs apart.
        /// </summary>
        public const string UI_CASES_INFO_ITEM = "UI/UserManager/CasesInfo/CasesInfoItem";
        //检查
        public const string UI_PANEL_CHECK_MANAGER_VIEW = "UI/CheckManager/CheckManagerPanel_new";
        /// <summary>
        /// Row prefab for the check manager list, kept in the same folder as CheckManagerPanel_new
        /// above; both carry the _new suffix in the file name.
        /// </summary>
        public const string UI_CHECK_MANAGER_ITEM = "UI/CheckManager/CheckItem_new";
        //检查new
        public const string UI_CHECK_MANAGER_MODLE_ITEM = "UI/CheckManager/ModleItem_new";
       
        /// <summary>
        /// Unlike its neighbours, CheckSetting has no _new or Panel suffix, so the value must be
        /// kept exactly as the asset is named.
        /// </summary>
        public const string UI_PANEL_CHECK_SETTING_VIEW = "UI/CheckManager/CheckSetting";
        //检查视距
        public const string UI_PANEL_CHECK_DISTANCE_VIEW = "UI/CheckManager/CheckDistancePanel";

        //检查记录
        public const string UI_PANEL_CHECK_RECORD_VIEW = "UI/CheckRecord/CheckRecordPanel_new";
        /// <summary>
        /// Sits directly in CheckRecord, not in the Items subfolder, so it isn't one of the
        /// per-check record row prefabs that follow.
        /// </summary>
        public const string UI_PANEL_CHECK_RECORD_TAG_ITEM = "UI/CheckRecord/CheckItemTg";
        //检查记录信息
        public const string UI_PANEL_CHECK_RECORD_INFO_VIEW = "UI/CheckRecord/CheckRecordInfoPanel";
        //检查记录信息item
        public const string UI_PANEL_CHECK_RECORD_ADJUST_ITEM = "UI/CheckRecord/Items/Adjust";
        /// <summary>
        /// With the Adjust entry just above, these eighteen keys form the on-screen record rows,
        /// one per check kind, all under UI/CheckRecord/Items. The print block below repeats the
        /// same eighteen file names under PrintItems, so adding a check kind here usually needs a
        /// matching print key.
        /// </summary>
        public const string UI_PANEL_CHECK_RECORD_BLEND_ITEM = "UI/CheckRecord/Items/Blend";
        /// <summary>
        /// CommonItem1 and CommonItem2 are two generic row layouts, not tied to one check kind by
        /// name; the ONE and TWO in the constant names map to the digits 1 and 2 in the file names.
        /// </summary>
        public const string UI_PANEL_CHECK_RECORD_COMMONITEMONE_ITEM = "UI/CheckRecord/Items/CommonItem1";
        public const string UI_PANEL_CHECK_RECORD_COMMONITEMTWO_ITEM = "UI/CheckRecord/Items/CommonItem2";
        public const string UI_PANEL_CHECK_RECORD_CONTRASTSENSITIVITY_ITEM = "UI/CheckRecord/Items/ContrastSensitivity";
        public const string UI_PANEL_CHECK_RECORD_EYEPOS_ITEM = "UI/CheckRecord/Items/Eyepos";
        public const string UI_PANEL_CHECK_RECORD_READ_ITEM = "UI/CheckRecord/Items/Read";
        public const string UI_PANEL_CHECK_RECORD_GENSUI_ITEM = "UI/CheckRecord/Items/GenSui";
        public const string UI_PANEL_CHECK_RECORD_RDSCHECK_ITEM = "UI/CheckRecord/Items/RDSCheck";
        public const string UI_PANEL_CHECK_RECORD_SAOSHI_ITEM = "UI/CheckRecord/Items/SaoShi";
        public const string UI_PANEL_CHECK_RECORD_TITMUS_ITEM = "UI/CheckRecord/Items/Titmus";
        public const string UI_PANEL_CHECK_RECORD_TVPSCHECK_ITEM = "UI/CheckRecord/Items/TVPSCheck";
        public const string UI_PANEL_CHECK_RECORD_VERGENCESENSITIVITY_ITEM = "UI/CheckRecord/Items/VergenceSensitivity";
        public const string UI_PANEL_CHECK_RECORD_WORTH4_ITEM = "UI/CheckRecord/Items/Worth4";
        public const string UI_PANEL_CHECK_RECORD_XINZAOBI_ITEM = "UI/CheckRecord/Items/XinZaoBi";
        public const string UI_PANEL_CHECK_RECORD_ZHUSHI_ITEM = "UI/CheckRecord/Items/ZhuShi";
        /// <summary>
        /// The file name is StaticPointCheck, while the check screen itself is kept under
        /// StaticPositionCheck further down; the two folders are separate.
        /// </summary>
        public const string UI_PANEL_CHECK_RECORD_STATICPOINT_ITEM = "UI/CheckRecord/Items/StaticPointCheck";
        /// <summary>
        /// Suggestion is the last on-screen row kind and has a matching print key,
        /// UI_PRINT_CHECK_RECORD_SUGGESTION_ITEM.
        /// </summary>
        public const string UI_PANEL_CHECK_RECORD_SUGGESTION_ITEM = "UI/CheckRecord/Items/Suggestion";
        //检查记录打印item
        public const string UI_PRINT_CHECK_RECORD_ADJUST_ITEM = "UI/CheckRecord/PrintItems/Adjust";
        /// <summary>
        /// Same file name as the on-screen Blend row but under PrintItems, so the printed layout
        /// can differ from the displayed one without touching it.
        /// </summary>
        public const string UI_PRINT_CHECK_RECORD_BLEND_ITEM = "UI/CheckRecord/PrintItems/Blend";
        /// <summary>
        /// As with the on-screen rows, the ONE constant points at CommonItem1 and the TWO constant
        /// on the next line at CommonItem2.
        /// </summary>
        public const string UI_PRINT_CHECK_RECORD_COMMONITEMONE_ITEM = "UI/CheckRecord/PrintItems/CommonItem1";
        public const string UI_PRINT_CHECK_RECORD_COMMONITEMTWO_ITEM = "UI/CheckRecord/PrintItems/CommonItem2";
        public const string UI_PRINT_CHECK_RECORD_CONTRASTSENSITIVITY_ITEM = "UI/CheckRecord/PrintItems/ContrastSensitivity";
        public const string UI_PRINT_CHECK_RECORD_EYEPOS_ITEM = "UI/CheckRecord/PrintItems/Eyepos";
        public const string UI_PRINT_CHECK_RECORD_READ_ITEM = "UI/CheckRecord/PrintItems/Read";
        public const string UI_PRINT_CHECK_RECORD_GENSUI_ITEM = "UI/CheckRecord/PrintItems/GenSui";
        public const string UI_PRINT_CHECK_RECORD_RDSCHECK_ITEM = "UI/CheckRecord/PrintItems/RDSCheck";
        public const string UI_PRINT_CHECK_RECORD_SAOSHI_ITEM = "UI/CheckRecord/PrintItems/SaoShi";
        public const string UI_PRINT_CHECK_RECORD_TITMUS_ITEM = "UI/CheckRecord/PrintItems/Titmus";
        public const string UI_PRINT_CHECK_RECORD_TVPSCHECK_ITEM = "UI/CheckRecord/PrintItems/TVPSCheck";
        public const string UI_PRINT_CHECK_RECORD_VERGENCESENSITIVITY_ITEM = "UI/CheckRecord/PrintItems/VergenceSensitivity";
        public const string UI_PRINT_CHECK_RECORD_WORTH4_ITEM = "UI/CheckRecord/PrintItems/Worth4";
        public const string UI_PRINT_CHECK_RECORD_XINZAOBI_ITEM = "UI/CheckRecord/PrintItems/XinZaoBi";
        public const string UI_PRINT_CHECK_RECORD_ZHUSHI_ITEM = "UI/CheckRecord/PrintItems/ZhuShi";
        public const string UI_PRINT_CHECK_RECORD_STATICPOINT_ITEM = "UI/CheckRecord/PrintItems/StaticPointCheck";
        public const string UI_PRINT_CHECK_RECORD_SUGGESTION_ITEM = "UI/CheckRecord/PrintItems/Suggestion";
        /// <summary>
        /// Sign exists only under PrintItems and has no on-screen counterpart, so the print block
        /// has nineteen keys against eighteen on screen.
        /// </summary>
        public const string UI_PRINT_CHECK_RECORD_SIGN_ITEM = "UI/CheckRecord/PrintItems/Sign";

        //检查弹出窗口
        public const string UI_PANEL_EYESCANCHECKINFO = "UI/CheckRecord/EyeScanCheckInfo";
        /// <summary>
        /// A second variant of the eye scan check info prefab, kept beside it in CheckRecord and
        /// told apart only by the Cameras suffix.
        /// </summary>
        public const string UI_PANEL_EYESCANCHECKINFO_CAMERAS = "UI/CheckRecord/EyeScanCheckInfoCameras";

        //截屏 select
        public const string PANEL_CHECK_SAVE_PIC = "UI/CheckRecord/CheckScreenShort";

        //结算列表
        public const string UI_PANEL_CASES_RECORD_VIEW = "UI/UserManager/CasesRecord/CasesRecordPanel";

        //训练记录
        public const string PANEL_TRAIN_RECORD = "UI/UserManager/TrainRecord/TrainRecordPanel";

        #region 训练记录视图
        //精视放矫训练记录打印18项
        public const string PANEL_TRAIN_RECORD_JSFK = "UI/UserManager/TrainRecord/TrainJsfkRecordPage";
        //精视放矫训练视图
        public const string PANEL_TRAIN_RECORD_JSFKZ = "UI/UserManager/TrainRecord/TrainJsfkZRecordPage";
        
        //弱视训练记录
        public const string PANEL_TRAIN_RECORD_RS = "UI/UserManager/TrainRecord/TrainRecordRsPage";
        /// <summary>
        /// The three row prefabs for the amblyopia training record sit in the Rs_Item subfolder,
        /// one level below the TrainRecordRsPage they belong to.
        /// </summary>
        public const string PANEL_TRAIN_RECORD_RS_ITEM = "UI/UserManager/TrainRecord/Rs_Item/TrainRecordItem";
        /// <summary>
        /// Type rows and game rows are separate prefabs, so the record page can build two kinds of
        /// rows from TrainRecordTypeItem and TrainRecordGameItem.
        /// </summary>
        public const string PANEL_TRAIN_RECORD_RS_TYPE_ITEM = "UI/UserManager/TrainRecord/Rs_Item/TrainRecordTypeItem";
        /// <summary>
        /// Last of the Rs_Item row prefabs; the folder name keeps its mixed case and underscore.
        /// </summary>
        public const string PANEL_TRAIN_RECORD_RS_GAME_ITEM = "UI/UserManager/TrainRecord/Rs_Item/TrainRecordGameItem";

        //投光训练记录
        public const string PANEL_TRAIN_RECORD_TG = "UI/UserManager/TrainRecord/TrainRecordTgPage";
        #endregion

        //充值记录
        public const string PANEL_RECHAGE_RECORD= "UI/UserManager/RechargeRecord/RechargeRecordPanel";


        //个人中心
        public const string UI_PANEL_PERSONALCENTER = "UI/PersonalCenter/PersonalCenterPanel_new";
        //修改资料
        public const string UI_PANEL_EDIT_INFORMATION = "UI/PersonalCenter/EditInformation/EditInformationPanel_new";
        //修改密码
        public const string UI_PANEL_EIDTPASSWORD = "UI/PersonalCenter/EditPassword/EditPasswordPanel_new";
        //修改手机号第一个
        public const string UI_PANEL_EDITPHONEFIRST = "UI/PersonalCenter/EditPhone/EditPhoneFirstPanel_new";
        //修改手机号第二个
        public const string UI_PANEL_EDITPHONESECOND = "UI/PersonalCenter/EditPhone/EditPhoneSecondPanel_new";
        //软件升级
        public const string UI_PANEL_UPDATEINFO = "UI/PersonalCenter/UpdateInfo/UpdateInfoPanel";
        //版权信息
        public const string UI_PANEL_COPYRIGHT = "UI/PersonalCenter/CopyRight/CopyRightPanel_new";
        //使用说明
        public const string UI_PANEL_INSTRUCTION = "UI/PersonalCenter/Instruction/InstructionPanel_new";
        //检查日志
        public const string UI_PANEL_CHECKLOGGER = "UI/PersonalCenter/CheckLogger/CheckLoggerPanel_new";
        //检查日志详情
        public const string UI_PANEL_LOGGERDETAIL = "UI/PersonalCenter/CheckLogger/LoggerDetailPanel_new";

        //蓝牙连接
        public const string UI_PANEL_BLUETOOTHCONNECT = "UI/Peripheral/Bluetooth/BluetoothConnectPanel";
        /// <summary>
        /// Row prefab for one device in the Bluetooth connection panel just above, in the same
        /// Peripheral/Bluetooth folder.
        /// </summary>
        public const string UI_PANEL_BLUETOOTHCONNECT_ITEM = "UI/Peripheral/Bluetooth/BluetoothDeviceItem";
        
        //瞄准镜
        public const string UI_PANEL_AIMINGSCREEN = "UI/AimingScreen/AimingScreenPanel";

        /// <summary>
        /// Points into UI/CommonUI, a different folder from UI/Common, which holds the menu, tip
        /// and loading panels below; the two prefixes are not interchangeable.
        /// </summary>
        public const string UI_VIEW_PAGESET = "UI/CommonUI/PageSet";

        //公共 菜单
        public const string UI_PANEL_MENU = "UI/Common/MenuPanel_new";

        //提示
        public const string UI_PANEL_TIP = "UI/Common/TipPanel";
        //加载
        public const string UI_PANEL_LOADING = "UI/Common/LoadingPanel";

        //设备控制面板
        public const string UI_PANEL_DEVICECONTROL = "UI/DeviceControl/DeviceControlPanel";
        //设备Item
        public const string UI_DEVICECONTROL_ITEM = "UI/DeviceControl/DeviceControlItem";
        //设备绑定
        public const string UI_BIND_DEVICE = "UI/DeviceControl/BindDevicePanel";
        //设备绑定Item
        public const string UI_BIND_DEVICE_ITEM = "UI/DeviceControl/BindDeviceItem";

        //bool偏振 所有检查展示界面 prefab
        public const string UI_PANEL_CHECK = "UI/Check/CheckPanel";
        //bool偏振 
        public const string UI_PANEL_POLARIZING = "UI/Check/BoolPositivePolarizingView";
        //检查帮助界面
        public const string UI_PANEL_CHECK_HELP = "UI/Check/Common/CheckHelpPanel";


        //同时视 select  G+原有
        public const string UI_PANEL_CHECK_SIMULTANEOUS = "UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision";
        //异向 select  G+原有
        public const string UI_PANEL_CHECK_ANISOMORPHISM = "UI/Check/BVFTrainSystem/BVFTrainSystem_Anisomorphism/BVFTrainSystem_Anisomorphism";
        //融合 select  G+原有
        public const string UI_PANEL_CHECK_BLENDDETECTION = "UI/Check/BVFTrainSystem/BVFTrainSystem_BlendDetection/BVFTrainSystem_BlendDetection";
        //对比敏感度 select  G+原有
        public const string UI_PANEL_CHECK_CONTRATSENSITIVITYCHECK = "UI/Check/BVFTrainSystem/BVFTrainSystem_ContratSensitivityCheck/BVFTrainSystem_ContratSensitivityCheck";
        //单视上层检查 select  G+原有
        public const string UI_PANEL_CHECK_NORMALCHECKTOLAYER = "UI/Check/BVFTrainSystem/BVFTrainSystem_NormalCheckTopLayer/BVFTrainSystem_NormalCheckTopLayer";
        //信噪比 select  G+原有
        public const string UI_PANEL_CHECK_SNRCHECK = "UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck";
        /// <summary>
        /// A second SNR check prefab in the same folder, told apart only by the trailing 1, so
        /// callers choose the variant by constant.
        /// </summary>
        public const string UI_PANEL_CHECK_SNRCHECK1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck1";
        //立体视觉 select  G+原有
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection";
        //调节 select  G+原有
        public const string UI_PANEL_CHECK_ADJUST = "UI/Check/MyopiaCHomeEdition/AdjustCheckItem";
        /// <summary>
        /// A newer adjust check prefab beside AdjustCheckItem in MyopiaCHomeEdition; both stay
        /// available and the caller picks one.
        /// </summary>
        public const string UI_PANEL_CHECK_NEW_ADJUST = "UI/Check/MyopiaCHomeEdition/AdjustCheckNewItem";
        //聚散敏感度 select 
        public const string UI_PANEL_CHECK_VERGENCE_SENSITIVITY = "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView";
        //颜色检查 select
        public const string UI_PANEL_CHECK_COLOR = "UI/Check/VrCheck/ColorVisionExamination/ColorVisionExamination";
        //辨别检查 select
        public const string UI_PANEL_CHECK_DISCRIMINANT = "UI/Check/VrCheck/DiscriminantAbilityTest/DiscriminantAbilityTest";
        //详细检查 select
        public const string UI_PANEL_CHECK_DETAIL = "UI/Check/VrCheck/DetailedAbilityCheck/DetailedAbilityCheck";
        //抄写检查 select
        public const string UI_PANEL_CHECK_COPY = "UI/Check/VrCheck/CopyCheck/CopyCheck";
        //扫视检查 select
        public const string UI_PANEL_EYESCAN = "UI/Check/Tobii/EyeScan/EyeScan";
        //追随检查 select
        public const string UI_PANEL_FOLLOWTHEINSPECTION = "UI/Check/Tobii/FollowTheInspection/FollowTheInspection";
        /// <summary>
        /// Four check info prefabs belong to the follow-up check: the unnumbered one and the
        /// versions numbered 1, 2 and 3, all in the FollowTheInspection folder.
        /// </summary>
        public const string UI_PANEL_FOLLOWTHEINSPECTIONCHECKINFO = "UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo";
        /// <summary>
        /// Numbered variant 1 of the check info prefab; the digit in the constant name matches the
        /// digit in the file name.
        /// </summary>
        public const string UI_PANEL_FOLLOWTHEINSPECTIONCHECKINFO1 = "UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo1";
        /// <summary>
        /// Numbered variant 2; same folder and pattern as the others.
        /// </summary>
        public const string UI_PANEL_FOLLOWTHEINSPECTIONCHECKINFO2 = "UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo2";
        /// <summary>
        /// Numbered variant 3, the last of the four follow-up check info prefabs.
        /// </summary>
        public const string UI_PANEL_FOLLOWTHEINSPECTIONCHECKINFO3 = "UI/Check/Tobii/FollowTheInspection/FollowTheInspectionCheckInfo3";
        //阅读性能 select
        public const string UI_PANEL_READINGABILITY = "UI/Check/Tobii/ReadingAbility/ReadingAbility";
        /// <summary>
        /// The reading check has two info prefabs, ReadingAbilityCheckInfo and
        /// ReadingAbilityCheckInfo1, next to the main ReadingAbility prefab.
        /// </summary>
        public const string UI_PANEL_READINGABILITYCHECKINFO = "UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo";
        /// <summary>
        /// Second reading check info variant; only the trailing 1 sets it apart.
        /// </summary>
        public const string UI_PANEL_READINGABILITYCHECKINFO1 = "UI/Check/Tobii/ReadingAbility/ReadingAbilityCheckInfo1";
        //凝视 select
        public const string UI_PANEL_EYESTARE = "UI/Check/Tobii/EyeStare/EyeStare";
        //分辨检查 select
        public const string UI_PANEL_RESOLVINGPOWER = "UI/Check/ResolvingPowerCheck";
        //记忆检查 select
        public const string UI_PANEL_MEMORYABILITYCHECK = "UI/Check/MemoryAbility";
        //视觉轮廓检查 select
        public const string UI_PANEL_VISUALPROFILEINSPECTION = "UI/Check/VrCheck/VisualProfileInspection/VisualProfileInspection";
        //空间能力检查 select
        public const string UI_PANEL_SPATIALCHECK = "UI/Check/SpatialAbilityCheck/SpatialAbilityCheck";
        //TVPS检查 select
        public const string UI_PANEL_CHECK_TVPS = "UI/Check/TVPSCheck/TVPSCheck";
        //Titmus立体视检查 select
        public const string UI_PANEL_CHECK_TITMUS = "UI/Check/Titmus/TitmusCheck";
        //镜台检查BiG select
        public const string UI_PANEL_CHECK_BIGCHECK = "UI/Check/BigStereo/BigStereoView";
        //投影检查Dynamic 
        public const string UI_PANEL_CHECK_DYNAMICCHECK = "UI/Check/DynamicStereo/DynamicStereoView";
        //静态定位 select
        public const string UI_PANEL_CHECK_STATIC_POSITION = "UI/Check/StaticPositionCheck/StaticPositionCheck";


        //同时视 gif图 select
        public const string UI_PANEL_CHECK_SIMULTANEOUS_GIF = "UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision_Gif";
        /// <summary>
        /// The check screens in this block have a _Gif guide prefab, and several also have a _Gif1
        /// second one in the same folder; the constant adds GIF or GIF1 to the check's own name.
        /// </summary>
        public const string UI_PANEL_CHECK_SIMULTANEOUS_GIF1 = "UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision_Gif1";
        //异向 gif图 select
        public const string UI_PANEL_CHECK_ANISOMORPHISM_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_Anisomorphism/BVFTrainSystem_Anisomorphism_Gif";
        /// <summary>
        /// Second guide prefab for the anisomorphism check, following the _Gif1 pattern.
        /// </summary>
        public const string UI_PANEL_CHECK_ANISOMORPHISM_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_Anisomorphism/BVFTrainSystem_Anisomorphism_Gif1";
        //融合 gif图 select
        public const string UI_PANEL_CHECK_BLENDDETECTION_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_BlendDetection/BVFTrainSystem_BlendDetection_Gif";
        /// <summary>
        /// Second guide prefab for the blend detection check.
        /// </summary>
        public const string UI_PANEL_CHECK_BLENDDETECTION_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_BlendDetection/BVFTrainSystem_BlendDetection_Gif1";
        //对比敏感度 gif图 select
        public const string UI_PANEL_CHECK_CONTRATSENSITIVITYCHECK_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_ContratSensitivityCheck/BVFTrainSystem_ContratSensitivityCheck_Gif";
        //单视上层检查 gif图 select
        public const string UI_PANEL_CHECK_NORMALCHECKTOLAYER_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_NormalCheckTopLayer/BVFTrainSystem_NormalCheckTopLayer_Gif";
        /// <summary>
        /// Second guide prefab for the single-vision top layer check. The constant name reads
        /// TOLAYER while the folder and file read TopLayer; only the value decides the asset.
        /// </summary>
        public const string UI_PANEL_CHECK_NORMALCHECKTOLAYER_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_NormalCheckTopLayer/BVFTrainSystem_NormalCheckTopLayer_Gif1";
        //信噪比 gif图 select
        public const string UI_PANEL_CHECK_SNRCHECK_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck_Gif";
        /// <summary>
        /// Second guide prefab for the SNR check, parallel to UI_PANEL_CHECK_SNRCHECK1 for the
        /// check screen itself.
        /// </summary>
        public const string UI_PANEL_CHECK_SNRCHECK_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck_Gif1";
        //立体视觉 gif图 select
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif";
        /// <summary>
        /// The stereopsis check has eight guide prefabs built from two options: with or without
        /// Graphy and with or without 3m, each as _Gif and _Gif1. For example, Graphy plus 3m plus
        /// the second guide gives StereopsisDetection_Graphy_3m_Gif1.
        /// </summary>
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif1";
        /// <summary>
        /// The 3m variants put _3m before _Gif in the file name and 3M before GIF in the constant
        /// name.
        /// </summary>
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_3M_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif";
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_3M_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif1";
        /// <summary>
        /// The Graphy variants put _Graphy right after the check name, before any _3m.
        /// </summary>
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_GRAPHY_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif";
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_GRAPHY_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif1";
        /// <summary>
        /// Graphy and 3m together: Graphy comes first, then 3m, then the guide suffix.
        /// </summary>
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_GRAPHY_3M_GIF = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_3m_Gif";
        public const string UI_PANEL_CHECK_STEREOPSISDETECTION_GRAPHY_3M_GIF1 = "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_3m_Gif1";
        //调节 gif图 select
        public const string UI_PANEL_CHECK_ADJUST_LEFT_GIF = "UI/Check/MyopiaCHomeEdition/AdjustCheckItem_0_Gif";
        /// <summary>
        /// The three adjust guide prefabs are numbered 0, 1 and 2 in their file names and named
        /// LEFT, RIGHT and SHUANG in their constants; LEFT maps to _0_Gif, RIGHT to _1_Gif and
        /// SHUANG to _2_Gif.
        /// </summary>
        public const string UI_PANEL_CHECK_ADJUST_RIGHT_GIF = "UI/Check/MyopiaCHomeEdition/AdjustCheckItem_1_Gif";
        /// <summary>
        /// SHUANG points at the file with index 2.
        /// </summary>
        public const string UI_PANEL_CHECK_ADJUST_SHUANG_GIF = "UI/Check/MyopiaCHomeEdition/AdjustCheckItem_2_Gif";
        //聚散敏感度 gif图  
        public const string UI_PANEL_CHECK_VERGENCE_SENSITIVITY_GIF = "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView_Gif";
        /// <summary>
        /// Besides the plain _Gif, the vergence sensitivity check has _Gif1 and a 3D form of it,
        /// _Gif1_3d, on the next line.
        /// </summary>
        public const string UI_PANEL_CHECK_VERGENCE_SENSITIVITY_GIF1 = "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView_Gif1";
        /// <summary>
        /// The _3d form exists only for the _Gif1 guide; there is no _Gif_3d constant.
        /// </summary>
        public const string UI_PANEL_CHECK_VERGENCE_SENSITIVITY_GIF1_3D = "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView_Gif1_3d";

       
        //颜色检查 gif图 select
        public const string UI_PANEL_CHECK_COLOR_GIF = "UI/Check/VrCheck/ColorVisionExamination/ColorVisionExamination_Gif";
        //扫视检查 gif图 select
        public const string UI_PANEL_EYESCAN_GIF = "UI/Check/Tobii/EyeScan/EyeScan_Gif";
        //凝视 gif图 select
        public const string UI_PANEL_EYESTARE_GIF = "UI/Check/Tobii/EyeStare/EyeStare_Gif";
        //追随检查 gif图 select
        public const string UI_PANEL_FOLLOWTHEINSPECTION_GIF = "UI/Check/Tobii/FollowTheInspection/FollowTheInspection_Gif";
        //阅读性能 gif图 select
        public const string UI_PANEL_READINGABILITY_GIF = "UI/Check/Tobii/ReadingAbility/ReadingAbility_Gif";
        //辨别检查 gif图 select
        public const string UI_PANEL_CHECK_DISCRIMANAT_GIF = "UI/Check/VrCheck/DiscriminantAbilityTest/DiscriminantAbilityTest_Gif";
        //抄写检查 gif图 select
        public const string UI_PANEL_CHECK_COPY_GIF = "UI/Check/VrCheck/CopyCheck/CopyCheck_Gif";
        //记忆检查 gif图 select
        public const string UI_PANEL_CHECK_MEMORY_GIF = "UI/Check/MemoryAbility_Gif";
        //分辨检查 gif图 select
        public const string UI_PANEL_CHECK_RESOLVING_GIF = "UI/Check/ResolvingPowerCheck_Gif";
        //空间能力检查 gif图 select
        public const string UI_PANEL_CHECK_SPATIAL_GIF = "UI/Check/SpatialAbilityCheck/SpatialAbilityCheck_Gif";
        //视觉轮廓 gif图 select
        public const string UI_PANEL_CHECK_VISUALPROFILEINSPECTION_GIF = "UI/Check/VrCheck/VisualProfileInspection/VisualProfileInspection_Gif";
        //详细检查  gif图 select
        public const string UI_PANEL_CHECK_DETAIL_GIF = "UI/Check/VrCheck/DetailedAbilityCheck/DetailedAbilityCheck_GIF";
        //体视BiG机 gif图 select
        public const string UI_PANEL_CHECK_BIGSTEREOVIEW_GIF = "UI/Check/BigStereo/BigStereoView_Gif";
        /// <summary>
        /// Second guide prefab for the BiG stereo check, in the BigStereo folder beside
        /// BigStereoView.
        /// </summary>
        public const string UI_PANEL_CHECK_BIGSTEREOVIEW_GIF1 = "UI/Check/BigStereo/BigStereoView_Gif1";
        //体视Dynamic gif图 select
        public const string UI_PANEL_CHECK_DYNAMICSTEREO_GIF = "UI/Check/DynamicStereo/DynamicStereoView_Gif";
        /// <summary>
        /// Second guide prefab for the dynamic stereo check.
        /// </summary>
        public const string UI_PANEL_CHECK_DYNAMICSTEREO_GIF1 = "UI/Check/DynamicStereo/DynamicStereoView_Gif1";
        //Titmus立体视 gif图 select
        public const string UI_PANEL_CHECK_TITMUS_GIF = "UI/Check/Titmus/TitmusCheckView_Gif";
        /// <summary>
        /// The Titmus check has three plain guide prefabs, _Gif, _Gif1 and _Gif2, and three _pz
        /// ones below.
        /// </summary>
        public const string UI_PANEL_CHECK_TITMUS_GIF1 = "UI/Check/Titmus/TitmusCheckView_Gif1";
        /// <summary>
        /// Third plain Titmus guide prefab.
        /// </summary>
        public const string UI_PANEL_CHECK_TITMUS_GIF2 = "UI/Check/Titmus/TitmusCheckView_Gif2";

        /// <summary>
        /// The _pz file names count from 1 while the constants count from the unsuffixed one:
        /// GIF_PZ maps to _pz_1, GIF1_PZ to _pz_2 and GIF2_PZ to _pz_3.
        /// </summary>
        public const string UI_PANEL_CHECK_TITMUS_GIF_PZ = "UI/Check/Titmus/TitmusCheckView_Gif_pz_1";
        /// <summary>
        /// GIF1_PZ maps to the _pz_2 file, one higher than the digit in its constant name.
        /// </summary>
        public const string UI_PANEL_CHECK_TITMUS_GIF1_PZ = "UI/Check/Titmus/TitmusCheckView_Gif_pz_2";
        /// <summary>
        /// GIF2_PZ maps to the _pz_3 file.
        /// </summary>
        public const string UI_PANEL_CHECK_TITMUS_GIF2_PZ = "UI/Check/Titmus/TitmusCheckView_Gif_pz_3";

        //TVPS检查 gif图 select
        public const string UI_PANEL_CHECK_TVPS_GIF = "UI/Check/TVPSCheck/TVPSCheck_Gif";
        //静态定位 gif图 select
        public const string UI_PANEL_CHECK_STATICPOINT_GIF = "UI/Check/StaticPositionCheck/StaticPositionCheck_Gif";
        /// <summary>
        /// The PZ constant for the static positioning guide points at StaticPositionCheck_Gif1, not
        /// at a file with pz in its name, so renaming that asset breaks this key.
        /// </summary>
        public const string UI_PANEL_CHECK_STATICPOINT_GIF_PZ = "UI/Check/StaticPositionCheck/StaticPositionCheck_Gif1";


        //充值
        public const string UI_PANEL_RECHARGE = "UI/UserManager/Recharge/RechargeView";
        /// <summary>
        /// A newer recharge view, RechargeViewNew, kept beside RechargeView in the same folder;
        /// both remain available.
        /// </summary>
        public const string UI_PANEL_RECHARGE_NEW = "UI/UserManager/Recharge/RechargeViewNew";
        /// <summary>
        /// History row prefab used with the newer recharge view; it sits in the same Recharge
        /// folder.
        /// </summary>
        public const string UI_PANEL_RECHARGE_HIS_ITEM_NEW = "UI/UserManager/Recharge/RechargeHistoryItem";

        //复查
        public const string UI_PANEL_RETURNVISIT = "UI/ReturnVisit/ReturnVisitPanel_new";
        //复查信息
        public const string UI_PANEL_RETURNVISI_INFO = "UI/ReturnVisit/ReturnVisitInfoPanel";

        //复查数据一键关联
        public const string UI_PANEL_RETURNVISIT_SETTING_VIEW = "UI/ReturnVisit/ReturnVisitSetting";
        //复查数据
        public const string UI_PANEL_RETURNVISIT_DATA_VIEW = "UI/PersonalCenter/ReturnVisitData/ReturnVisitDataPanel_new";
    }
}
