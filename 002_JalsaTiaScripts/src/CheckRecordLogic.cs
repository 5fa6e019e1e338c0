/*
 * Shows the check-record panel for one person and turns network replies into either a refreshed
 * record list or an HTML report. Opening and closing arrive as panel notifier commands, registered
 * in Init and removed in Remove. The personal-center close and the two TCP completion events are
 * registered in InitEvent and removed in RemoveEvent. OnOpen stores the person, then calls Active,
 * which shows CheckRecordView with that person as its parameter. A list reply goes to that view's
 * RefreshList. A single-record reply is rendered to HTML and handed to SaveAndOpen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IxriTro;
using Account = IxriTro.Account;
using Record = IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CheckRecordLogic : BasePanelLogic
    {

        private CheckRecordView mCheckRecordView;
        private Account.UserItemSuc mParam;


        public CheckRecordLogic() : base(E_LogicName.CheckRecordLogic)
        {

        }


        public static E_LogicSceneType LogicType
        {
            get
            {
                return E_LogicSceneType.User;
            }
        }
        public override void Active()
        {
            base.Active();
            // mParam must already hold the person, because the view reads it from its parameters
            // in OnShow; OnOpen assigns it just before calling Active.
            BasePanel panel = UIPanelManager.ShowPanel(this, CheckRecordView.PanelName, mParam);
            mView = panel;
            mCheckRecordView = mView as CheckRecordView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_RECORD_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_CHECK_RECORD_VIEW_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_RECORD_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_CHECK_RECORD_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_CHECK_RECORD_LIST_COMPLETE", OnPeopleCheckRecordListComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE", OnPeopleCheckRecordIdComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_CHECK_RECORD_LIST_COMPLETE", OnPeopleCheckRecordListComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_CHECK_RECORD_ID_COMPLETE", OnPeopleCheckRecordIdComplete);
        }

        #region TCP回调
        private void OnPeopleCheckRecordListComplete(ref EventArguments ea)
        {
            Record.CheckListSuc cls = ea.param as Record.CheckListSuc;
            // Relies on Active having run, since mCheckRecordView is only assigned there.
            mCheckRecordView.RefreshList(cls);
        }
        private void OnPeopleCheckRecordIdComplete(ref EventArguments ea)
        {
            Record.CheckIdSuc cs = ea.param as Record.CheckIdSuc;

            // 生成HTML内容
            HtmlReportGenerator generator = new HtmlReportGenerator();
            // The whole CheckIdSuc reply goes into the generator, and the HTML it returns is
            // passed to SaveAndOpen under the fixed file name "report.html".
            string htmlContent = generator.GenerateFullReportHtml(cs); // 传入检查记录数据

            // 保存并打开
            generator.SaveAndOpen(htmlContent, "report.html");
        }
        #endregion


        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="e"></param>
        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as Account.UserItemSuc;
            Active();
        }
        /// <summary>
        /// 关闭此界面
        /// </summary>
        /// <param name="e"></param>
        private void OnClose(ref EventArguments e)
        {
            // Destroys the view only when it is the first shown panel, so a close command raised
            // while another panel is in front leaves this one alone.
            if (UIPanelManager.GetFirstShowPanel() != mView)
                return;
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
