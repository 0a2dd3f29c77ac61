#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"update_settings_request")]
    public partial class update_settings_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so they survive a
        /// read followed by a re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public update_settings_request() { }

        protected update_settings_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<update_settings_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<update_settings_request>(info, this);
        }

        /// <summary>
        /// The list is created once and has no setter, so deserialization adds incoming settings to
        /// it. Merging a second payload into the same instance appends to the list rather than
        /// replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.setting> _settings = new global::System.Collections.Generic.List<soccer.setting>();
        [global::ProtoBuf.ProtoMember(1, Name = @"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.setting> settings
        {
            get { return _settings; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
