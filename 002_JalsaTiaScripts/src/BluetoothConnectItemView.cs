using System;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// One row of the connect panel's list: the glasses' name, their state (未连接, 连接中, 已连接)
    /// and the button that links them.
    /// </summary>
    public class BluetoothConnectItemView
    {
        private GameObject mRoot;
        private Text mNameText;
        private Text mStateText;
        private Button mConnectButton;
        private BluetoothFoundData mData;

        /// <summary>The row is made when its prefab has loaded; the callback runs then.</summary>
        public void Init(Transform parent, Action callback)
        {
            // The row's fields stay null until this load calls back, so SetParams, Refresh, Show
            // and Hide must wait for the callback.
            ResTool.Load<GameObject>(UIPanelPrefabPathConfig.UI_PANEL_BLUETOOTHCONNECT_ITEM, go =>
            {
                mRoot = go;
                mRoot.SetParentAndReset(parent.gameObject);
                mNameText = mRoot.GetChildUIScript<Text>("NameText");
                mStateText = mRoot.GetChildUIScript<Text>("StateText");
                mConnectButton = mRoot.GetChildUIScript<Button>("ConnectButton");
                mConnectButton.onClick.AddListener(OnConnect);
                callback?.Invoke();
            });
        }

        public void SetParams(BluetoothFoundData data)
        {
            mData = data;
            Refresh();
        }

        public void Refresh()
        {
            BluetoothDataManager manager = TSingleton<BluetoothDataManager>.Instance;
            // Connected wins over connecting when both ids match. The button works only for a
            // device in neither state, so a second connect to the same glasses cannot start from
            // this row.
            bool connected = mData.DeviceID == manager.ConnectedDeviceID;
            bool connecting = mData.DeviceID == manager.TempConnectedDeviceID;
            mNameText.text = mData.DeviceName;
            mStateText.text = connected ? "已连接" : connecting ? "连接中" : "未连接";
            mConnectButton.interactable = !connected && !connecting;
        }

        public void Show()
        {
            mRoot.SetActiveSelf(true);
        }

        public void Hide()
        {
            mRoot.SetActiveSelf(false);
        }

        private void OnConnect()
        {
            TSingleton<PlatformProxy>.Instance.Connect(mData.DeviceID);
        }
    }
}
