namespace JalsaTia.Scripts
{
    /// <summary>
    /// Opens the glasses' connect panel on PANEL_BLUETOOTH_CONNECT_OPEN (with a BluetoothConnectModel
    /// when the caller waits for the glasses), starts a scan, and hands Peripheral's scan and
    /// connection notices to the panel while it is open.
    /// </summary>
    public class BluetoothConnectLogic : BasePanelLogic
    {
        /// <summary>
        /// The OPEN event's param, kept so that Active can pass it to the panel. It is null when
        /// the opener sent none.
        /// </summary>
        private object mParam;

        public BluetoothConnectLogic() : base(E_LogicName.BluetoothConnectLogic) { }

        private BluetoothConnectView View => mView as BluetoothConnectView;

        public override void Active()
        {
            base.Active();
            // The view must exist before ScanBegin and before the scan starts, because
            // found-device notices go straight to View.
            mView = UIPanelManager.ShowPanel(this, BluetoothConnectView.PanelName, mParam);
            View.ScanBegin();
            TSingleton<PlatformProxy>.Instance.ScanNearbyDevices();
        }

        public override void Init()
        {
            base.Init();
            // Open and close are registered here and dropped only in Remove, so OPEN is still
            // heard while the panel is not shown.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_BLUETOOTH_CONNECT_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_BLUETOOTH_CONNECT_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.BLUETOOTH_FOUND_ONE_DEVICE, OnFoundOneDevice);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.BLUETOOTH_FOUND_OVER, OnFoundOver);
            // Both notices only make the rows read the state again from BluetoothDataManager, so
            // each label and button follows it.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.BLUETOOTH_CONNECTED_SUCC, OnDeviceStatus);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.BLUETOOTH_DISCONNECTED, OnDeviceStatus);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.BLUETOOTH_CONNECTED_CONFIRM_SUCC, OnConnected);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.BLUETOOTH_CONNECTED_FAIL, OnConnectFail);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.BLUETOOTH_FOUND_ONE_DEVICE, OnFoundOneDevice);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.BLUETOOTH_FOUND_OVER, OnFoundOver);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.BLUETOOTH_CONNECTED_SUCC, OnDeviceStatus);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.BLUETOOTH_DISCONNECTED, OnDeviceStatus);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.BLUETOOTH_CONNECTED_CONFIRM_SUCC, OnConnected);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.BLUETOOTH_CONNECTED_FAIL, OnConnectFail);
        }

        private void OnOpen(ref EventArguments ea)
        {
            mParam = ea.param;
            Active();
        }

        private void OnClose(ref EventArguments ea)
        {
            UIPanelManager.DestroyPanel(mView);
        }

        private void OnFoundOneDevice(ref EventArguments ea)
        {
            // A param that is not a BluetoothFoundData reaches the view as null.
            View.RefreshOneDevice(ea.param as BluetoothFoundData);
        }

        private void OnFoundOver(ref EventArguments ea)
        {
            View.ScanOver();
        }

        private void OnDeviceStatus(ref EventArguments ea)
        {
            View.RefreshDeviceStatus();
        }

        private void OnConnected(ref EventArguments ea)
        {
            // The confirm notice's param is taken as a string; any other type reaches the view as
            // null.
            View.Connected(ea.param as string);
        }

        private void OnConnectFail(ref EventArguments ea)
        {
            View.ConnectFail(ea.param as BluetoothFailData);
        }
    }
}
