using System;
using System.Collections.Generic;
using GlobalFunction;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The link to the Bluetooth glasses. It passes the plug-in's scan and connection notices on
    /// as panel events, confirms a new connection (25000, answered by 15000) and keeps it alive
    /// with heartbeats, and sends the glasses' commands. Each command's callback gets the code of
    /// the matching reply (PeripheralConfig) and the reply's protocol id. Remote keys go to BInput,
    /// the lens state to the check screens (B_UPDATE_GLASSSTATE), the battery to the low-battery
    /// notice.
    /// </summary>
    public class Peripheral : SQSingleton<Peripheral>
    {
        class PendingRequest
        {
            public Action<int, ushort> Callback;
            public TimeoutInfo Timeout;
        }

        /// <summary>Callbacks waiting for a reply, oldest first, by the request's protocol id.</summary>
        private readonly Dictionary<ushort, List<PendingRequest>> mPending = new Dictionary<ushort, List<PendingRequest>>();
        private TimeoutInfo mHeartTimer;
        /// <summary>The lens before the eyes as the glasses last reported it (0 before any report).</summary>
        private int mGlassState;

        private static BluetoothDataManager Data => TSingleton<BluetoothDataManager>.Instance;

        public void Init()
        {
            PlatformProxy proxy = TSingleton<PlatformProxy>.Instance;
            proxy.DeviceFound += OnDeviceFound;
            proxy.ScanOver += OnScanOver;
            proxy.Connected += OnConnected;
            proxy.ConnectFailed += OnConnectFailed;
            proxy.Disconnected += OnDisconnected;
            proxy.DataReceived += OnDataReceived;

            InnerNetBridge bridge = SQSingleton<InnerNetBridge>.Instance;
            bridge.Regist(15000, OnConnectedConfirmed);
            bridge.Regist(15001, OnReply);
            bridge.Regist(15002, OnReply);
            bridge.Regist(15003, OnReply);
            bridge.Regist(15006, OnReply);
            bridge.Regist(15007, OnReply);
            bridge.Regist(15004, OnBInput);
            bridge.Regist(15010, OnBackElectric);
        }

        public override void Dispose()
        {
            base.Dispose();
            if (TSingleton<PlatformProxy>.HasInstance())
            {
                PlatformProxy proxy = TSingleton<PlatformProxy>.Instance;
                proxy.DeviceFound -= OnDeviceFound;
                proxy.ScanOver -= OnScanOver;
                proxy.Connected -= OnConnected;
                proxy.ConnectFailed -= OnConnectFailed;
                proxy.Disconnected -= OnDisconnected;
                proxy.DataReceived -= OnDataReceived;
            }
            InnerNetBridge bridge = SQSingleton<InnerNetBridge>.Instance;
            bridge.Remove(15000, OnConnectedConfirmed);
            foreach (int protocol in new[] { 15001, 15002, 15003, 15006, 15007 })
            {
                bridge.Remove(protocol, OnReply);
            }
            bridge.Remove(15004, OnBInput);
            bridge.Remove(15010, OnBackElectric);
            GTimer.DelTimeout(mHeartTimer);
        }

        /// <summary>补光灯 开/关</summary>
        public void ChangeBluetoothLightState(bool isOpen, Action<int, ushort> callback)
        {
            Send(new REQ_cmd_req_bt_light_control(1, (ushort)(isOpen ? 3 : 2)), callback);
        }

        /// <summary>
        /// Turns the lens wheel to the lens nextGlass. The wheel holds the lenses in the order of
        /// glasses (left, down, right, up); it turns forward by as many places as lie between the
        /// lens that the glasses last reported (glass state 1 the first lens, 2 the second) and
        /// nextGlass, by none when that lens is in place. Before any report it turns from curGlass
        /// (the first place when curGlass is not on the wheel).
        /// </summary>
        public void CallGlassRotation(uint curGlass, uint nextGlass, List<uint> glasses, Action<int, ushort> callback)
        {
            int from = mGlassState > 0 ? mGlassState - 1 : Math.Max(glasses.IndexOf(curGlass), 0);
            int round = 0;
            while (round < glasses.Count && glasses[(from + round) % glasses.Count] != nextGlass)
            {
                round++;
            }
            Send(new REQ_cmd_req_bt_set_param(1, (ushort)(round % glasses.Count)), callback);
        }

        /// <summary>重启硬件: the lens wheel goes back to its first place.</summary>
        public void SetRestHardware(Action<int, ushort> callback)
        {
            Send(new REQ_cmd_req_bt_rest_hardware(), callback);
        }

        /// <summary>Sets the remote's input back to its default direction (1).</summary>
        public void CallRestB(Action<int, ushort> callback)
        {
            Send(new REQ_cmd_req_bt_set_b_input(1), callback);
        }

        /// <summary>
        /// Without confirmed glasses (linked ones for the confirmation itself) the callback gets
        /// CODE_NOT_CONNECTED at once; without a reply in time it gets CODE_TIMEOUT.
        /// </summary>
        private void Send(BluetoothRequest request, Action<int, ushort> callback)
        {
            bool linked = !string.IsNullOrEmpty(Data.ConnectedDeviceID)
                || (request is REQ_cmd_req_bt_connected_confirmed && !string.IsNullOrEmpty(Data.TempConnectedDeviceID));
            if (!linked)
            {
                Logger.Log("Peripheral not connected, request dropped:" + request.GetProtocol());
                callback?.Invoke(PeripheralConfig.CODE_NOT_CONNECTED, 0);
                return;
            }
            if (callback != null)
            {
                ushort protocol = request.GetProtocol();
                if (!mPending.TryGetValue(protocol, out var list))
                {
                    list = mPending[protocol] = new List<PendingRequest>();
                }
                var pending = new PendingRequest { Callback = callback };
                pending.Timeout = GTimer.SetTimeout(t =>
                {
                    if (list.Remove(pending))
                    {
                        Logger.LogError("Peripheral request timed out:" + protocol);
                        pending.Callback(PeripheralConfig.CODE_TIMEOUT, 0);
                    }
                }, PeripheralConfig.REQUEST_TIMEOUT);
                list.Add(pending);
            }
            request.Send();
        }

        /// <summary>Hands the reply's code (an Int16: 0 success, -1 failure) to the oldest waiting callback.</summary>
        private void Complete(ushort reqProtocol, ushort code, ushort backCMD)
        {
            if (!mPending.TryGetValue(reqProtocol, out var list) || list.Count == 0)
            {
                return;
            }
            PendingRequest pending = list[0];
            list.RemoveAt(0);
            GTimer.DelTimeout(pending.Timeout);
            pending.Callback((short)code, backCMD);
        }

        private void OnDeviceFound(string deviceID, string deviceName)
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.BLUETOOTH_FOUND_ONE_DEVICE, new BluetoothFoundData { DeviceID = deviceID, DeviceName = deviceName });
        }

        private void OnScanOver()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.BLUETOOTH_FOUND_OVER);
        }

        /// <summary>Linked: the glasses must confirm before they count as connected.</summary>
        private void OnConnected(string deviceID)
        {
            Logger.Log("Peripheral linked:" + deviceID);
            Data.TempConnectedDeviceID = deviceID;
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.BLUETOOTH_CONNECTED_SUCC, deviceID);
            Send(new REQ_cmd_req_bt_connected_confirmed(), (code, backCMD) =>
            {
                if (code != PeripheralConfig.CODE_SUCC)
                {
                    Logger.LogError("Peripheral confirm failed:" + PeripheralConfig.GetPeripheralError(code));
                    OnConnectFailed(deviceID);
                }
            });
        }

        private void OnConnectedConfirmed(Resp resp)
        {
            var model = resp.model as Model_cmd_resp_bt_connected_confirmed;
            string deviceID = Data.TempConnectedDeviceID;
            if (model.Code == PeripheralConfig.CODE_SUCC && !string.IsNullOrEmpty(deviceID))
            {
                Data.ConnectedDeviceID = deviceID;
                Data.TempConnectedDeviceID = null;
                Data.ConnectedDeviceData = new BluetoothConnectedData { DeviceName = model.Name };
                GTimer.DelTimeout(mHeartTimer);
                mHeartTimer = GTimer.InvokeRepeating(t => new REQ_cmd_req_bt_heart().Send(), PeripheralConfig.HEART_INTERVAL, int.MaxValue);
                new REQ_cmd_req_bt_inquiry_hardware().Send();
                Logger.Log("Peripheral connected:" + deviceID + "," + model.Name);
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.BLUETOOTH_CONNECTED_CONFIRM_SUCC, deviceID);
            }
            Complete(25000, model.Code, resp.GetProtocol());
        }

        private void OnConnectFailed(string deviceID)
        {
            Data.TempConnectedDeviceID = null;
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.BLUETOOTH_CONNECTED_FAIL, new BluetoothFailData { DeviceID = deviceID });
        }

        private void OnDisconnected(string deviceID)
        {
            Logger.Log("Peripheral disconnected:" + deviceID);
            GTimer.DelTimeout(mHeartTimer);
            Data.ConnectedDeviceID = null;
            Data.TempConnectedDeviceID = null;
            Data.ConnectedDeviceData = null;
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.BLUETOOTH_DISCONNECTED, deviceID);
        }

        private void OnDataReceived(byte[] bytes)
        {
            SocketHelper.Instance.AddToReceiveQueue(bytes);
        }

        /// <summary>The replies that answer one of the requests above.</summary>
        private void OnReply(Resp resp)
        {
            ushort code = 0;
            switch (resp.model)
            {
                case Model_cmd_resp_bt_inquiry_hardware m:
                    code = m.Code;
                    UpdateGlassState(m.GlassState);
                    break;
                case Model_cmd_resp_bt_rest_hardware m:
                    code = m.Code;
                    UpdateGlassState(m.GlassState);
                    break;
                case Model_cmd_resp_bt_set_param m:
                    code = m.Code;
                    UpdateGlassState(m.GlassState);
                    break;
                case Model_cmd_resp_bt_light_control m:
                    code = m.Code;
                    break;
                case Model_cmd_resp_bt_set_b_input m:
                    code = m.Code;
                    break;
            }
            Complete(resp.GetMatchReqProtocol(), code, resp.GetProtocol());
        }

        private void OnBInput(Resp resp)
        {
            var model = resp.model as Model_cmd_resp_bt_b_input;
            UpdateGlassState(model.GlassState);
            BInput.Instance.Analyse(model.State);
        }

        private void OnBackElectric(Resp resp)
        {
            var model = resp.model as Model_cmd_resp_bt_back_electric;
            PanelEventsCenter.sNotifier.DispatchCmdInt(PanelEvents.B_UPDATE_ELECTIC, model.Power);
            PanelEventsCenter.sNotifier.DispatchCmdInt(PanelEvents.B_UPDATE_ELECTIC_STATUS, model.Status);
            if (model.Power < PeripheralConfig.LOW_POWER)
            {
                Send(new REQ_cmd_req_bt_notice_electric(), null);
                SQSingleton<TipsControler>.Instance.ShowTips(string.Format("蓝牙眼镜电量低({0}%)，请及时充电", model.Power), 3f);
            }
        }

        private void UpdateGlassState(ushort glassState)
        {
            mGlassState = glassState;
            PanelEventsCenter.sNotifier.DispatchCmdInt(PanelEvents.B_UPDATE_GLASSSTATE, glassState);
        }
    }
}
