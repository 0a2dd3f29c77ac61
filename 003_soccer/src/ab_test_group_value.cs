#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ab_test_group_value")]
    public partial class ab_test_group_value : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both fields are IsRequired, so protobuf-net always writes them. They have no
        /// initializer, so a new instance holds null for each until set.
        /// </summary>
        private string _group;
        private string _value;

        private global::ProtoBuf.IExtension extensionObject;

        public ab_test_group_value() { }

        /// <summary>
        /// Used by ISerializable deserialization. It merges the protobuf bytes that GetObjectData
        /// stored, so both must name the same type argument.
        /// </summary>
        protected ab_test_group_value(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<ab_test_group_value>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<ab_test_group_value>(info, this);
        }

        /// <summary>
        /// Tag numbers 1 and 2 are the wire contract. Renumbering or reusing them breaks reading
        /// data written by the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string group
        {
            get { return _group; }
            set { _group = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
