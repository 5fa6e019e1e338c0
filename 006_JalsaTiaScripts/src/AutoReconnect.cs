/*
 * Drives automatic reconnection to the game server from network events. A DISCONNECTED message
 * unpauses the loop and starts a retry cycle. A CONNECTED message pauses it and, when an account
 * and password are stored, sends a login request. While unpaused, Update first polls the
 * connection every CHECKZONE_INTERVAL seconds to restart a cycle, then advances the retry timer,
 * calling LoginServer once per interval. Going past the retry limit, or finding no network, pauses
 * the loop and shows a two-button dialog whose reconnect choice resumes the cycle and whose other
 * choice quits the app.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
public class AutoReconnect : AutoReconnectBase
{
    // 校验连接超时时间
    private const float CHECKZONE_INTERVAL = 2.0f;
    private float mCheckTimeElapsed;

    public override void Init()
    {
        // Starts paused, so Update does nothing until a DISCONNECTED event arrives.
        mIsPauseReconnect = true;
        E_NetMsg.sPipe.Regist("DISCONNECTED", OnConnectionStop);

        E_NetMsg.sPipe.Regist("CONNECTED", OnConnectedServer);
    }

    public override void Update(float t)
    {
        if(!mIsPauseReconnect)
        {
            // The check runs first, so a cycle it starts gets its first login attempt in this same
            // Update call.
            UpdateCheckConnect(t);
            UpdateReconnect(t);
        }
    }

    private void StartReconnect()
    {
        // Returns while a cycle is already running, so the retry count of that cycle is not reset.
        if (mIsUpdateReconnect)
        {
            Logger.Log(string.Format("StartReconnect mIsUpdateReconnect:{0} return", mIsUpdateReconnect));
            return;
        }

        if(!NetworkStatus.GetNetConnected())
        {
            Logger.Log("StartReconnect !NetworkStatus.GetNetConnected() do NetFail() return");
            // With no network at all, retries are skipped and the failure dialog shows at once.
            NetFail();
            return;
        }

        if(!NeedReconnect())
        {
            Logger.Log("StartReconnect !NeedReconnect() return");
            return;
        }

        // Presetting the elapsed time to the interval makes the next UpdateReconnect try at once;
        // for example, with interval 3, 3 plus t is at least 3.
        mReconnectElapsed = mReconnectInterval;
        mReTryTimes = 0;
        mIsUpdateReconnect = true;
        Logger.Log("Start Reconnect.");
    }

    private void UpdateCheckConnect(float t)
    {
        if (NeedReconnect() && !NetWorkManager.Instance.IsConnected())
        {
            // The timer only grows while disconnected and is not cleared on reconnect, so leftover
            // time carries over to the next drop.
            mCheckTimeElapsed += t;
            if (mCheckTimeElapsed > CHECKZONE_INTERVAL)
            {
                mCheckTimeElapsed = 0;
                StartReconnect();
            }
        }
    }
    
    private void UpdateReconnect(float t)
    {
        if (!mIsUpdateReconnect)
        {
            Logger.Log(string.Format("UpdateReconnect mIsUpdateReconnect:{0} return", mIsUpdateReconnect));
            return;
        }

        mReconnectElapsed += t;
        if (mReconnectElapsed >= mReconnectInterval)
        {
            mReconnectElapsed = 0;
            mReTryTimes++;
            // The count is raised before the check, so with a maximum of 3, ticks 1 to 3 call
            // LoginServer and the fourth shows the dialog.
            if (mReTryTimes > mMaxReTryTimes)
            {
                Logger.Log("尝试次数达到上限。弹出确认框是否继续重连");
                
                ConnectFail("当前网络异常，请尝试以下解决方式\r\n1、点击重连按钮继续重连；\r\n2、检查网络，重启路由器、光猫，且关闭杀毒软件后再登录，以上方法都无法登录成功，请致电400 - 000 - 0000.");
               
                return;
            }

            Logger.Log("reconnect server try times is " + mReTryTimes);
            NetWorkManager.Instance.LoginServer();
        }
    }
    
    private void ConnectFail(string msg)
    {
        Logger.Log("ConnectFail msg:" + msg);
        Reset();
        // Pausing stops both polling and retries while the dialog is open; only the reconnect
        // button or a new DISCONNECTED event resumes them.
        mIsPauseReconnect = true;
        CommonTools.TwoBtnTip("错误", msg,
            "重连",
            "退出",
            () =>
            {
                mIsPauseReconnect = false;
                StartReconnect();

            },
            () =>
            {
                GameControl.Instance.AppQuit();
            });
    }

    public void NetFail()
    {
        ConnectFail("请检查网络是否连接");
    }

    private void OnConnectionStop(ref EventArguments msg)
    {
        mIsPauseReconnect = false;
        StartReconnect();
    }

    private void OnConnectedServer(ref EventArguments msg)
    {
        Logger.Log("AutoReconnect OnConnectedServer");
        mIsPauseReconnect = true;
        FoundationConfig.SetIsConnectedIn(true);
        Reset();
        NetworkConfig.HaveSendDisconnetedCSMsg = false;
       
        string account = UserManager.Instance.Account;
        string pwd = UserManager.Instance.Password;
        // Without a stored account or password, the connection is kept but no login request is
        // sent.
        if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(pwd))
        {
            return;
        }

        IxriTro.Account.LoginReq login = new IxriTro.Account.LoginReq();
        login.Account = account;
        login.Password = pwd;
        login.DeviceInf = GameTool.GetDeviceInfo();
        login.Versionstr = GameConfig.GetAPKVersion();
        NetWorkManager.Instance.SendCmd(10001, 20002, login);
    }
}
}
