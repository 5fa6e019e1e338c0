/*
 * Declares one static Notifier, sPipe, plus string constants naming TCP reply events: login, user
 * and doctor lists, check records and templates, recharge, case images, check logs, training
 * records and revisit templates. Most values spell their own field name, so a key seen in a log
 * can be traced back by searching for it. Being const, the values are copied into referencing code
 * at compile time, so changing one means rebuilding any other assembly that uses it. A new
 * constant needs a value distinct from the others, or the two cannot be told apart by their
 * strings.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 事件通知池，只允许本项目内使用，不允许外部访问
    /// </summary>
    public class VREvent
    {
        /// <summary>
        /// readonly keeps this field bound to the one Notifier created during type initialization,
        /// a different instance from PanelEventsCenter.sNotifier. Being static, it belongs to the
        /// type rather than to any object, so all code in the process reaches the same instance.
        /// </summary>
        public static readonly Notifier sPipe = new Notifier();    //TCP相关事件通信管道
        //登录
        public const string TCP_LOGIN_COMPLETE = "TCP_LOGIN_COMPLETE";
        //用户信息更新
        public const string TCP_USER_INFO_UPDATE_COMPLETE = "TCP_USER_INFO_UPDATE_COMPLETE";
        //用户列表
        public const string TCP_USER_LIST_COMPLETE = "TCP_USER_LIST_COMPLETE";
        //用户搜索
        public const string TCP_USER_SEARCH_COMPLETE = "TCP_USER_SEARCH_COMPLETE";
        //用户导入 
        public const string TCP_USER_IMPORT_COMPLETE = "TCP_USER_IMPORT_COMPLETE";
        //医生列表
        public const string TCP_DOCTOR_COMPLETE = "TCP_DOCTOR_COMPLETE";
        //用户分配
        public const string TCP_MOVE_USER_COMPLETE = "TCP_MOVE_USER_COMPLETE";
        //用户删除操作
        public const string TCP_USER_DELETE_COMPLETE = "TCP_USER_DELETE_COMPLETE";
        //病例删除
        public const string TCP_USER_DELETE_CASE_COMPLETE = "TCP_USER_DELETE_CASE_COMPLETE";
        //新建检查者
        public const string TCP_NEW_CHECK_PEOPLE_COMPLETE = "TCP_NEW_CHECK_PEOPLE_COMPLETE";
        //屈光检查-检查者信息
        public const string TCP_PEOPLE_INFO_COMPLETE = "TCP_PEOPLE_INFO_COMPLETE";
        //屈光检查-检查者信息变更
        public const string TCP_PEOPLE_INFO_CHANGE_COMPLETE = "TCP_PEOPLE_INFO_CHANGE_COMPLETE";
        //屈光检查-检查记录列表
        public const string TCP_PEOPLE_CHECK_RECORD_LIST_COMPLETE = "TCP_PEOPLE_CHECK_RECORD_LIST_COMPLETE";
        //屈光检查-检查记录详情
        public const string TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE = "TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE";

        //编辑手机：发送验证码
        public const string TCP_TELPHONE_CODE_COMPLETE = "TCP_TELPHONE_CODE_COMPLETE";
        //编辑手机：验证新手机
        public const string TCP_NEW_TELPHONE_COMPLETE = "TCP_NEW_TELPHONE_COMPLETE";
        //编辑密码：确认
        public const string TCP_NEW_PASSWORD_COMPLETE = "TCP_NEW_PASSWORD_COMPLETE";


        //检查者-检查模板设置-模板列表
        public const string TCP_CHECK_TEMP_LIST_COMPLETE = "TCP_CHECK_TEMP_LIST_COMPLETE";
        //检查者-检查模板设置-模板详情
        public const string TCP_CHECK_TEMP_INFO_COMPLETE = "TCP_CHECK_TEMP_INFO_COMPLETE";
        //检查者-检查模板设置-模板变更
        public const string TCP_NEW_CHECK_TEMP_COMPLETE = "TCP_NEW_CHECK_TEMP_COMPLETE";

        //屈光检查-检查者充值记录
        public const string TCP_PEOPLE_RECHARGE_RECORD_COMPLETE = "TCP_PEOPLE_RECHARGE_RECORD_COMPLETE";
        //训练报表
        public const string TCP_PEOPLE_TRAIN_RECORD_COMPLETE = "TCP_PEOPLE_TRAIN_RECORD_COMPLETE";
        //训练类型-训练记录
        public const string TCP_PEOPLE_TRAIN_RECORD_TYPE_COMPLETE = "TCP_PEOPLE_TRAIN_RECORD_TYPE_COMPLETE";
        //游戏-训练记录
        public const string TCP_PEOPLE_TRAIN_RECORD_GAME_COMPLETE = "TCP_PEOPLE_TRAIN_RECORD_GAME_COMPLETE";
        //弱视训练-训练记录
        public const string TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE = "TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE";
        //弱视训练-训练详情
        public const string TCP_RS_PEOPLE_TRAININFO_COMPLETE = "TCP_RS_PEOPLE_TRAININFO_COMPLETE";
        //家庭版训练-训练详情
        public const string TCP_FAMLIY_PEOPLE_TRAININFO_COMPLETE = "TCP_FAMLIY_PEOPLE_TRAININFO_COMPLETE";
        //弱视训练-详细检查记录
        public const string TCP_RS_PEOPLE_CHECK_TRAININFO_COMPLETE = "TCP_RS_PEOPLE_CHECK_TRAININFO_COMPLETE";
        //遮盖训练-详情
        public const string TCP_RS_PEOPLE_TRAININFO_SZJ_COMPLETE = "TCP_RS_PEOPLE_TRAININFO_SZJ_COMPLETE";
        //训练记录-锁定
        public const string TCP_RS_PEOPLE_TRAIN_LOCK_COMPLETE = "TCP_RS_PEOPLE_TRAIN_LOCK_COMPLETE";
        //训练记录-变更
        public const string TCP_RS_PEOPLE_TRAIN_CHANGE_COMPLETE = "TCP_RS_PEOPLE_TRAIN_CHANGE_COMPLETE";
        //训练记录-家庭变更
        public const string TCP_FAMLIY_PEOPLE_TRAIN_CHANGE_COMPLETE = "TCP_FAMLIY_PEOPLE_TRAIN_CHANGE_COMPLETE";
        //训练记录-删除
        public const string TCP_RS_PEOPLE_TRAIN_DEL_COMPLETE = "TCP_RS_PEOPLE_TRAIN_DEL_COMPLETE";
        //双眼视专业版-训练详情
        public const string TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE = "TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE";
        //双眼视家庭版-训练详情
        public const string TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE = "TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE";

        //屈光检测系统-检查者检验更新详情
        public const string TCP_CHECK_UP_COMPLETE = "TCP_CHECK_UP_COMPLETE";
        //屈光检测系统-下一个检查项目请求
        public const string TCP_NEXT_CHECK_ARG = "TCP_NEXT_CHECK_ARG";
        //屈光检测系统-开始检查项目请求
        public const string TCP_BEGIN_CHECK_ARG = "TCP_BEGIN_CHECK_ARG";

        //屈光检测系统-检查者上传病历图片
        public const string TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE = "TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE";
        //屈光检测系统-检查者病历列表
        public const string TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE = "TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE";
        //屈光检测系统-检查者病历图片详情
        public const string TCP_PEOPLE_CASE_IMAGE_ID_COMPLETE = "TCP_PEOPLE_CASE_IMAGE_ID_COMPLETE";

        //屈光检测系统-检查者充值
        public const string TCP_PEOPLE_RECHARGE_COMPLETE = "TCP_PEOPLE_RECHARGE_COMPLETE";

        //屈光检测系统-询问检查者检查项目是否开启
        public const string TCP_PEOPLE_CHECK_PREMISSION_COMPLETE = "TCP_PEOPLE_CHECK_PREMISSION_COMPLETE";
        //屈光检测系统-询问检查者参数
        public const string TCP_PEOPLE_CHECKARG_COMPLETE = "TCP_PEOPLE_CHECKARG_COMPLETE";
        //屈光检测系统-上传单个参数
        public const string TCP_PEOPLE_CHECKARG_UP_COMPLETE = "TCP_PEOPLE_CHECKARG_UP_COMPLETE";

        //屈光检测系统-上传瞄准屏镜片的配置
        public const string TCP_CHANGEPOLARIZEDTYPE_COMPLETE = "TCP_PEOPLE_CHECKARG_UP_COMPLETE";
        //检查日志列表
        public const string TCP_CHECKLOGGER_LIST_COMPLETE = "TCP_CHECKLOGGER_LIST_COMPLETE";
        //检查日志详情
        public const string TCP_CHECKLOGGER_COMPLETE = "TCP_CHECKLOGGER_COMPLETE";

        //双眼视FK-调取以往主治医生名单-接收消息
        public const string TCP_RETURN_DOCTOR_COMPLETE = "TCP_RETURN_DOCTOR_COMPLETE";
        //双眼康复模板相关-查询返回类型总消息
        public const string TCP_RETURN_VISITSYS_COMPLETE = "TCP_RETURN_VISITSYS_COMPLETE";
        //双眼康复模板相关-请求专业返回所有匹配项-接收消息
        public const string TCP_RETURN_VISITSYS_LIST_COMPLETE = "TCP_RETURN_VISITSYS_LIST_COMPLETE";
        //双眼康复模板相关-上传相应选中复查项-接收消息
        public const string TCP_RETURN_VISITSYS_UP_COMPLETE = "TCP_RETURN_VISITSYS_UP_COMPLETE";
        //双眼针对不同复诊查询返回能查询到的本模板
        public const string TCP_ACCESS_VISITSYS_LIST_COMPLETE = "TCP_ACCESS_VISITSYS_LIST_COMPLETE";

        //屈光检测系统-检查者充值-充值金额
        public const string TCP_PEOPLE_RECHARGE_SUM_COMPLETE = "TCP_PEOPLE_RECHARGE_SUM_COMPLETE";
        //屈光检测系统-检查者充值-历史充值列表
        public const string TCP_PEOPLE_RECHARGE_LIST_COMPLETE = "TCP_PEOPLE_RECHARGE_LIST_COMPLETE";

        //训练记录-有训练时间的日期
        public const string TCP_TRAIN_DATE_COMPLETE = "TCP_TRAIN_DATE_COMPLETE";
        //训练记录-全部训练记录
        public const string TCP_PEOPLE_TRAIN_RECORD_ALL_COMPLETE = "TCP_PEOPLE_TRAIN_RECORD_ALL_COMPLETE";
        //训练记录-全部弱视训练记录
        public const string TCP_PEOPLE_TG_TRAIN_RECORD2_COMPLETE = "TCP_PEOPLE_TG_TRAIN_RECORD2_COMPLETE";
        //训练记录-全部双眼专业版训练记录
        public const string TCP_JSFKPRO_PEOPLE_TRAIN_RECORD2_COMPLETE = "TCP_JSFKPRO_PEOPLE_TRAIN_RECORD2_COMPLETE";
        //训练记录-全部双眼家庭版训练记录
        public const string TCP_JSFKHOME_PEOPLE_TRAIN_RECORD2_COMPLETE = "TCP_JSFKHOME_PEOPLE_TRAIN_RECORD2_COMPLETE";

    }
}
