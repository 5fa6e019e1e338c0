/*
 * Reports whether Unity sees a carrier or local-area network as reachable. It does not test an
 * actual connection to a server.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class NetworkStatus
    {
        /// <summary>
        /// 获取当前网络连接状态
        /// </summary>
        /// <returns>
        /// true：有网络连接
        /// false：无网络连接
        /// </returns>
        public static bool GetNetConnected()
        {
            return Application.internetReachability != NetworkReachability.NotReachable;
        }
    }
}
