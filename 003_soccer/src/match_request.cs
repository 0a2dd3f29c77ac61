#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"match_request")]
    public partial class match_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private string _opponent_id;
        private string _opponent_name;
        private int _tier_id;
        private bool _is_rematch;
        private bool _is_all_in;

        private global::ProtoBuf.IExtension extensionObject;

        public match_request() { }

        /// <summary>
        /// Formatter entry point: info carries protobuf bytes, which Merge applies on top of the
        /// freshly constructed instance.
        /// </summary>
        protected match_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<match_request>(info, this);
        }
        /// <summary>
        /// Stores the protobuf form in info, so formatter output depends on the tags below, not on
        /// the private field names.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<match_request>(info, this);
        }

        /// <summary>
        /// Tag numbers 1 to 5 are what peers match on; renaming a property is harmless, renumbering
        /// breaks compatibility.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"opponent_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string opponent_id
        {
            get { return _opponent_id; }
            set { _opponent_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"opponent_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string opponent_name
        {
            get { return _opponent_name; }
            set { _opponent_name = value; }
        }

        /// <summary>
        /// IsRequired writes tier_id even when 0; a negative value as a plain varint takes 10
        /// bytes, e.g. -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tier_id
        {
            get { return _tier_id; }
            set { _tier_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"is_rematch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_rematch
        {
            get { return _is_rematch; }
            set { _is_rematch = value; }
        }

        /// <summary>
        /// Always written, so false costs two bytes (key and value), the same as true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"is_all_in", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_all_in
        {
            get { return _is_all_in; }
            set { _is_all_in = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
