/*
 * Builds the new recharge panel from a left recharge column and a right history column. SetParams
 * must run first, because it keeps the UserItemSuc and creates both child views with it. Init then
 * binds them to the "LeftItem" and "RightItem" children, and InitEvent wires them. Lifecycle calls
 * are passed to both columns after the base call. Replies routed in by RechargeNewLogic go to the
 * left column for recharge info, orders, search and loop state, and to the right column for
 * history. RefreshRechargeRecordHistoryReq builds the history request.
 */
using IxriTro.Account;
using IxriTro.Record;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RechargeNewView : BasePanelAdapter
    {
        private RechargeNewLeftItemView mLeftItemView;
        private RechargeNewRightItemView mRightItemView;

        private UserItemSuc mUserItemSuc;

        public RechargeNewView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/Recharge/RechargeViewNew");
        }

        public new static string PanelName { get { return "PANEL_RECHARGE_NEW_VIEW"; } }

        //充值页卡页码：初始为第1页
        public static int CurPageIndex = 1;

        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
            mUserItemSuc = @params as UserItemSuc;

            // Fresh child views are created on every SetParams call. Init and InitEvent must run
            // again afterwards to bind them.
            mLeftItemView = new RechargeNewLeftItemView();
            mRightItemView = new RechargeNewRightItemView();

            mLeftItemView.SetParams(mUserItemSuc);
            mRightItemView.SetParams(mUserItemSuc);
        }

        public override void Init()
        {
            base.Init();

            mLeftItemView.InitView(GameObjectTool.FindChildObj(Root, "LeftItem"));
            mRightItemView.InitView(GameObjectTool.FindChildObj(Root, "RightItem"));
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mLeftItemView.InitEvent();
            mRightItemView.InitEvent();
        }

        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition menuCurPosition = new MenuCurPosition("用户管理 > <color=blue>充值</color>");
            // Updates the menu breadcrumb each time the panel is shown.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", menuCurPosition);

            mLeftItemView.OnShow();
            mRightItemView.OnShow();
        }


        /// <summary>
        /// 请求刷新充值记录历史
        /// </summary>
        /// <param name="peopleid"></param>
        /// <param name="peopletype"></param>
        public void RefreshRechargeRecordHistoryReq(string peopleid = "", string peopletype = "")
        {
            string newPeopleid = peopleid;
            if (string.IsNullOrWhiteSpace(newPeopleid))
            {
                // A blank peopleid falls back to the panel's own user.
                newPeopleid= mUserItemSuc.Peopleid;
            }

            int newpeopletype= mUserItemSuc.Peopletype;
            int newpeopletypeNum;
            // A peopletype that does not parse as an integer falls back to the user's type. For
            // example, "" keeps mUserItemSuc.Peopletype, while "2" gives 2.
            if (int.TryParse(peopletype, out newpeopletypeNum))
            {
                newpeopletype = newpeopletypeNum;
            }

            CheckListReq pb = new CheckListReq()
            {
                People = new EmptyReturn()
                {
                    Userid = mUserItemSuc.Userid,
                    Peopletype = newpeopletype,
                    Peopleid = newPeopleid,
                },

                Mchecklistreq = new List()
                {
                    Curpage = 1,
                    Pagecon = 999
                },
            };

            // The reply id bcs_RghRecordSuc is separate from the request id bc_RghRecordReq.
            NetWorkManager.Instance.SendCmd((ushort)bd_ProtocolRecordType.bc_RghRecordReq,
                                            (ushort)bd_ProtocolRecordType.bcs_RghRecordSuc,
                                            pb);
        }

        public override void OnBack()
        {
            base.OnBack();
            mLeftItemView.OnBack();
            mRightItemView.OnBack();
        }

        public override void OnHide()
        {
            base.OnHide();
            mLeftItemView.OnHide();
            mRightItemView.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            mLeftItemView.OnDestroy();
            mRightItemView.OnDestroy();
        }

        public override void Dispose()
        {
            base.Dispose();
            mLeftItemView.Dispose();
            mRightItemView.Dispose();
        }

        public void Refresh(RechargeSuc rechargeSuc)
        {
            Logger.Log(string.Format("rechargeSuc.Totalnum :{0}", rechargeSuc.Totalnum));
            // A Totalnum of zero or less shows a check-your-details tip, and the left column is
            // not refreshed.
            if (rechargeSuc.Totalnum <= 0)
            {
                CommonTools.OneBtnTip("请您认真核对界面信息，确认无误后再进行后续操作！");
                return;
            }
            mLeftItemView.Refresh(rechargeSuc);
        }

        public void RefreshHisList(RghRecordSuc data)
        {
            mRightItemView.RefreshHisList(data);
        }

        public void RefreshRechargeOrder(ChargeOrder rsp)
        {
            mLeftItemView.RefreshRechargeOrder(rsp);
        }

        public void RefreshSearch(ChargeOrder rsp)
        {
            mLeftItemView.RefreshSearch(rsp);
        }

        /// <summary>
        /// 充值状态改变修改循环请求状态
        /// </summary>
        /// <param name="state"></param>
        public void ChangeLoopRequestRecharge(int state)
        {
            mLeftItemView.ChangeLoopRequestRecharge(state);
        }
    }

}
