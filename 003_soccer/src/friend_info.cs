#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"friend_info")]
    public partial class friend_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Required members have no initializer. user_id, display_name and country_code start null,
        /// level and total_winnings start at 0, and all are written on every serialize.
        /// </summary>
        private string _user_id;
        /// <summary>
        /// facebook_id defaults to empty and is left off the wire when empty, so an absent id reads
        /// back as empty, not null.
        /// </summary>
        private string _facebook_id = "";
        private string _display_name;
        private int _level;
        private ulong _total_winnings;
        /// <summary>
        /// Both flags default to false. Only true values are written, and an absent flag reads as
        /// false.
        /// </summary>
        private bool _challengeable = false;
        private bool _is_online = false;
        private string _country_code;

        private global::ProtoBuf.IExtension extensionObject;

        public friend_info() { }

        protected friend_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<friend_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<friend_info>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"facebook_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string facebook_id
        {
            get { return _facebook_id; }
            set { _facebook_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }

        /// <summary>
        /// As a plain varint, a negative level takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// total_winnings is unsigned and sent as a plain varint. Values up to 2^64 - 1 fit; 127
        /// takes one byte and 128 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"total_winnings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong total_winnings
        {
            get { return _total_winnings; }
            set { _total_winnings = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"challengeable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool challengeable
        {
            get { return _challengeable; }
            set { _challengeable = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"is_online", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_online
        {
            get { return _is_online; }
            set { _is_online = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
