namespace JalsaTia.Scripts
{
    /// <summary>
    /// The fields of one reply from the glasses, read from the stream after the reply's header.
    /// </summary>
    public interface IModel_cmd
    {
        IModel_cmd GetData(DataStream reader);
    }
}
