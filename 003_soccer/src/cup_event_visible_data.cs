#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cup_event_visible_data")]
    public partial class cup_event_visible_data : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both fields are optional with zero defaults. A zero is not written, so an explicit zero
        /// and an absent field read back the same.
        /// </summary>
        private int _visible_chapter_id = default(int);
        private long _secs_to_end_visibility = default(long);

        private global::ProtoBuf.IExtension extensionObject;

        public cup_event_visible_data() { }

        /// <summary>
        /// Merges the stored payload into a fresh instance, keeping the zero initializers for
        /// absent fields.
        /// </summary>
        protected cup_event_visible_data(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<cup_event_visible_data>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<cup_event_visible_data>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"visible_chapter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int visible_chapter_id
        {
            get { return _visible_chapter_id; }
            set { _visible_chapter_id = value; }
        }

        /// <summary>
        /// A 64-bit varint. Keep the initializer equal to the DefaultValue attribute, or an omitted
        /// zero reads back wrong.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"secs_to_end_visibility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long secs_to_end_visibility
        {
            get { return _secs_to_end_visibility; }
            set { _secs_to_end_visibility = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
