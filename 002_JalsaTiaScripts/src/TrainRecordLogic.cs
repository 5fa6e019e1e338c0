/*
 * Opens the training record panel on a panel-open event and passes server replies on to that
 * panel's view. Init and Remove add and drop the open and close handlers on
 * PanelEventsCenter.sNotifier. InitEvent and RemoveEvent do the same for the network completion
 * events on VREvent.sPipe. OnOpen stores the event's payload in mParam before it calls Active,
 * which hands mParam to the shown panel, so that order matters. Each handler casts ea.param with
 * "as", so a payload of another type arrives as null.
 */
using IxriTro.Record;
using IxriTro.Account;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class TrainRecordLogic : BasePanelLogic
    {
        /// <summary>
        /// The panel cast to its concrete view type, set in Active. Every completion handler sends
        /// its data here, and only the type and game handlers check it for null first.
        /// </summary>
        TrainRecordView mTrainRecordView;
        /// <summary>
        /// The user item from the last open event. It is given to ShowPanel and keeps its value
        /// until the next open event replaces it.
        /// </summary>
        UserItemSuc mParam;

        public TrainRecordLogic() : base(E_LogicName.TrainRecordLogic) { }

        /// <summary>
        /// Static and fixed, so the panel type can be read without an instance.
        /// </summary>
        public static E_LogicSceneType LogicType { get { return E_LogicSceneType.SinglePanel; } }

        public override void Active()
        {
            base.Active();
            // mParam is read here, so OnOpen has to assign it before it calls Active for the panel
            // to get the current user item.
            mView = UIPanelManager.ShowPanel(this, "PANEL_TRAIN_RECORD_VIEW", mParam, null);
            // "as" gives null if the shown panel is not a TrainRecordView, and mView keeps the
            // panel either way.
            mTrainRecordView = mView as TrainRecordView;
            SetIsNeedUpdate(true);
        }

        public override void Init()
        {
            base.Init();
            // This open event and the RS open event below both lead to OnOpen, so they show the
            // same panel with the same payload handling.
            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_VIEW_CLOSE", OnClose);
            // The record tabs of types 1 and 2 open this panel, which handles those types.
            PanelEventsCenter.sNotifier.Regist("PANEL_TRAIN_RECORD_RS_VIEW_OPEN", OnOpen);
        }

        public override void Remove()
        {
            base.Remove();
            // Each Remove takes the same event name and handler that Init registered, so the pair
            // cancels out.
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_VIEW_CLOSE", OnClose);
            PanelEventsCenter.sNotifier.Remove("PANEL_TRAIN_RECORD_RS_VIEW_OPEN", OnOpen);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // The plain list, TG and JSFK events refresh lists in the view, the info and date
            // events refresh the header and footprint, and the ALL and RECORD2 events end in
            // export or print.
            VREvent.sPipe.Regist("TCP_PEOPLE_TRAIN_RECORD_COMPLETE", OnPeopleTrainRecordListComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_TRAIN_RECORD_TYPE_COMPLETE", OnPeopleTrainRecordTypeListComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_TRAIN_RECORD_GAME_COMPLETE", OnPeopleTrainRecordGameListComplete);


            VREvent.sPipe.Regist("TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE", OnPeopleTgTrainRecordListComplete);

            VREvent.sPipe.Regist("TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE", OnPeopleJsfkTrainRecordListComplete);
            VREvent.sPipe.Regist("TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE", OnPeopleJsfkProTrainRecordListComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_INFO_COMPLETE", OnJsfkPeopleInfo);
            VREvent.sPipe.Regist("TCP_TRAIN_DATE_COMPLETE", OnTrainDateComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_TRAIN_RECORD_ALL_COMPLETE", OnPeopleTrainRecordAllComplete);

            // These RECORD2 events carry the same message types as the list events above, but
            // their handlers call the view's export methods instead of the list refresh methods.
            VREvent.sPipe.Regist("TCP_PEOPLE_TG_TRAIN_RECORD2_COMPLETE", OnPeopleExportTgTrainRecordListComplete);
            VREvent.sPipe.Regist("TCP_JSFKPRO_PEOPLE_TRAIN_RECORD2_COMPLETE", OnPeopleExportJsfkProTrainRecordListComplete);
            VREvent.sPipe.Regist("TCP_JSFKHOME_PEOPLE_TRAIN_RECORD2_COMPLETE", OnPeopleExportJsfkTrainRecordListComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            // Every registration from InitEvent is undone with the same name and delegate pair.
            VREvent.sPipe.Remove("TCP_PEOPLE_TRAIN_RECORD_COMPLETE", OnPeopleTrainRecordListComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_TRAIN_RECORD_TYPE_COMPLETE", OnPeopleTrainRecordTypeListComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_TRAIN_RECORD_GAME_COMPLETE", OnPeopleTrainRecordGameListComplete);

            VREvent.sPipe.Remove("TCP_PEOPLE_TG_TRAIN_RECORD_COMPLETE", OnPeopleTgTrainRecordListComplete);

            VREvent.sPipe.Remove("TCP_JSFKHOME_PEOPLE_TRAININFO_COMPLETE", OnPeopleJsfkTrainRecordListComplete);
            VREvent.sPipe.Remove("TCP_JSFKPRO_PEOPLE_TRAININFO_COMPLETE", OnPeopleJsfkProTrainRecordListComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_INFO_COMPLETE", OnJsfkPeopleInfo);
            VREvent.sPipe.Remove("TCP_TRAIN_DATE_COMPLETE", OnTrainDateComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_TRAIN_RECORD_ALL_COMPLETE", OnPeopleTrainRecordAllComplete);

            VREvent.sPipe.Remove("TCP_PEOPLE_TG_TRAIN_RECORD2_COMPLETE", OnPeopleExportTgTrainRecordListComplete);
            VREvent.sPipe.Remove("TCP_JSFKPRO_PEOPLE_TRAIN_RECORD2_COMPLETE", OnPeopleExportJsfkProTrainRecordListComplete);
            VREvent.sPipe.Remove("TCP_JSFKHOME_PEOPLE_TRAIN_RECORD2_COMPLETE", OnPeopleExportJsfkTrainRecordListComplete);
        }

        void OnPeopleTrainRecordListComplete(ref EventArguments ea)
        {
            TrainRecordDaySuc msg = ea.param as TrainRecordDaySuc;
            mTrainRecordView.RefreshRsTrainList(msg);
        }

        void OnPeopleTrainRecordTypeListComplete(ref EventArguments ea)//刷新训练类别
        {
            TrainRecordTypeSuc msg = ea.param as TrainRecordTypeSuc;
            // Both the view and its RS record page must exist before the type list is handed over.
            if (mTrainRecordView != null && mTrainRecordView.mTrainRsRecordPage != null)
            {
                mTrainRecordView.mTrainRsRecordPage.RefreshTrainTypeList(msg);
            }
        }

        void OnPeopleTrainRecordGameListComplete(ref EventArguments ea)//刷新游戏名称
        {
            TrainRecordGameSuc msg = ea.param as TrainRecordGameSuc;
            // The same guard as the type list, here for the game name list.
            if (mTrainRecordView != null && mTrainRecordView.mTrainRsRecordPage != null)
            {
                mTrainRecordView.mTrainRsRecordPage.RefreshTrainGameList(msg);
            }
        }

        void OnPeopleTgTrainRecordListComplete(ref EventArguments ea)
        {
            TrainTgRecordSuc msg = ea.param as TrainTgRecordSuc;
            mTrainRecordView.RefreshTgTrainList(msg);
        }

        void OnPeopleJsfkTrainRecordListComplete(ref EventArguments ea)
        {
            JsfkHomeTrainInfoSuc msg = ea.param as JsfkHomeTrainInfoSuc;
            mTrainRecordView.RefreshJsfkTrainList(msg);
        }

        void OnPeopleJsfkProTrainRecordListComplete(ref EventArguments ea)
        {
            JsfkProTrainInfoSuc msg = ea.param as JsfkProTrainInfoSuc;
            mTrainRecordView.RefreshJsfkZTrainList(msg);
        }

        void OnJsfkPeopleInfo(ref EventArguments ea)
        {
            NewCheckPeople msg = ea.param as NewCheckPeople;
            mTrainRecordView.RefreshInfo(msg);
        }

        void OnTrainDateComplete(ref EventArguments ea)
        {
            TrainDateSuc msg = ea.param as TrainDateSuc;
            mTrainRecordView.RefreshFootprint(msg);
        }

        void OnPeopleTrainRecordAllComplete(ref EventArguments ea)
        {
            TrainRecordAllSuc msg = ea.param as TrainRecordAllSuc;
            // Only Isdownload equal to 1 leads to export. With Isdownload 0, any other value, or a
            // null message, the else branch calls RsPrint with msg.
            if (msg != null && msg.Isdownload == 1)
            {
                mTrainRecordView.RsExport(msg);
            }
            else {
                mTrainRecordView.RsPrint(msg);
            }
        }

        void OnPeopleExportTgTrainRecordListComplete(ref EventArguments ea)
        {
            TrainTgRecordSuc msg = ea.param as TrainTgRecordSuc;
            mTrainRecordView.TgExport(msg);
        }

        void OnPeopleExportJsfkProTrainRecordListComplete(ref EventArguments ea)
        {
            JsfkProTrainInfoSuc msg = ea.param as JsfkProTrainInfoSuc;
            mTrainRecordView.JsfkZExport(msg);
        }

        void OnPeopleExportJsfkTrainRecordListComplete(ref EventArguments ea)
        {
            JsfkHomeTrainInfoSuc msg = ea.param as JsfkHomeTrainInfoSuc;
            mTrainRecordView.JsfkExport(msg);
        }

        void OnOpen(ref EventArguments e)
        {
            // A payload that is not a UserItemSuc leaves mParam null, and Active still runs.
            mParam = e.param as UserItemSuc;
            Active();
        }

        void OnClose(ref EventArguments e)
        {
            // The close event is ignored unless this panel is the first shown panel. For example,
            // if another panel is on top, this one stays open.
            if (UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }

            UIPanelManager.DestroyPanel(mView);
        }
    }
}
