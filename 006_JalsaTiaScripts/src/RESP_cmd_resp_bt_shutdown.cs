using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15012;	眼镜关机返回
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_shutdown : Resp
    {
        /// <summary>
        /// Shutdown reply; no matching request is declared.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15012;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_shutdown().GetData(reader);
        }
    }
}
