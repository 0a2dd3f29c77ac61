#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"enter_game_queue_request")]
    public partial class enter_game_queue_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Values start at 1, so the enum's own default of 0 has no name here.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"game_type_enum")]
        public enum game_type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"LEAGUE", Value = 1)]
            LEAGUE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SEASON", Value = 2)]
            SEASON = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"TOURNAMENT", Value = 3)]
            TOURNAMENT = 3,
        }

        /// <summary>
        /// Fields without initializers start at the type default: ints at 0, bools at false,
        /// objects at null. _game_type starts at 0, which names no game_type_enum member.
        /// </summary>
        private int _tier_id;
        private string _opponent_id = "";
        private int _tournament_size = default(int);
        private bool _is_rematch;
        private bool _use_cash_conversion;
        private soccer.enter_game_queue_request.game_type_enum _game_type;
        private soccer.player_customization _player_customization;
        private soccer.player_customization _player_back_writing;
        private bool _disable_bot_logics;
        /// <summary>
        /// Optional members have initializers that match their DefaultValue. Default values are
        /// therefore left off the wire and read back unchanged.
        /// </summary>
        private bool _is_challenge = false;
        private int _last_career_stage = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        public enter_game_queue_request() { }

        protected enter_game_queue_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<enter_game_queue_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<enter_game_queue_request>(info, this);
        }

        /// <summary>
        /// Required members are written on every serialize, even when they hold 0, false or the
        /// enum's 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tier_id
        {
            get { return _tier_id; }
            set { _tier_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"opponent_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opponent_id
        {
            get { return _opponent_id; }
            set { _opponent_id = value; }
        }

        /// <summary>
        /// A tournament_size of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tournament_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tournament_size
        {
            get { return _tournament_size; }
            set { _tournament_size = value; }
        }

        /// <summary>
        /// Tags 4, 8 and 11 are not used by this class. Tags, not names, identify members on the
        /// wire, so renumbering one breaks data already written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"is_rematch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_rematch
        {
            get { return _is_rematch; }
            set { _is_rematch = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"use_cash_conversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_cash_conversion
        {
            get { return _use_cash_conversion; }
            set { _use_cash_conversion = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.enter_game_queue_request.game_type_enum game_type
        {
            get { return _game_type; }
            set { _game_type = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"player_customization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.player_customization player_customization
        {
            get { return _player_customization; }
            set { _player_customization = value; }
        }

        /// <summary>
        /// This has the same type as player_customization but is a separate member under tag 10.
        /// The two are independent objects unless the caller assigns one object to both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"player_back_writing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.player_customization player_back_writing
        {
            get { return _player_back_writing; }
            set { _player_back_writing = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"disable_bot_logics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool disable_bot_logics
        {
            get { return _disable_bot_logics; }
            set { _disable_bot_logics = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"is_challenge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_challenge
        {
            get { return _is_challenge; }
            set { _is_challenge = value; }
        }

        /// <summary>
        /// An absent stage and a zero stage both read back as 0, so they cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"last_career_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_career_stage
        {
            get { return _last_career_stage; }
            set { _last_career_stage = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
