#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"friend_online")]
    public partial class friend_online : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Unlike friend_info, both members here are optional and default to empty. Empty values
        /// are left off the wire, and absent ones read back as empty, not null.
        /// </summary>
        private string _user_id = "";
        private string _display_name = "";

        private global::ProtoBuf.IExtension extensionObject;

        public friend_online() { }

        protected friend_online(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Fields present in the payload replace the empty initializers.
            global::ProtoBuf.Serializer.Merge<friend_online>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<friend_online>(info, this);
        }

        /// <summary>
        /// After a round trip, an empty user_id cannot be told apart from a missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
