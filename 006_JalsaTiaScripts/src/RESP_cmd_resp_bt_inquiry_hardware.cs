namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15001;	返回硬件状态
    /// 字段名	描述	类型	属性	备注
    /// 指令码 "00202701" 电池电量 
    /// "00202702" 硬件版本 
    /// "00202703" 头显蓝牙的mac 
    /// "00202705" 当前距离 
    /// "00202706" 设备开机状态 
    /// "00202707" 设备休息状态 
    /// "00202704" 系统状态异常  仅在心跳时异常返回 
    /// "00202707" 头显状态异常  仅在心跳时异常返回
    /// 该指令报的指令OK后，必须回指令11掉线
    /// </summary>
    public class RESP_cmd_resp_bt_inquiry_hardware : Resp
    {
        public override ushort GetProtocol()
        {
            return 15001;
        }
        /// <summary>
        /// Pairs this reply with REQ_cmd_req_bt_inquiry_hardware.
        /// </summary>
        public override ushort GetMatchReqProtocol()
        {
            return 25001;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_inquiry_hardware().GetData(reader);
        }
    }
}
