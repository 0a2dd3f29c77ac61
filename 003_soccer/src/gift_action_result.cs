#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"gift_action_result")]
    public partial class gift_action_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// result_enum has no 0 member. The initializer below puts a new instance on SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 1)]
            SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_CONSUMED", Value = 2)]
            ALREADY_CONSUMED = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"COOLDOWN", Value = 3)]
            COOLDOWN = 3,
        }

        private soccer.gift_action_result.result_enum _result = soccer.gift_action_result.result_enum.SUCCESS;
        /// <summary>
        /// This reuses gift_action.action_enum, so any change to that enum also changes this field.
        /// </summary>
        private soccer.gift_action.action_enum _action = soccer.gift_action.action_enum.SEND;
        /// <summary>
        /// There is no initializer, so this is 0 until set. Because it is required, 0 is still
        /// written.
        /// </summary>
        private int _amount;

        private global::ProtoBuf.IExtension extensionObject;

        public gift_action_result() { }

        protected gift_action_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<gift_action_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<gift_action_result>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.gift_action_result.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.gift_action.action_enum action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Here user_ids is field 3, but in gift_action it is field 2. The two messages do not
        /// share field numbers.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _user_ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> user_ids
        {
            get { return _user_ids; }
        }

        /// <summary>
        /// This uses TwosComplement, so a negative amount takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
