#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"gift_action")]
    public partial class gift_action : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The wire carries only 1 and 2 for action.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"action_enum")]
        public enum action_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"SEND", Value = 1)]
            SEND = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ACCEPT", Value = 2)]
            ACCEPT = 2,
        }

        /// <summary>
        /// This starts as SEND so that a new instance holds a named member. As a required member,
        /// it is written even when left at SEND.
        /// </summary>
        private soccer.gift_action.action_enum _action = soccer.gift_action.action_enum.SEND;

        private global::ProtoBuf.IExtension extensionObject;

        public gift_action() { }

        protected gift_action(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<gift_action>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<gift_action>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.gift_action.action_enum action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Ids keep their order on the wire, and duplicates are not removed here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _user_ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> user_ids
        {
            get { return _user_ids; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
