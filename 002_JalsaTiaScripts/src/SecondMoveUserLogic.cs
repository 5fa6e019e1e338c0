/*
 * Drives the second migration step: it opens the second panel on PANEL_SECOND_MOVE_USER_OPEN and
 * routes network results to that view. OnOpen shows the panel, sends a doctor-list request for a
 * people id chosen by type, stores the selected item's id in the view and hands the target
 * account's ids over through SaveData. Replies for doctors, old and new training info and the
 * finished migration go to matching view methods, and the close events destroy the panel. Open and
 * close listeners live from Init to Remove, the network listeners from InitEvent to RemoveEvent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IxriTro.Account;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    class SecondMoveUserLogic : BasePanelLogic
    {
        /// <summary>
        /// Set in Active; every handler below uses it, so the panel must be shown before replies
        /// arrive.
        /// </summary>
        SecondMoveUserView mSecondMoveUserView;

        public SecondMoveUserLogic() : base(E_LogicName.SecondMoveUserLogic) 
        {

        }

        public static E_LogicSceneType LogicType { get { return E_LogicSceneType.HOME; } }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, SecondMoveUserView.PanelName);
            mSecondMoveUserView = mView as SecondMoveUserView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_SECOND_MOVE_USER_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_SECOND_MOVE_USER_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_SECOND_MOVE_USER_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_SECOND_MOVE_USER_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_RS_PEOPLE_TRAININFO_COMPLETE", OnOldTrainInfoComplete);
            VREvent.sPipe.Regist("TCP_DOCTOR_COMPLETE", OnDoctorListCpmplete);
            VREvent.sPipe.Regist("TCP_RS_PEOPLE_CHECK_TRAININFO_COMPLETE", OnNewTrainInfoComplete);
            VREvent.sPipe.Regist("TCP_MOVE_USER_COMPLETE", OnMoveUserComplete);

        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_RS_PEOPLE_TRAININFO_COMPLETE", OnOldTrainInfoComplete);
            VREvent.sPipe.Remove("TCP_DOCTOR_COMPLETE", OnDoctorListCpmplete);
            VREvent.sPipe.Remove("TCP_RS_PEOPLE_CHECK_TRAININFO_COMPLETE", OnNewTrainInfoComplete);
            VREvent.sPipe.Remove("TCP_MOVE_USER_COMPLETE", OnMoveUserComplete);
        }

        private void OnDoctorListCpmplete(ref EventArguments ea)
        {
            mSecondMoveUserView.GetDoctor(ea.param as DoctorListSuc);
        }

        private void OnOldTrainInfoComplete(ref EventArguments ea)
        {
            // Old training info fills the old-plan column (isNew false); OnNewTrainInfoComplete
            // fills the new-plan column.
            mSecondMoveUserView.GetTrainInfo(mSecondMoveUserView.CreatTrainList(ea.param as RsTrainInfoSuc),false);
        }
        private void OnNewTrainInfoComplete(ref EventArguments ea)
        {
            mSecondMoveUserView.GetTrainInfo(mSecondMoveUserView.CreatTrainList(ea.param as RsTrainInfoSuc), true);
        }

        private void OnMoveUserComplete(ref EventArguments ea)
        {
            mSecondMoveUserView.ReceiveInformation(ea.param as EmptyReturn);
        }

        private void OnOpen(ref EventArguments e)
        {
            // Active runs first because mSecondMoveUserView is used further down.
            Active();
            SecondMoveUserViewData svd = e.param as SecondMoveUserViewData;
            UserBindReq bindReq = svd.Data;
            EmptyReturn check;
            EmptyReturn oldCheck;
            // PeopleType is the target account's type from MoveUserView; for types 1 and 2 doctors
            // are queried for the selected item's id (Bindpeopleid), otherwise for the target's
            // own id, both with the type and user id stored in People.
            if (svd.PeopleType == 1 || svd.PeopleType == 2)
            {
                check = new EmptyReturn()
                {
                    Peopleid = bindReq.Bindpeopleid+"",
                    Peopletype = bindReq.People.Peopletype,
                    Userid = bindReq.People.Userid
                };
            }
            else
            {
                check = new EmptyReturn()
                {
                    Peopleid = bindReq.People.Peopleid,
                    Peopletype = bindReq.People.Peopletype,
                    Userid = bindReq.People.Userid
                };
            }
            ListReq listReq = new ListReq()
            {
                People = check,

            };
            // The selected item's id, later sent as Bindpeopleid when the user confirms.
            mSecondMoveUserView.mCheckUserId = bindReq.Bindpeopleid;
            BaseNetWorkManager<NetWorkManager>.Instance.SendCmd((ushort)ProtoMainType.SelectDoctorList, (ushort)ProtoSecondType.SelectDoctorList, listReq);
            // oldCheck copies People, the target account's ids; SaveData stores them as the People
            // of the bind sent on confirm.
            oldCheck = new EmptyReturn()
            {
                Peopleid = bindReq.People.Peopleid,
                Peopletype = bindReq.People.Peopletype,
                Userid = bindReq.People.Userid
            };
            ListReq checkReq = new ListReq()
            {
                People = oldCheck
            };
            mSecondMoveUserView.SaveData(checkReq);
        }

        private void OnClose(ref EventArguments e)
        {
            // Also runs on PANEL_PERSONAL_CENTER_PAGE_CLOSE, so leaving the personal center
            // removes this panel.
            UIPanelManager.DestroyPanel(mView);
        }

        struct UserInfo
        {
            public IxriTro.Account.EmptyReturn em;
            public string mCheckpeopleId;
        }
    }
}
