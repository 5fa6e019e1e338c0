/*
 * Response with protocol 0 that fills its model, but Resp.DispatcherEvent never forwards it
 * because only positive protocols are dispatched.
 */
namespace JalsaTia.Scripts
{
    public class RESP_cmd_resp_bt_ : Resp
    {
        public override ushort GetProtocol()
        {
            return 0;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_().GetData(reader);
        }
    }
}
