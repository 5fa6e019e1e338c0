namespace libx
{
    /// <summary>
    /// Explicit values keep the numbering fixed if members are reordered.
    /// </summary>
    public enum LoadState
    {
        Init = 0, // 初始
        Loading = 1, // 加载中
        Loaded = 2, // 已经加载
        Unload = 3, // 已被卸载
    }

    /// <summary>
    /// Chooses whether a file is checked by size alone or by hash.
    /// </summary>
    public enum VerifyBy
    {
        Size = 0, // 大小验证
        CRC = 1, // hash验证
    }
}
