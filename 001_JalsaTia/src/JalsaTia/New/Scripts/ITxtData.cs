namespace JalsaTia.New.Scripts
{
    //为表格文件接口
    public interface ITxtData
    {
        /// <summary>
        /// Returns ITxtData, so calls can be chained on the result.
        /// </summary>
        ITxtData SetData(string content);
    }
}
