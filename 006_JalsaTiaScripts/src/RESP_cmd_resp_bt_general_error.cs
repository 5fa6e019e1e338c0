using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15005;	通用错误
    /// 字段名	描述	类型	属性	备注
    /// 请求指令 String 必选
    /// 错误码 "00002503" 未知错误
    /// </summary>
    public class RESP_cmd_resp_bt_general_error : Resp
    {
        public override ushort GetProtocol()
        {
            return 15005;
        }

        /// <summary>
        /// Parses the failing command and its error code into the model.
        /// </summary>
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_general_error().GetData(reader);
        }
    }
}
