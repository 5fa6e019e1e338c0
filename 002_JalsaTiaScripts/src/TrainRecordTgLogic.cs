/*
 * Connects the training-record view to panel and network events. Init registers the open and close
 * commands. OnOpen stores the person passed with the command and calls Active, which shows the
 * view with that person and keeps a typed reference to it. When the network event carrying the
 * record list arrives, it goes to the view's RefreshList, so the view must already have been
 * shown. OnClose destroys the view only when it is the first shown panel.
 */
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using JalsaTia.Scripts;
using IxriTro;
using IxriTro.Account;
using IxriTro.Record;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.Design;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 生物反馈训练记录逻辑
    /// </summary>
    public class TrainRecordTgLogic: BasePanelLogic
    {
        public static E_LogicSceneType LogicType => E_LogicSceneType.Business;

        /// <summary>
        /// Typed copy of mView, set in Active; it is null until the panel has been shown.
        /// </summary>
        TrainTgRecordView mTrainTgRecordView;
        IxriTro.Account.UserItemSuc mParam;

        public TrainRecordTgLogic(): base(E_LogicName.TrainRecordTgLogic)
        {
        }

        public override void Active()
        {
            base.Active();
            // Passes mParam to the view, so OnOpen must assign it before calling Active.
            mView = UIPanelManager.ShowPanel(this, TrainTgRecordView.PanelName, mParam);
            mTrainTgRecordView = mView as TrainTgRecordView;
        }

        public override void Init()
        {
            base.Init();        
            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_TG_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_TG_VIEW_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_TG_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_TG_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // Closing the personal center page also closes this view, through the same first-panel
            // check.
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE", OnPeopleTrainRecordListComplete);


        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE", OnPeopleTrainRecordListComplete);
        }

        private void OnPeopleTrainRecordListComplete(ref EventArguments ea)
        {
            var param = ea.param as TrainTgRecordSuc;
            mTrainTgRecordView.RefreshList(param);
        }

        void OnOpen(ref EventArguments e)
        {
            mParam = e.param as IxriTro.Account.UserItemSuc;
            this.Active();
        }

        void OnClose(ref EventArguments e)
        {
            // Ignores the close when another panel comes first, so a close command does not
            // destroy this view while something else is in front.
            if (UIPanelManager.GetFirstShowPanel() != this.mView)
                return;
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
