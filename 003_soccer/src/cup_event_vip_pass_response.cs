#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cup_event_vip_pass_response")]
    public partial class cup_event_vip_pass_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Values overlap. SUCCESS, UNLOCKED and eligible_for_vip_pass_consume are all 1, and
        /// GRANT_FAILED and ALREADY_UNLOCKED are both 2. Comparisons test only the number, and a
        /// switch cannot use two aliases of one value as separate cases.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 1)]
            SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"GRANT_FAILED", Value = 2)]
            GRANT_FAILED = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"UNLOCKED", Value = 1)]
            UNLOCKED = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_UNLOCKED", Value = 2)]
            ALREADY_UNLOCKED = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"eligible_for_vip_pass_consume", Value = 1)]
            eligible_for_vip_pass_consume = 1,
        }

        /// <summary>
        /// No initializer, so a new instance holds 0, which no name here maps to. Because the field
        /// is required, that 0 is still written.
        /// </summary>
        private soccer.cup_event_vip_pass_response.result_enum _result;

        private global::ProtoBuf.IExtension extensionObject;

        public cup_event_vip_pass_response() { }

        /// <summary>
        /// Merges the stored payload. vip_items_won is appended to.
        /// </summary>
        protected cup_event_vip_pass_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<cup_event_vip_pass_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<cup_event_vip_pass_response>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.cup_event_vip_pass_response.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Getter only. Entries are appended during deserialization, and the list stays empty when
        /// no tag 2 entry arrives.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.item_won> _vip_items_won = new global::System.Collections.Generic.List<soccer.item_won>();
        [global::ProtoBuf.ProtoMember(2, Name = @"vip_items_won", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.item_won> vip_items_won
        {
            get { return _vip_items_won; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
