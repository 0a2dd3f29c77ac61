#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cup_event_wrapped_data")]
    public partial class cup_event_wrapped_data : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Initializers must match the DefaultValue attributes. A value equal to its default is not
        /// written, and an absent field keeps the initializer, so a mismatch would change values
        /// across a round trip.
        /// </summary>
        private string _cup_event_type = "";
        /// <summary>
        /// A null status is not written, and an absent one reads back as null.
        /// </summary>
        private soccer.cup_event_status_data _cup_event_status = null;

        private global::ProtoBuf.IExtension extensionObject;

        public cup_event_wrapped_data() { }

        protected cup_event_wrapped_data(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Runs after this(), so fields read here replace the initializers.
            global::ProtoBuf.Serializer.Merge<cup_event_wrapped_data>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<cup_event_wrapped_data>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cup_event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cup_event_type
        {
            get { return _cup_event_type; }
            set { _cup_event_type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cup_event_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.cup_event_status_data cup_event_status
        {
            get { return _cup_event_status; }
            set { _cup_event_status = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
