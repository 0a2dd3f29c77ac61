#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"decline_match_request")]
    public partial class decline_match_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both members are required, so they are written even when false. opponent_id has no
        /// initializer and stays null until it is assigned or read.
        /// </summary>
        private string _opponent_id;
        private bool _is_rematch;

        private global::ProtoBuf.IExtension extensionObject;

        public decline_match_request() { }

        protected decline_match_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<decline_match_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<decline_match_request>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"opponent_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string opponent_id
        {
            get { return _opponent_id; }
            set { _opponent_id = value; }
        }

        /// <summary>
        /// A false value is still sent, because required members skip the default-value check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"is_rematch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_rematch
        {
            get { return _is_rematch; }
            set { _is_rematch = value; }
        }
        #region IExtensible
        /// <summary>
        /// Keeps fields this contract does not know, so they are written back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
