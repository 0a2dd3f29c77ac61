#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"setting_value")]
    public partial class setting_value : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private bool _bool_value;

        /// <summary>
        /// Holds fields this class does not declare, so they survive a read followed by a rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public setting_value() { }

        protected setting_value(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<setting_value>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<setting_value>(info, this);
        }

        /// <summary>
        /// IsRequired makes false go on the wire too. A reader always gets an explicit value
        /// instead of falling back to a default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bool_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bool_value
        {
            get { return _bool_value; }
            set { _bool_value = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
