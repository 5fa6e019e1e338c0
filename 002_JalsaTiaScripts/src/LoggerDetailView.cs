/*
 * Shows every field of one audit log entry in a window panel, including the request and reply
 * content. RequstDetail sends a detail request for a log ID together with the current user's ID.
 * RefreshContent fills the labels when LoggerDetailLogic hands over the result. Operation and
 * module codes become labels through the same tables that CheckLoggerView uses.
 */
using UnityEngine;
using UnityEngine.UI;
using IxriTro;
using TMPro;

namespace JalsaTia.Scripts
{
    class LoggerDetailView : BasePanelAdapter
    {
        /// <summary>
        /// Init finds these labels by child name, and the names differ from the field names; for
        /// example, operatorId reads the NameId child.
        /// </summary>
        private TextMeshProUGUI id;
		private TextMeshProUGUI systemMode;
		private TextMeshProUGUI operationType;
		private TextMeshProUGUI time;
		private TextMeshProUGUI operatorId;
		private TextMeshProUGUI ip;
		private TextMeshProUGUI statu;
        private TextMeshProUGUI RequestContent;
        private TextMeshProUGUI ReturnContent;

        public static string PanelName
        {
            get
            {
                return "PANEL_LOGGERDETAIL_VIEW";
            }
        }

        public LoggerDetailView()
        {
            panelType = EPanelType.WindowPanel;
            panelLevel = EPanelLevel.panel_UIRoot_JinShenPingGu;
            SetPanelPrefabPath("UI/PersonalCenter/CheckLogger/LoggerDetailPanel_new");
        }

        public override void Init()
        {
            base.Init();
            id = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "id");
            systemMode = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Model");
            operationType = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "OperationType");
            time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Time");
            operatorId = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "NameId");
            ip = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "IP");
            statu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Statu");
            RequestContent = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "RequestContent");
            ReturnContent = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "ReturnContent");

            // The breadcrumb places the detail page one level below the audit log list.
            var data = new MenuCurPosition("个人中心>审计日志><color=blue>详情</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, data);
        }

        /// <summary>
        /// The id parameter hides the id label field, so inside this method id is the log ID sent
        /// as Checkid.
        /// </summary>
        public void RequstDetail(int id)
        {
            IxriTro.Record.CheckIdReq p = new IxriTro.Record.CheckIdReq()
            {
                People = new IxriTro.Account.EmptyReturn()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID
                },
                Checkid = id,
            };

            NetWorkManager.Instance.SendCmd(10521, 20521, p);
        }

        public void RefreshContent(IxriTro.Record.LogListItem item)
        {
            id.text = item.Logid.ToString();
            systemMode.text = GetSystemModel(item.Sysmode);
            operationType.text = GetOperationType(item.Operationtype);
            time.text = Tool.GetDateStr(item.Createtime, "yyyy年MM月dd日 HH:mm:ss");
            operatorId.text = item.Userid.ToString();
            ip.text = item.Ipaddr;
            // Status 1 shows 成功 here, while the list panel shows 正常 for the same value.
            statu.text = ((item.State == 1) ? "成功" : "失败");
            RequestContent.text = item.Reqarg;
            ReturnContent.text = item.Returnarg;
        }

        private string GetOperationType(int index)
        {
            string str = "";
            // Codes outside 1 to 4 give an empty label.
            switch (index)
            {
                case 1:
                    str = "增加";
                    break;
                case 2:
                    str = "删除";
                    break;
                case 3:
                    str = "修改";
                    break;
                case 4:
                    str = "查询";
                    break;
            }

            return str;
        }


        private string GetSystemModel(int index)
        {
            string str = "";
            // Codes outside 1 to 10 give an empty label.
            switch (index)
            {
                case 1:
                    str = "登录";
                    break;
                case 2:
                    str = "退出";
                    break;
                case 3:
                    str = "用户管理";
                    break;
                case 4:
                    str = "用户详情";
                    break;
                case 5:
                    str = "检查记录";
                    break;
                case 6:
                    str = "病例记录";
                    break;
                case 7:
                    str = "治疗方案";
                    break;
                case 8:
                    str = "检查模板";
                    break;
                case 9:
                    str = "检查";
                    break;
                case 10:
                    str = "个人中心";
                    break;
            }
            return str;
        }
    }

   
}
