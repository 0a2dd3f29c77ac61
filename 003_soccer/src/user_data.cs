#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"user_data")]
    public partial class user_data : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private string _user_id = "";
        private int _level = default(int);
        private string _display_name = "";
        private string _country_code = "";
        private int _xp = default(int);
        private int _games_played = default(int);
        private int _goals_scored = default(int);
        private int _games_won = default(int);
        private int _win_streak = default(int);
        private int _loss_streak = default(int);
        private int _best_win_streak = default(int);
        private string _best_shots = "";
        private string _best_ad = "";
        private ulong _total_winnings = default(ulong);

        /// <summary>
        /// Keeps fields this contract does not declare, so a record read and re-sent does not drop
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public user_data() { }

        /// <summary>
        /// Field initializers run first, so fields absent from the stored payload keep their
        /// defaults.
        /// </summary>
        protected user_data(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<user_data>(info, this);
        }
        /// <summary>
        /// Stores the protobuf encoding in the SerializationInfo instead of per-field entries, so
        /// the ISerializable form follows the same field numbers.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<user_data>(info, this);
        }

        /// <summary>
        /// Every scalar field here is optional with a default. A value equal to its default is not
        /// written, so a stat of 0 and a missing stat read back identically. When merging into an
        /// existing instance, absent fields keep their old values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// Ints use plain varints: 300 takes 2 bytes and 1000000 takes 3, while any negative value
        /// sign-extends to 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int xp
        {
            get { return _xp; }
            set { _xp = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"games_played", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int games_played
        {
            get { return _games_played; }
            set { _games_played = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goals_scored", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goals_scored
        {
            get { return _goals_scored; }
            set { _goals_scored = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"games_won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int games_won
        {
            get { return _games_won; }
            set { _games_won = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"win_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int win_streak
        {
            get { return _win_streak; }
            set { _win_streak = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"loss_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loss_streak
        {
            get { return _loss_streak; }
            set { _loss_streak = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"best_win_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int best_win_streak
        {
            get { return _best_win_streak; }
            set { _best_win_streak = value; }
        }

        /// <summary>
        /// Free text. An empty string is the default and is omitted on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"best_shots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string best_shots
        {
            get { return _best_shots; }
            set { _best_shots = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"best_ad", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string best_ad
        {
            get { return _best_ad; }
            set { _best_ad = value; }
        }

        /// <summary>
        /// Unsigned 64-bit varint: values below 128 take one byte and the maximum takes 10. A zero
        /// total is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"total_winnings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong total_winnings
        {
            get { return _total_winnings; }
            set { _total_winnings = value; }
        }

        /// <summary>
        /// The field is not marked packed, so each entry is sent as its own tagged varint.
        /// Deserializing appends to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievements_data = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(15, Name = @"achievements_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievements_data
        {
            get { return _achievements_data; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
