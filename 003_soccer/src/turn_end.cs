#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"turn_end")]
    public partial class turn_end : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Numbering starts at 1, so the C# default 0 is not a named member. The field initializer
        /// below sets NONE, so a new turn_end never holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"turn_end_type")]
        public enum turn_end_type
        {

            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SCORE", Value = 2)]
            SCORE = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"OUT", Value = 3)]
            OUT = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"TIMEOUT", Value = 4)]
            TIMEOUT = 4,
        }

        /// <summary>
        /// Must equal the DefaultValue on type. NONE is not written, and an absent type reads back
        /// as this initial value.
        /// </summary>
        private soccer.turn_end.turn_end_type _type = soccer.turn_end.turn_end_type.NONE;

        private global::ProtoBuf.IExtension extensionObject;

        public turn_end() { }

        protected turn_end(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<turn_end>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<turn_end>(info, this);
        }

        /// <summary>
        /// Optional, so a turn_end of type NONE writes no bytes for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.turn_end.turn_end_type.NONE)]
        public soccer.turn_end.turn_end_type type
        {
            get { return _type; }
            set { _type = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
