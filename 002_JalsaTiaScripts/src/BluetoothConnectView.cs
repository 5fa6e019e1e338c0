/*
 * Shows a bounce panel that lists Bluetooth devices found by a scan, with one item view per device
 * ID. It reflects scan and connection progress through calls from outside: ScanBegin,
 * RefreshOneDevice, ScanOver, Connected and ConnectFail. Item views are kept in mItemViewDict,
 * keyed by device ID, and are reused when the same device is reported again. Status refreshes read
 * the connected and in-progress device IDs from BluetoothDataManager, not from the arguments
 * passed in. An optional BluetoothConnectModel, supplied through SetParams, carries the success
 * and cancel callbacks; without it, closing skips the confirmation dialog.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
	/// <summary>
	/// 蓝牙连接界面View
	/// </summary>
	class BluetoothConnectView : BasePanelAdapter
    {
        private Button mRefreshButton;                                  //刷新按钮
        /// <summary>
        /// Loading indicator under the refresh button. ScanBegin shows it; ScanOver, Connected and
        /// RefreshDeviceStatus hide it.
        /// </summary>
        private GameObject mLoading;                                    //刷新进度

        private Button mCloseButton;                                    //关闭按钮
        private Transform mScrollContent;                               //列表内容
        /// <summary>
        /// Keyed by device ID. Entries are only ever added in this class, so a hidden item stays
        /// here and can be shown again.
        /// </summary>
        private XDictionary<string,BluetoothConnectItemView> mItemViewDict; //可连接设备列表
        /// <summary>
        /// Set through SetParams. While it is null, OnClose destroys the panel without asking, and
        /// Connected skips the success callback.
        /// </summary>
        private BluetoothConnectModel mConnectModel;

        public BluetoothConnectView()
        {
            panelType = EPanelType.Bounce;
            panelLevel = EPanelLevel.panel_UIRoot_JinShenPingGu;
            SetPanelPrefabPath("UI/Peripheral/Bluetooth/BluetoothConnectPanel");
        }

        public static string PanelName
        {
            get
            {
                return "PANEL_BLUETOOTHCONNECT_VIEW";
            }
        }

        public override void Init()
        {
            base.Init();
            mRefreshButton = GameObjectTool.GetChildUIScript<Button>(Root, "Bg_White/RefreshButton");
            mLoading = GameObjectTool.FindChildObj(Root, "Bg_White/RefreshButton/Loading");
            mCloseButton = GameObjectTool.GetChildUIScript<Button>(Root, "Bg_White/CloseButton");
            mScrollContent = GameObjectTool.FindChildTran(Root, "Bg_White/Scroll View/Viewport/Content");
            mItemViewDict = new XDictionary<string, BluetoothConnectItemView>();
        }

        /// <summary>
        /// 开始扫描
        /// </summary>
        public void ScanBegin()
        {
            Logger.Log("ScanBegin");
            GameObjectTool.SetActiveSelf(mLoading,true);
        }

		public override void SetParams<T>(T @params)
		{
            base.SetParams(@params);
            // A null argument keeps any earlier model. A non-null argument of another type sets
            // the field to null through the as cast.
            if (@params != null)
            {
                mConnectModel = @params as BluetoothConnectModel;
            }
		}

        public override void InitEvent()
        {
            base.InitEvent();
            mRefreshButton.onClick.AddListener(OnRefresh);
            mCloseButton.onClick.AddListener(OnClose);
        }

        public void RefreshOneDevice(BluetoothFoundData deviceFound)
        {
            if (deviceFound == null)
            {
                return;
            }

            string deviceID = deviceFound.DeviceID;
            // A device seen for the first time gets a new item view under the scroll content.
            // Adding the dictionary entry, setting parameters and Show all happen in the callback
            // passed to Init, so the entry exists only after that callback runs.
            if (!mItemViewDict.ContainsKey(deviceID))
            {
                BluetoothConnectItemView itemView = new BluetoothConnectItemView();
                itemView.Init(mScrollContent, () =>
                {
                    mItemViewDict.Add(deviceID, itemView);
                    itemView.SetParams(deviceFound);
                    itemView.Show();
                });
            }
            else
            {
                // A known device reuses its existing view, which also makes an item hidden by
                // ClearDiscoverDevices visible again.
                BluetoothConnectItemView itemView = mItemViewDict[deviceID];
                itemView.SetParams(deviceFound);
                itemView.Show();
            }
        }

        /// <summary>
        /// 结束扫描
        /// </summary>
        public void ScanOver()
        {
            Logger.Log("ScanOver");
            GameObjectTool.SetActiveSelf(mLoading, false);
        }

        /// <summary>
        /// The argument is not read. The toast text comes from the connected device data held by
        /// BluetoothDataManager.
        /// </summary>
        public void Connected(string connectedDeviceID)
        {
            GameObjectTool.SetActiveSelf(mLoading, false);
            RefreshDeviceStatus();

            // 回调
            if(mConnectModel != null)
            {
                mConnectModel.SuccCallback?.Invoke();
            }
           // 当前界面需弹出的ToastTips，由于当前界面即将销毁，所以此处选中在销毁前设置好当前Tips显示的内容
            //【PDCA - 14038问题，连接蓝牙失败时提示的连接成功的设备内容应为空白】
            BluetoothConnectedData connectedData = TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceData;
            if (connectedData != null)
            {
               SQSingleton<TipsControler>.Instance.ShowTips($"当前已经连接设备:{connectedData.DeviceName}", 1.5f);
            }
            UIPanelManager.DestroyPanel(this);
        }

        public void ConnectFail(BluetoothFailData data)
        {
            // Only re-renders item states. The failure data is unused and the panel stays open.
            RefreshDeviceStatus();
        }

        public void RefreshDeviceStatus()
        {
            GameObjectTool.SetActiveSelf(mLoading, false);
            string connectedDeviceID = TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID;
            string tempConnecttingDeviceID = TSingleton<BluetoothDataManager>.Instance.TempConnectedDeviceID;
            Logger.Log("RefreshDeviceStatus connectedDeviceID:" + connectedDeviceID + ",tempConnecttingDeviceID:" + tempConnecttingDeviceID);

            if (string.IsNullOrWhiteSpace(connectedDeviceID) && string.IsNullOrWhiteSpace(tempConnecttingDeviceID))//没有连接中和连接成功的设备，则所有设备都为未连接状态
            {
                foreach (var pair in mItemViewDict)
                {
                    pair.Value.Refresh();
                }
            }
            else//否则连接中和成功的设备需刷新状态
            {
                // Each ID is looked up separately, so an ID with no item in this list is skipped.
                // With one device connected and another connecting, exactly those two items
                // refresh.
                if (!string.IsNullOrWhiteSpace(connectedDeviceID)
                    && mItemViewDict.TryGetValue(connectedDeviceID, out var connectedItemView))
                {
                    connectedItemView.Refresh();
                }

                if (!string.IsNullOrWhiteSpace(tempConnecttingDeviceID)
                    && mItemViewDict.TryGetValue(tempConnecttingDeviceID, out var tempConnectingItemView))
                {
                    tempConnectingItemView.Refresh();
                }
            }
        }

        /// <summary>
        /// 清理掉发现新设备
        /// </summary>
        public void ClearDiscoverDevices()
        {
            // Items are hidden but kept in the dictionary, so a later RefreshOneDevice for the
            // same ID shows the existing view again.
            foreach (var pair in mItemViewDict)
            {
                pair.Value.Hide();
            }
        }

        private void OnClose()
        {
            if (mConnectModel != null)
            {
                // With a model, closing asks for confirmation first. Confirming passes the result
                // of StructureCheckUpData(CheckArg) to CancelCallback and then destroys the panel;
                // cancelling does nothing and the panel stays open.
                PanelEventsCenter.sNotifier.DispatchCmd(
                    PanelEvents.PANEL_TIP_OPEN, 
                    TipPanelParam.Get().Init("提示", "当前需要连接蓝牙才能进行正常的检查，确定是否退出？", "确定", "取消", ()=> 
                    {
                        // 回调
                        mConnectModel.CancelCallback?.Invoke(SQSingleton<SubCheckCondition>.Instance.StructureCheckUpData(mConnectModel.CheckArg));
                        //无论是哪里弹出的蓝牙连接窗口，都应该调用关闭，
                        UIPanelManager.DestroyPanel(this);
                    },
                    ()=> 
                    {

                    }));
            }
            else
            {
                UIPanelManager.DestroyPanel(this);
            }
        }

        private void OnRefresh()
        {
            // Only starts a platform scan; this method does not handle results.
            TSingleton<PlatformProxy>.Instance.ScanNearbyDevices();
        }
    }
}
