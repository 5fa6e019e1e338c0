/*
 * Drives the recharge panel. A notifier event carrying a user item opens it, another event closes
 * it, and a network event reports the recharge result. Init and Remove register and unregister the
 * open and close handlers as a pair. InitEvent and RemoveEvent do the same for the completion
 * handler.
 */
using Google.Protobuf;
using JalsaTia;
using IxriTro;
using IxriTro.Account;
namespace JalsaTia.Scripts
{
    //充值流程
    public class RechargeLogic : BasePanelLogic
    {
        private RechargeView mRechargeView;
        private UserItemSuc mParam;

        public RechargeLogic() : base(E_LogicName.RechargeLogic)
        {

        }
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Recharge; }
        }
        //激活逻辑层
        public override void Active()
        {
            base.Active();
            // The stored mParam goes to the panel, so whatever OnOpen saved last is what the panel
            // receives.
            mView = UIPanelManager.ShowPanel(this, "PANEL_RECHARGE_VIEW", mParam);
            mRechargeView = mView as RechargeView;
        }
        //初始化
        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_RECHARGE_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_RECHARGE_CLOSE", OnClose);
        }
        //移除
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_RECHARGE_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_RECHARGE_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();

            VREvent.sPipe.Regist("TCP_PEOPLE_RECHARGE_COMPLETE", OnPeopleRechargeComplete);

        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove("TCP_PEOPLE_RECHARGE_COMPLETE", OnPeopleRechargeComplete);
        }
        private void OnPeopleRechargeComplete(ref EventArguments ea)
        {
            var cs = ea.param as RechargeReq;
            // An empty reason counts as success. The success tip destroys the panel once it is
            // confirmed. A failure tip only shows the reason and leaves the panel open.
            if("" == cs.Reason || cs.Reason.IsNullOrEmpty())
            {
                CommonTools.OneBtnTip("充值成功！！", () =>
                {
                    UIPanelManager.DestroyPanel(mView);
                });
            }
            else
            {
                CommonTools.OneBtnTip(cs.Reason);
            }
        }
        private void OnOpen(ref EventArguments e)
        {
            // mParam must be set before Active, because Active passes it to ShowPanel.
            mParam = e.param as UserItemSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // The close event is ignored unless this logic's view is the panel that
            // GetFirstShowPanel returns.
            if (UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }
            UIPanelManager.DestroyPanel(mView);
        }

    }
}
