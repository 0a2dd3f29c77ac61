#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"game_starting")]
    public partial class game_starting : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Seven members are required: game_metadata, random_seed, match_duration,
        /// opponent_customization, opponent_back_writing, user_id and match_id. They are written
        /// even at their defaults.
        /// </summary>
        private string _opponent_id = "";
        private string _opponent_display_name = "";
        private int _opponent_level = default(int);
        private soccer.game_metadata _game_metadata;
        private int _random_seed;
        private int _match_duration;
        private soccer.player_customization _opponent_customization;
        private soccer.player_customization _opponent_back_writing;
        private uint _opponent_league = default(uint);
        private string _opponent_client_version = "";
        private int _user_id;
        /// <summary>
        /// There is no initializer, so match_id stays null until set. The optional strings above
        /// start as "" instead.
        /// </summary>
        private string _match_id;
        private int _position_pattern = default(int);
        private soccer.m_user_info _m_user_info_data = null;
        private string _opponent_selected_slots = "";

        private global::ProtoBuf.IExtension extensionObject;

        public game_starting() { }

        protected game_starting(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<game_starting>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<game_starting>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opponent_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opponent_id
        {
            get { return _opponent_id; }
            set { _opponent_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"opponent_display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opponent_display_name
        {
            get { return _opponent_display_name; }
            set { _opponent_display_name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"opponent_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opponent_level
        {
            get { return _opponent_level; }
            set { _opponent_level = value; }
        }

        /// <summary>
        /// This stays null until it is set, even though the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"game_metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.game_metadata game_metadata
        {
            get { return _game_metadata; }
            set { _game_metadata = value; }
        }

        /// <summary>
        /// This is a required int with TwosComplement. A 0 still costs its tag and one byte, and a
        /// negative seed takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"random_seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int random_seed
        {
            get { return _random_seed; }
            set { _random_seed = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"match_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int match_duration
        {
            get { return _match_duration; }
            set { _match_duration = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"opponent_customization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.player_customization opponent_customization
        {
            get { return _opponent_customization; }
            set { _opponent_customization = value; }
        }

        /// <summary>
        /// This has the same type as opponent_customization. The two are told apart only by field
        /// number, 7 versus 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"opponent_back_writing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.player_customization opponent_back_writing
        {
            get { return _opponent_back_writing; }
            set { _opponent_back_writing = value; }
        }

        /// <summary>
        /// An opponent_league of 0 matches the default, so it is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"opponent_league", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint opponent_league
        {
            get { return _opponent_league; }
            set { _opponent_league = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"opponent_client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opponent_client_version
        {
            get { return _opponent_client_version; }
            set { _opponent_client_version = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// This list is not packed, so each entry gets its own tag: three tricks write three
        /// tag-value pairs. With TwosComplement, a negative entry takes ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _tricks_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(12, Name = @"tricks_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> tricks_list
        {
            get { return _tricks_list; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"position_pattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position_pattern
        {
            get { return _position_pattern; }
            set { _position_pattern = value; }
        }

        /// <summary>
        /// Null means the field was absent. The default is null, so a null value is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"m_user_info_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.m_user_info m_user_info_data
        {
            get { return _m_user_info_data; }
            set { _m_user_info_data = value; }
        }

        /// <summary>
        /// An empty value is not written, so a reader cannot tell it from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"opponent_selected_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opponent_selected_slots
        {
            get { return _opponent_selected_slots; }
            set { _opponent_selected_slots = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
