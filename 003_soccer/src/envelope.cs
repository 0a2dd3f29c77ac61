#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"envelope")]
    public partial class envelope : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// no_compression is 0, the enum's default, so an unset value of this type means no
        /// compression.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"compression_type_enum")]
        public enum compression_type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"no_compression", Value = 0)]
            no_compression = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"gzip", Value = 1)]
            gzip = 1,
        }

        /// <summary>
        /// The class declares no members of its own. Everything read is kept here as unknown fields
        /// and written back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public envelope() { }

        protected envelope(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<envelope>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<envelope>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
