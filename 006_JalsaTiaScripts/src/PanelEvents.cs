/*
 * Defines string constants used as event keys for opening, closing and refreshing UI panels, and
 * for Bluetooth, lens box, keyboard, voice and recharge notifications. The class has no state and
 * no methods: each constant is only a key, and any behaviour tied to it lives wherever it is
 * posted or handled. Most values spell their own field name, so a key seen in a log maps straight
 * back to a field. As const fields the values are compiled into referencing code, so changing one
 * means rebuilding any other assembly that uses it. B_UPDATE_GLASSSTATE alone is a static field,
 * not const, so it is read at run time and cannot appear as a switch case label.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
	/// <summary>
	/// Keys mostly come as OPEN/CLOSE pairs for one panel; some panels add REFRESH or other keys,
	/// and a few have only one side of the pair in this class.
	/// </summary>
	public class PanelEvents
	{

		/// <summary>
		/// Stands apart from the panel groups below and has no OPEN/CLOSE partner.
		/// </summary>
		public const string APP_FOCUS_CHANGED = "APP_FOCUS_CHANGED";

		//登陆面板
		public const string PANEL_LOGIN_VIEW_OPEN = "PANEL_LOGIN_VIEW_OPEN";
		/// <summary>
		/// Besides the login panel pair, the two keys after it mark update-check completion and
		/// successful login, so they are not open/close keys.
		/// </summary>
		public const string PANEL_LOGIN_VIEW_CLOSE = "PANEL_LOGIN_VIEW_CLOSE";
		public const string CHECK_UPDATE_COMPLETE = "CHECK_UPDATE_COMPLETE";// 检查更新
		public const string LOGIN_SUCCESS = "LOGIN_SUCCESS";// 登录成功

		//主界面面板
		public const string PANEL_MENU_VIEW_OPEN = "PANEL_MENU_VIEW_OPEN";
		public const string PANEL_MENU_VIEW_CLOSE = "PANEL_MENU_VIEW_CLOSE";
		/// <summary>
		/// Beyond its open/close pair, the main menu has three more keys: tab selection,
		/// user-control selection and current position.
		/// </summary>
		public const string PANEL_MENU_SELECT_TAB = "PANEL_MENU_SELECT_TAB";
		public const string PANEL_MENU_SELECT_USER_CONTROL = "PANEL_MENU_SELECT_USER_CONTROL";
		public const string PANEL_MENU_CUR_POSITION = "PANEL_MENU_CUR_POSITION";

		//偏光检测
		public const string PANEL_POLARIZING_OPEN = "PANEL_POLARIZING_OPEN";
		/// <summary>
		/// A plain open/close pair with no refresh key.
		/// </summary>
		public const string PANEL_POLARIZING_CLOSE = "PANEL_POLARIZING_CLOSE";

		//屈光检测系统=》检查界面面板

		public const string PANEL_CHECK_OPEN = "PANEL_CHECK_OPEN";
		/// <summary>
		/// The check panel and its help overlay use separate pairs, four distinct strings.
		/// </summary>
		public const string PANEL_CHECK_CLOSE = "PANEL_CHECK_CLOSE";
		public const string PANEL_CHECK_HELP_OPEN = "PANEL_CHECK_HELP_OPEN";
		public const string PANEL_CHECK_HELP_CLOSE = "PANEL_CHECK_HELP_CLOSE";
		//屈光检测系统=》项目管理面板
		public const string PANEL_CHECK_MANAGER_VIEW_OPEN = "PANEL_CHECK_MANAGER_VIEW_OPEN";
		/// <summary>
		/// Besides the manager and settings pairs, this group has keys for distance correction,
		/// refreshing the manager view and a not-selected view state.
		/// </summary>
		public const string PANEL_CHECK_MANAGER_VIEW_CLOSE = "PANEL_CHECK_MANAGER_VIEW_CLOSE";
		public const string PANEL_CHECK_SETTING_VIEW_OPEN = "PANEL_CHECK_SETTING_VIEW_OPEN";
		public const string PANEL_CHECK_SETTING_VIEW_CLOSE = "PANEL_CHECK_SETTING_VIEW_CLOSE";
		public const string PANEL_CHECK_DISTANCE_CORRECT = "PANEL_CHECK_DISTANCE_CORRECT";
		public const string PANEL_CHECK_MANAGER_VIEW_REFRESH = "PANEL_CHECK_MANAGER_VIEW_REFRESH";
		public const string PANEL_CHECK_MANAGER_NOT_SELECT_VIEW = "PANEL_CHECK_MANAGER_NOT_SELECT_VIEW";
		//屈光检测系统=》检查记录面板
		public const string PANEL_CHECK_RECORD_VIEW_OPEN = "PANEL_CHECK_RECORD_VIEW_OPEN";
		/// <summary>
		/// Record list, record detail and detail-save views each get their own pair, six keys in
		/// all.
		/// </summary>
		public const string PANEL_CHECK_RECORD_VIEW_CLOSE = "PANEL_CHECK_RECORD_VIEW_CLOSE";
		public const string PANEL_CHECK_RECORD_INFO_VIEW_OPEN = "PANEL_CHECK_RECORD_INFO_VIEW_OPEN";
		public const string PANEL_CHECK_RECORD_INFO_VIEW_CLOSE = "PANEL_CHECK_RECORD_INFO_VIEW_CLOSE";
		public const string PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN = "PANEL_CHECK_RECORD_INFO_SAVE_VIEW_OPEN";
		public const string PANEL_CHECK_RECORD_INFO_SAVE_VIEW_CLOSE = "PANEL_CHECK_RECORD_INFO_SAVE_VIEW_CLOSE";
		//屈光检测系统=》充值记录面板
		public const string PANEL_RECHARGE_RECORD_VIEW_OPEN = "PANEL_RECHARGE_RECORD_VIEW_OPEN";
		/// <summary>
		/// These strings differ from PANEL_RECHARGE_OPEN/CLOSE and the _NEW pair further down, so
		/// each of the three recharge-related pairs is a separate key.
		/// </summary>
		public const string PANEL_RECHARGE_RECORD_VIEW_CLOSE = "PANEL_RECHARGE_RECORD_VIEW_CLOSE";
		//屈光检测系统=》病例管理面板
		public const string PANEL_CASES_RECORD_VIEW_OPEN = "PANEL_CASES_RECORD_VIEW_OPEN";
		/// <summary>
		/// Case management pair; the two other case-view keys further down have no CLOSE
		/// counterpart.
		/// </summary>
		public const string PANEL_CASES_RECORD_VIEW_CLOSE = "PANEL_CASES_RECORD_VIEW_CLOSE";

		//屈光检测系统=》训练记录面板
		public const string PANEL_TRAIN_RECORD_VIEW_OPEN = "PANEL_TRAIN_RECORD_VIEW_OPEN";
		/// <summary>
		/// One general training-record pair, then one pair for each of the RS, TG, JSFK and JSFKZ
		/// suffixes.
		/// </summary>
		public const string PANEL_TRAIN_RECORD_VIEW_CLOSE = "PANEL_TRAIN_RECORD_VIEW_CLOSE";
		public const string PANEL_TRAIN_RECORD_RS_VIEW_OPEN = "PANEL_TRAIN_RECORD_RS_VIEW_OPEN";
		public const string PANEL_TRAIN_RECORD_RS_VIEW_CLOSE = "PANEL_TRAIN_RECORD_RS_VIEW_CLOSE";
		public const string PANEL_TRAIN_RECORD_TG_VIEW_OPEN = "PANEL_TRAIN_RECORD_TG_VIEW_OPEN";
		public const string PANEL_TRAIN_RECORD_TG_VIEW_CLOSE = "PANEL_TRAIN_RECORD_TG_VIEW_CLOSE";
		public const string PANEL_TRAIN_RECORD_JSFK_VIEW_OPEN = "PANEL_TRAIN_RECORD_JSFK_VIEW_OPEN";
		public const string PANEL_TRAIN_RECORD_JSFK_VIEW_CLOSE = "PANEL_TRAIN_RECORD_JSFK_VIEW_CLOSE";
		public const string PANEL_TRAIN_RECORD_JSFKZ_VIEW_OPEN = "PANEL_TRAIN_RECORD_JSFKZ_VIEW_OPEN";
		public const string PANEL_TRAIN_RECORD_JSFKZ_VIEW_CLOSE = "PANEL_TRAIN_RECORD_JSFKZ_VIEW_CLOSE";

		//用户登录面板
		public const string PANEL_USERMAIN_OPEN = "PANEL_USERMAIN_OPEN";
		/// <summary>
		/// The user main panel has open, close and refresh; the pairs that follow cover the project
		/// list, adding a project, adding, importing, editing and moving users.
		/// </summary>
		public const string PANEL_USERMAIN_CLOSE = "PANEL_USERMAIN_CLOSE";
		public const string PANEL_USERMAIN_REFRESH = "PANEL_USERMAIN_REFRESH";
		public const string PANEL_PROJECT_LIST_VIEW_OPEN = "PANEL_PROJECT_LIST_VIEW_OPEN";
		public const string PANEL_PROJECT_LIST_VIEW_CLOSE = "PANEL_PROJECT_LIST_VIEW_CLOSE";
		public const string PANEL_ADD_PROJECT_VIEW_OPEN = "PANEL_ADD_PROJECT_VIEW_OPEN";
		public const string PANEL_ADD_PROJECT_VIEW_CLOSE = "PANEL_ADD_PROJECT_VIEW_CLOSE";
		public const string PANEL_ADD_USER_OPEN = "PANEL_ADD_USER_OPEN";
		public const string PANEL_ADD_USER_CLOSE = "PANEL_ADD_USER_CLOSE";
		public const string PANEL_IMPORT_USER_VIEW_OPEN = "PANEL_IMPORT_USER_VIEW_OPEN";
		public const string PANEL_IMPORT_USER_VIEW_CLOSE = "PANEL_IMPORT_USER_VIEW_CLOSE";
		/// <summary>
		/// The string value leaves out the AMB part of the field name, so searching logs for the
		/// field name will not find it; the OPEN key below follows the same pattern.
		/// </summary>
		public const string PANEL_AMB_EDIT_USER_INFORMATION_CLOSE = "PANEL_EDIT_USER_INFORMATION_CLOSE";
		public const string PANEL_AMB_EDIT_USER_INFORMATION_OPEN = "PANEL_EDIT_USER_INFORMATION_OPEN";
		public const string PANEL_MOVE_USER_OPEN = "PANEL_MOVE_USER_OPEN";
		/// <summary>
		/// Value matches the field name's spelling exactly, including the lowercase l in ClOSE.
		/// </summary>
		public const string PANEL_MOVE_USER_ClOSE = "PANEL_MOVE_USER_ClOSE";
		/// <summary>
		/// The second-step move-user view has its own pair, separate from the one above.
		/// </summary>
		public const string PANEL_SECOND_MOVE_USER_OPEN = "PANEL_SECOND_MOVE_USER_OPEN";
		public const string PANEL_SECOND_MOVE_USER_CLOSE = "PANEL_SECOND_MOVE_USER_CLOSE";

		/// <summary>
		/// Only OPEN keys exist for these two case views in this class.
		/// </summary>
		public const string PANEL_UP_CASES_VIEW_OPEN = "PANEL_UP_CASES_VIEW_OPEN";
		public const string PANEL_CASES_INFO_VIEW_OPEN = "PANEL_CASES_INFO_VIEW_OPEN";


		//加载面板
		public const string PANEL_LOADING_OPEN = "PANEL_LOADING_OPEN";
		/// <summary>
		/// Besides open and close, the loading panel has CHANGE as a third, distinct key.
		/// </summary>
		public const string PANEL_LOADING_CLOSE = "PANEL_LOADING_CLOSE";
		public const string PANEL_LOADING_CHANGE = "PANEL_LOADING_CHANGE";
		//提示面板
		public const string PANEL_TIP_OPEN = "PANEL_TIP_OPEN";
		/// <summary>
		/// Tip panel pair, followed by the update panel's four keys: open, close, slider and
		/// message.
		/// </summary>
		public const string PANEL_TIP_CLOSE = "PANEL_TIP_CLOSE";
		public const string PANEL_UPDATE_OPEN = "PANEL_UPDATE_OPEN";
		public const string PANEL_UPDATE_CLOSE = "PANEL_UPDATE_CLOSE";
		public const string PANEL_UPDATE_SLIDER = "PANEL_UPDATE_SLIDER";
		public const string PANEL_UPDATE_MSG = "PANEL_UPDATE_MSG";

		//主界面提示面板
		public const string PANEL_CLOSE_NOTIFY = "PANEL_CLOSE_NOTIFY";
		/// <summary>
		/// In this group CLOSE is declared before OPEN, the reverse of most groups.
		/// </summary>
		public const string PANEL_OPEN_NOTIFY = "PANEL_OPEN_NOTIFY";

		// 系统Android键盘
		public const string SYSTEM_KEYBOARD_HIDE = "SYSTEM_KEYBOARD_HIDE";
		public const string SYSTEM_KEYBOARD_SHOW = "SYSTEM_KEYBOARD_SHOW";


		/// <summary>
		/// Voice keys sit outside any panel group: one for state changes, one for updating a word.
		/// </summary>
		public const string VOICE_STATE_CHANGED = "VOICE_STATE_CHANGED";
		public const string UPDATE_VOICE_WORD = "UPDATE_VOICE_WORD";

		// 设备管理
		public const string PANEL_DEVICE_CONTROL_VIEW_CLOSE = "PANEL_DEVICE_CONTROL_VIEW_CLOSE";
		/// <summary>
		/// The control view has only a CLOSE key here, while the device-binding view has a full
		/// pair spelled BING as it stands.
		/// </summary>
		public const string PANEL_BING_DEVICE_VIEW_OPEN = "PANEL_BING_DEVICE_VIEW_OPEN";
		public const string PANEL_BING_DEVICE_VIEW_CLOSE = "PANEL_BING_DEVICE_VIEW_CLOSE";

		//个人中心
		public const string PANEL_PERSONAL_CENTER_VIEW_OPEN = "PANEL_PERSONAL_CENTER_VIEW_OPEN";
		/// <summary>
		/// Personal center has four distinct keys: open, close, refresh and a separate PAGE_CLOSE.
		/// </summary>
		public const string PANEL_PERSONAL_CENTER_VIEW_CLOSE = "PANEL_PERSONAL_CENTER_VIEW_CLOSE";
		public const string PANEL_PERSONAL_CENTER_VIEW_REFRESH = "PANEL_PERSONAL_CENTER_VIEW_REFRESH";
		public const string PANEL_PERSONAL_CENTER_PAGE_CLOSE = "PANEL_PERSONAL_CENTER_PAGE_CLOSE";
		//编辑手机号1,2
		public const string PANEL_EDIT_PHONE_FIRST_VIEW_OPEN = "PANEL_EDIT_PHONE_FIRST_VIEW_OPEN";
		/// <summary>
		/// Phone editing has two steps, FIRST and SECOND, each with its own pair.
		/// </summary>
		public const string PANEL_EDIT_PHONE_FIRST_VIEW_CLOSE = "PANEL_EDIT_PHONE_FIRST_VIEW_CLOSE";
		public const string PANEL_EDIT_PHONE_SECOND_VIEW_OPEN = "PANEL_EDIT_PHONE_SECOND_VIEW_OPEN";
		public const string PANEL_EDIT_PHONE_SECOND_VIEW_CLOSE = "PANEL_EDIT_PHONE_SECOND_VIEW_CLOSE";
		//编辑密码
		public const string PANEL_EDIT_PASSWORD_VIEW_OPEN = "PANEL_EDIT_PASSWORD_VIEW_OPEN";
		public const string PANEL_EDIT_PASSWORD_VIEW_CLOSE = "PANEL_EDIT_PASSWORD_VIEW_CLOSE";
		//编辑版权
		public const string PANEL_COPY_RIGHT_VIEW_OPEN = "PANEL_COPY_RIGHT_VIEW_OPEN";
		public const string PANEL_COPY_RIGHT_VIEW_CLOSE = "PANEL_COPY_RIGHT_VIEW_CLOSE";
		//更新说明
		public const string PANEL_UPDATE_INFO_VIEW_OPEN = "PANEL_UPDATE_INFO_VIEW_OPEN";
		public const string PANEL_UPDATE_INFO_VIEW_CLOSE = "PANEL_UPDATE_INFO_VIEW_CLOSE";
		//编辑基本信息
		public const string PANEL_EDIT_INFORMATION_OPEN = "PANEL_EDIT_INFORMATION_OPEN";
		public const string PANEL_EDIT_INFORMATION_CLOSE = "PANEL_EDIT_INFORMATION_CLOSE";

		/// <summary>
		/// This pair and the check logger and logger detail pairs below have no group note; only
		/// their names mark what they belong to.
		/// </summary>
		public const string PANEL_INSTRUCTION_OPEN = "PANEL_INSTRUCTION_OPEN";
		public const string PANEL_INSTRUCTION_CLOSE = "PANEL_INSTRUCTION_CLOSE";

		public const string PANEL_CHECKLOGGER_OPEN = "PANEL_CHECKLOGGER_OPEN";
		public const string PANEL_CHECKLOGGER_CLOSE = "PANEL_CHECKLOGGER_CLOSE";

		public const string PANEL_LOGGERDETAIL_OPEN = "PANEL_LOGGERDETAIL_OPEN";
		public const string PANEL_LOGGERDETAIL_CLOSE = "PANEL_LOGGERDETAIL_CLOSE";

		// 连接蓝牙界面
		public const string PANEL_BLUETOOTH_CONNECT_OPEN = "PANEL_BLUETOOTH_CONNECT_OPEN";
		public const string PANEL_BLUETOOTH_CONNECT_CLOSE = "PANEL_BLUETOOTH_CONNECT_CLOSE";
		//瞄准屏
		public const string PANEL_AIMINGSCREEN_OPEN = "PANEL_AIMINGSCREEN_OPEN";
		public const string PANEL_AIMINGSCREEN_CLOSE = "PANEL_AIMINGSCREEN_CLOSE";
		//治疗师的用户基本信息
		public const string PANEL_USERINFORMATION_VIEW_OPEN = "PANEL_USERINFORMATION_VIEW_OPEN";
		public const string PANEL_USERINFORMATION_VIEW_CLOSE = "PANEL_USERINFORMATION_VIEW_CLOSE";

		/// <summary>
		/// 清空蓝牙设备连接
		/// </summary>
		public const string BLUETOOTH_CLEAR_DEVICE = "BLUETOOTH_CLEAR_DEVICE";
		/// <summary>
		/// 找到一个可用的蓝牙设备
		/// </summary>
		public const string BLUETOOTH_FOUND_ONE_DEVICE = "BLUETOOTH_FOUND_ONE_DEVICE";
		/// <summary>
		/// 蓝牙设备搜索完成
		/// </summary>
		public const string BLUETOOTH_FOUND_OVER = "BLUETOOTH_FOUND_OVER";
		/// <summary>
		/// 连接设备成功
		/// </summary>
		public const string BLUETOOTH_CONNECTED_SUCC = "BLUETOOTH_CONNECTED_SUCC";
		/// <summary>
		/// 连接设备失败
		/// </summary>
		public const string BLUETOOTH_CONNECTED_FAIL = "BLUETOOTH_CONNECTED_FAIL";
		/// <summary>
		/// 断开设备连接
		/// </summary>
		public const string BLUETOOTH_DISCONNECTED = "BLUETOOTH_DISCONNECTED";
		/// <summary>
		/// 蓝牙校验成功
		/// </summary>
		public const string BLUETOOTH_CONNECTED_CONFIRM_SUCC = "BLUETOOTH_CONNECTED_CONFIRM_SUCC";

		/// <summary>
		/// The connected-training refresh key follows the Bluetooth keys but has no summary of its
		/// own.
		/// </summary>
		public const string PANEL_CONNECTION_TRAIN_CONNECTED_REFRESH = "PANEL_CONNECTION_TRAIN_CONNECTED_REFRESH";

		//Box相关
		/// <summary>
		/// 更新电量
		/// </summary>
		public const string B_UPDATE_ELECTIC = "B_UPDATE_ELECTIC";
		/// <summary>
		/// 更新镜片雾化状态
		/// </summary>
		public static string B_UPDATE_GLASSSTATE = "B_UPDATE_GLASSSTATE";
		/// <summary>
		/// 更新充电状态
		/// </summary>
		public const string B_UPDATE_ELECTIC_STATUS = "B_UPDATE_ELECTIC_STATUS";
		/// <summary>
		/// 测量结果
		/// </summary>
		public const string B_RECEIVE_INPUT = "B_RECEIVE_INPUT";
		/// <summary>
		/// 镜片关机
		/// </summary>
		public const string B_SHUTDOWN_NOTICE = "B_SHUTDOWN_NOTICE";

		/// <summary>
		/// CLOSE is declared before OPEN here and in the _NEW pair below, which uses different
		/// strings.
		/// </summary>
		public const string PANEL_RECHARGE_CLOSE = "PANEL_RECHARGE_CLOSE";
		public const string PANEL_RECHARGE_OPEN = "PANEL_RECHARGE_OPEN";

		public const string PANEL_RECHARGE_NEW_CLOSE = "PANEL_RECHARGE_NEW_CLOSE";
		public const string PANEL_RECHARGE_NEW_OPEN = "PANEL_RECHARGE_NEW_OPEN";

		/// <summary>
		/// These two recharge keys carry an EVENT_ prefix and name no panel: one refreshes recharge
		/// history, the other changes the looped recharge request.
		/// </summary>
		public const string EVENT_REFRESH_RECHARGE_RECORD_HISTORY = "EVENT_REFRESH_RECHARGE_RECORD_HISTORY";
		public const string EVENT_CHANGE_LOOP_REQUEST_RECHARGE = "EVENT_CHANGE_LOOP_REQUEST_RECHARGE";
		/// <summary>
		/// The return-visit panel has open, close and refresh, followed by separate pairs for its
		/// info, setting and data views.
		/// </summary>
		public const string PANEL_RETURNVISIT_OPEN = "PANEL_RETURNVISIT_OPEN";
		public const string PANEL_RETURNVISIT_CLOSE = "PANEL_RETURNVISIT_CLOSE";
		public const string PANEL_RETURNVISIT_REFRESH = "PANEL_RETURNVISIT_REFRESH";

		public const string PANEL_RETURNVISIT_INFO_OPEN = "PANEL_RETURNVISIT_INFO_OPEN";
		public const string PANEL_RETURNVISIT_INFO_CLOSE = "PANEL_RETURNVISIT_INFO_CLOSE";


		public const string PANEL_RETURNVISIT_SETTING_VIEW_OPEN = "PANEL_RETURNVISIT_SETTING_VIEW_OPEN";
		public const string PANEL_RETURNVISIT_SETTING_VIEW_CLOSE = "PANEL_RETURNVISIT_SETTING_VIEW_CLOSE";

		public const string PANEL_RETURNVISIT_DATA_VIEW_OPEN = "PANEL_RETURNVISIT_DATA_VIEW_OPEN";
		public const string PANEL_RETURNVISIT_DATA_VIEW_CLOSE = "PANEL_RETURNVISIT_DATA_VIEW_CLOSE";
	}
}
