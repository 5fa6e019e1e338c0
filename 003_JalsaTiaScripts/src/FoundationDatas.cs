using JalsaTia.Scripts;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Operation视图消息的所有数据
    /// </summary>
    class OperationViewOpenPanelData
    {
    }
    /// <summary>
    /// Operation视图消息的具体数据
    /// </summary>
    public class OperationViewOpenPanelParam
    {
        /// <summary>
        /// "page": 0
        /// </summary>
        public int PageId;

        /// <summary>
        /// "param": 1
        /// </summary>
        public int Param;
    }
}
