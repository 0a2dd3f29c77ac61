#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"seasonal_leaderboard_response")]
    public partial class seasonal_leaderboard_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private soccer.leaderboard_entry _user_leaderboard;
        private uint _secs_to_next_update = default(uint);
        private soccer.seasonal_leaderboard_registration _seasonal_leaderboard_registration_data;

        private global::ProtoBuf.IExtension extensionObject;

        public seasonal_leaderboard_response() { }

        protected seasonal_leaderboard_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<seasonal_leaderboard_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<seasonal_leaderboard_response>(info, this);
        }

        /// <summary>
        /// Both lists are getter-only and created up front. Deserialization appends to them, so
        /// they are never null, and an empty list is sent as nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.leaderboard_country_entry> _country_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_country_entry>();
        [global::ProtoBuf.ProtoMember(1, Name = @"country_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_country_entry> country_leaderboard
        {
            get { return _country_leaderboard; }
        }

        /// <summary>
        /// Required, yet it has no initializer, so it stays null until it is assigned or read from
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"user_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.leaderboard_entry user_leaderboard
        {
            get { return _user_leaderboard; }
            set { _user_leaderboard = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.seasonal_leaderboard_country_result> _top_countries_contributors = new global::System.Collections.Generic.List<soccer.seasonal_leaderboard_country_result>();
        [global::ProtoBuf.ProtoMember(3, Name = @"top_countries_contributors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.seasonal_leaderboard_country_result> top_countries_contributors
        {
            get { return _top_countries_contributors; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, not zigzag, which costs nothing for an unsigned
        /// value. Zero equals the default, is not written, and reads back as 0, so zero and absent
        /// cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"secs_to_next_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint secs_to_next_update
        {
            get { return _secs_to_next_update; }
            set { _secs_to_next_update = value; }
        }

        /// <summary>
        /// Required like user_leaderboard. The nested message carries its own optional id, which
        /// may arrive absent and read back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"seasonal_leaderboard_registration_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.seasonal_leaderboard_registration seasonal_leaderboard_registration_data
        {
            get { return _seasonal_leaderboard_registration_data; }
            set { _seasonal_leaderboard_registration_data = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
