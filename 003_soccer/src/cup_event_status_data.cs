#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cup_event_status_data")]
    public partial class cup_event_status_data : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Tags 1 to 12 are required and always written. Tags 14 onward are optional and are
        /// skipped when they equal their defaults.
        /// </summary>
        private int _current_chapter_id;
        private int _current_stage_id;
        /// <summary>
        /// The second counters are 64-bit varints. Negative values take ten bytes.
        /// </summary>
        private long _secs_to_coming_soon;
        private long _secs_to_start;
        private long _secs_to_end;
        private long _secs_to_end_session;
        private long _secs_to_last_continue;
        private bool _free_ticket_available;
        /// <summary>
        /// Unsigned, unlike the signed id fields around it.
        /// </summary>
        private uint _lives;
        private bool _is_playing;
        private int _max_stage_id;
        private int _previous_stage_id;
        /// <summary>
        /// Each initializer must match the DefaultValue attribute on its property. If they differ,
        /// a zero written by one side is skipped and read back as the initializer instead.
        /// </summary>
        private int _custom_fee = default(int);
        private int _custom_prize = default(int);
        private int _attempt_count = default(int);
        private int _start_level = default(int);
        private long _secs_to_ui_end = default(long);
        private bool _can_refill_life = false;
        /// <summary>
        /// Omitted from the wire when empty.
        /// </summary>
        private string _dhandle = "";

        private global::ProtoBuf.IExtension extensionObject;

        public cup_event_status_data() { }

        /// <summary>
        /// Merges the stored payload. The three lists are appended to, not replaced.
        /// </summary>
        protected cup_event_status_data(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<cup_event_status_data>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<cup_event_status_data>(info, this);
        }

        /// <summary>
        /// Tag numbers, not member order, identify the fields. Keep them fixed when reordering or
        /// renaming.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"current_chapter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int current_chapter_id
        {
            get { return _current_chapter_id; }
            set { _current_chapter_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"current_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int current_stage_id
        {
            get { return _current_stage_id; }
            set { _current_stage_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"secs_to_coming_soon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long secs_to_coming_soon
        {
            get { return _secs_to_coming_soon; }
            set { _secs_to_coming_soon = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"secs_to_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long secs_to_start
        {
            get { return _secs_to_start; }
            set { _secs_to_start = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"secs_to_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long secs_to_end
        {
            get { return _secs_to_end; }
            set { _secs_to_end = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"secs_to_end_session", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long secs_to_end_session
        {
            get { return _secs_to_end_session; }
            set { _secs_to_end_session = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"secs_to_last_continue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long secs_to_last_continue
        {
            get { return _secs_to_last_continue; }
            set { _secs_to_last_continue = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"free_ticket_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool free_ticket_available
        {
            get { return _free_ticket_available; }
            set { _free_ticket_available = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"lives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lives
        {
            get { return _lives; }
            set { _lives = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"is_playing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_playing
        {
            get { return _is_playing; }
            set { _is_playing = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"max_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_stage_id
        {
            get { return _max_stage_id; }
            set { _max_stage_id = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"previous_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int previous_stage_id
        {
            get { return _previous_stage_id; }
            set { _previous_stage_id = value; }
        }

        /// <summary>
        /// Repeated and not packed, so each id is written under its own tag 13. Deserializing
        /// appends here, so an empty list and an absent field read back the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _allowed_tier_ids = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(13, Name = @"allowed_tier_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> allowed_tier_ids
        {
            get { return _allowed_tier_ids; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"custom_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int custom_fee
        {
            get { return _custom_fee; }
            set { _custom_fee = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"custom_prize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int custom_prize
        {
            get { return _custom_prize; }
            set { _custom_prize = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"attempt_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attempt_count
        {
            get { return _attempt_count; }
            set { _attempt_count = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"start_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_level
        {
            get { return _start_level; }
            set { _start_level = value; }
        }

        /// <summary>
        /// Nothing here ties this list's length to vip_winnings_count. Each list is filled
        /// independently.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _winnings_count = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(18, Name = @"winnings_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> winnings_count
        {
            get { return _winnings_count; }
        }

        /// <summary>
        /// Optional, so a zero is not written and reads back as zero from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"secs_to_ui_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long secs_to_ui_end
        {
            get { return _secs_to_ui_end; }
            set { _secs_to_ui_end = value; }
        }

        /// <summary>
        /// false is the default and is not written. Only true appears on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"can_refill_life", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool can_refill_life
        {
            get { return _can_refill_life; }
            set { _can_refill_life = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _vip_winnings_count = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(21, Name = @"vip_winnings_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> vip_winnings_count
        {
            get { return _vip_winnings_count; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"dhandle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dhandle
        {
            get { return _dhandle; }
            set { _dhandle = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
