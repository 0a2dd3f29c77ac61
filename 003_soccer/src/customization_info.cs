#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"customization_info")]
    public partial class customization_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Slot 0 equals the default, so it is left off the wire and an absent slot reads as 0. The
        /// two cannot be told apart.
        /// </summary>
        private int _slot_id = default(int);
        private string _equipped_items = "";

        private global::ProtoBuf.IExtension extensionObject;

        public customization_info() { }

        protected customization_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Reads the protobuf payload that GetObjectData stores, so the two must stay in step.
            global::ProtoBuf.Serializer.Merge<customization_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<customization_info>(info, this);
        }

        /// <summary>
        /// TwosComplement is a plain varint, so a negative slot_id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"slot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot_id
        {
            get { return _slot_id; }
            set { _slot_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equipped_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string equipped_items
        {
            get { return _equipped_items; }
            set { _equipped_items = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
