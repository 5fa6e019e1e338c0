/*
 * Defines reply models for the resp_bt commands. Each class implements IModel_cmd, fills its
 * properties from a DataStream in GetData and returns itself, so the caller gets the parsed model
 * from the same call. The stream carries no field tags, so properties are read strictly in
 * declaration order: one 16-bit read per ushort, and ReadString32 for names. The read order must
 * match the payload byte for byte. Models with no properties read nothing from the stream.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// Carries no payload. GetData reads nothing and returns the same instance.
    /// </summary>
    public class Model_cmd_resp_bt_ : IModel_cmd
    {
        public IModel_cmd GetData(DataStream reader)
        {
            return this;
        }
    }

    public class Model_cmd_resp_bt_back_electric : IModel_cmd
    {
        public ushort Code { get; private set; }
        public ushort Power { get; private set; }
        public ushort Status { get; private set; }
        /// <summary>
        /// Reads Code, then Power, then Status as three consecutive 16-bit values. Swapping two
        /// reads would put each value in the wrong property without any error.
        /// </summary>
        public IModel_cmd GetData(DataStream reader)
        {
            this.Code = reader.ReadInt16();
            this.Power = reader.ReadInt16();
            this.Status = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_b_input : IModel_cmd
    {
        public ushort State { get; private set; }
        public ushort GlassState { get; private set; }
        /// <summary>
        /// State comes before GlassState in the payload.
        /// </summary>
        public IModel_cmd GetData(DataStream reader)
        {
            this.State = reader.ReadInt16();
            this.GlassState = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_connected_confirmed : IModel_cmd
    {
        public ushort Code { get; private set; }
        public string Name { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // Name is read with ReadString32 right after the 2-byte Code, so the string begins at
            // the third byte of the payload.
            this.Code = reader.ReadInt16();
            this.Name = reader.ReadString32();
            return this;
        }
    }

    public class Model_cmd_resp_bt_general_error : IModel_cmd
    {
        public ushort Code { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            this.Code = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_glasses_rest : IModel_cmd
    {
        public ushort Code { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            this.Code = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_heart : IModel_cmd
    {
        /// <summary>
        /// No body is read, so the stream position is left where it was.
        /// </summary>
        public IModel_cmd GetData(DataStream reader)
        {
            return this;
        }
    }

    public class Model_cmd_resp_bt_inquiry_hardware : IModel_cmd
    {
        public ushort Code { get; private set; }
        public ushort GlassState { get; private set; }
        public ushort SysState { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // Three fields in this order: Code, GlassState, SysState.
            this.Code = reader.ReadInt16();
            this.GlassState = reader.ReadInt16();
            this.SysState = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_light_control : IModel_cmd
    {
        public ushort Code { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            this.Code = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_notice_electric : IModel_cmd
    {
        public ushort Power { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // Holds Power alone, with no leading Code. This differs from back_electric, which
            // reads Code first.
            this.Power = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_rest_hardware : IModel_cmd
    {
        public ushort Code { get; private set; }
        public ushort GlassState { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // Same two-field layout as set_param: Code, then GlassState.
            this.Code = reader.ReadInt16();
            this.GlassState = reader.ReadInt16();
            return this;
        }

    }

    public class Model_cmd_resp_bt_set_bluetoothname : IModel_cmd
    {
        public ushort Code { get; private set; }
        public string Name { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // Same layout as connected_confirmed: a 16-bit Code followed by a ReadString32 name.
            this.Code = reader.ReadInt16();
            this.Name = reader.ReadString32();
            return this;
        }
    }

    public class Model_cmd_resp_bt_set_b_input : IModel_cmd
    {
        public ushort Code { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            this.Code = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_set_param : IModel_cmd
    {
        public ushort Code { get; private set; }
        public ushort GlassState { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // Code is read first, so GlassState is the second 16-bit value in the payload.
            this.Code = reader.ReadInt16();
            this.GlassState = reader.ReadInt16();
            return this;
        }
    }

    public class Model_cmd_resp_bt_shutdown : IModel_cmd
    {
        public ushort Code { get; private set; }
        public IModel_cmd GetData(DataStream reader)
        {
            // A single 16-bit Code, like general_error and light_control.
            this.Code = reader.ReadInt16();
            return this;
        }
    }

}
