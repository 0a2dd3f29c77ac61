#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bundles_status")]
    public partial class bundles_status : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private global::ProtoBuf.IExtension extensionObject;

        public bundles_status() { }

        protected bundles_status(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bundles_status>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bundles_status>(info, this);
        }

        /// <summary>
        /// The list is readonly with no setter, so protobuf-net fills the existing list. Merge
        /// appends to it rather than replacing, so merging the same data twice duplicates entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _downloaded = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The list is not packed, so each int carries its own tag. Three values under 128 take six
        /// bytes, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"downloaded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> downloaded
        {
            get { return _downloaded; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
