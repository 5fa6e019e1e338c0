namespace JalsaTia.Scripts
{
    /// <summary>
    /// Gives ProtoManager the reply class of each protocol id the glasses send.
    /// </summary>
    public static class RegisterResp
    {
        /// <summary>
        /// A reply class left out here is never given to ProtoManager, so each new reply type from
        /// the glasses needs its own line.
        /// </summary>
        public static void RegisterAll()
        {
            ProtoManager manager = TSingleton<ProtoManager>.Instance;
            manager.Register<RESP_cmd_resp_bt_>();
            manager.Register<RESP_cmd_resp_bt_heart>();
            manager.Register<RESP_cmd_resp_bt_connected_confirmed>();
            manager.Register<RESP_cmd_resp_bt_inquiry_hardware>();
            manager.Register<RESP_cmd_resp_bt_rest_hardware>();
            manager.Register<RESP_cmd_resp_bt_set_param>();
            manager.Register<RESP_cmd_resp_bt_b_input>();
            manager.Register<RESP_cmd_resp_bt_general_error>();
            manager.Register<RESP_cmd_resp_bt_light_control>();
            manager.Register<RESP_cmd_resp_bt_set_b_input>();
            manager.Register<RESP_cmd_resp_bt_set_bluetoothname>();
            manager.Register<RESP_cmd_resp_bt_notice_electric>();
            manager.Register<RESP_cmd_resp_bt_back_electric>();
            manager.Register<RESP_cmd_resp_bt_glasses_rest>();
            manager.Register<RESP_cmd_resp_bt_shutdown>();
        }
    }
}
