#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"player_customization")]
    public partial class player_customization : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private global::ProtoBuf.IExtension extensionObject;

        public player_customization() { }

        /// <summary>
        /// Merge fills equipped_items by appending to the list created by its initializer.
        /// </summary>
        protected player_customization(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<player_customization>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<player_customization>(info, this);
        }

        /// <summary>
        /// Never null and never replaced; deserialization appends, so clear it before merging into
        /// a reused instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.customization_info> _equipped_items = new global::System.Collections.Generic.List<soccer.customization_info>();
        /// <summary>
        /// Each entry is written under tag 1 as its own length-prefixed message; an empty list
        /// writes nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"equipped_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.customization_info> equipped_items
        {
            get { return _equipped_items; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
