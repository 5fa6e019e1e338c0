namespace JalsaTia.Scripts
{
    /// <summary>
    /// 清除类并且释放掉内存
    /// </summary>
    public interface IDispose
    {
        /// <summary>
        /// 释放资源
        /// </summary>
        void Dispose();
    }

}
