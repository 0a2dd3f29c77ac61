#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"update_client_state")]
    public partial class update_client_state : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Fields not declared here are kept and re-emitted on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public update_client_state() { }

        protected update_client_state(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<update_client_state>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<update_client_state>(info, this);
        }

        /// <summary>
        /// Each target is written as a nested message under field 1, one per element, and an empty
        /// list writes nothing. The list is never reassigned, only added to, including during
        /// deserialization.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.target> _state = new global::System.Collections.Generic.List<soccer.target>();
        [global::ProtoBuf.ProtoMember(1, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.target> state
        {
            get { return _state; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
