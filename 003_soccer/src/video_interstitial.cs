#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"video_interstitial")]
    public partial class video_interstitial : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All three are required and always written, even at 0, unlike the optional fields of
        /// video_cooldown.
        /// </summary>
        private int _num_sessions_to_skip;
        private int _max_per_session;
        private int _match_rate;

        private global::ProtoBuf.IExtension extensionObject;

        public video_interstitial() { }

        protected video_interstitial(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<video_interstitial>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<video_interstitial>(info, this);
        }

        /// <summary>
        /// Required fields must be present on read; a message missing any of the three is rejected
        /// by the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"num_sessions_to_skip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_sessions_to_skip
        {
            get { return _num_sessions_to_skip; }
            set { _num_sessions_to_skip = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"max_per_session", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_per_session
        {
            get { return _max_per_session; }
            set { _max_per_session = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"match_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int match_rate
        {
            get { return _match_rate; }
            set { _match_rate = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
