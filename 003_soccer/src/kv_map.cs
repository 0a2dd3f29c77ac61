#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"kv_map")]
    public partial class kv_map : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The type declares no members, so this store of unrecognised fields is the only data an
        /// instance carries through a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public kv_map() { }

        /// <summary>
        /// Merging into a type with no members keeps only the fields it does not recognise.
        /// </summary>
        protected kv_map(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<kv_map>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<kv_map>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
