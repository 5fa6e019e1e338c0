using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15004;	返回校准状态设置
    /// 字段名	描述	类型	属性	备注
    /// 是否设置完成	0001成功 0002 失败	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_b_input : Resp
    {
        public override ushort GetProtocol()
        {
            return 15004;
        }

        /// <summary>
        /// Fills the model from the stream after the base call, which reads nothing.
        /// </summary>
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_b_input().GetData(reader);
        }
    }
}
