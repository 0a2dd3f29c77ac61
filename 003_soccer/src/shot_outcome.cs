#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"shot_outcome")]
    public partial class shot_outcome : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Aliases share values: end_of_match and MATCH_ENDED are 1, and end_of_regular_time and
        /// EXTRA_TIME are 2. Only the number is sent, so MATCH_ENDED reads back equal to
        /// end_of_match, and ToString may show either name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"end_of_match", Value = 1)]
            end_of_match = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"end_of_regular_time", Value = 2)]
            end_of_regular_time = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"SCORED_POSSESS", Value = 3)]
            SCORED_POSSESS = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"MATCH_ENDED", Value = 1)]
            MATCH_ENDED = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"EXTRA_TIME", Value = 2)]
            EXTRA_TIME = 2,
        }

        /// <summary>
        /// Every field here is optional with a default. A value equal to its default ("", 0 or 0.0)
        /// is not written, and a reader cannot tell it from a field never set.
        /// </summary>
        private string _scoring_player_id = "";
        /// <summary>
        /// This initializer must stay equal to the DefaultValue on type. A type of 1 is skipped on
        /// write and rebuilt from this initializer on read.
        /// </summary>
        private soccer.shot_outcome.type_enum _type = soccer.shot_outcome.type_enum.end_of_match;
        private string _winner_id = "";
        private int _shot_id = default(int);
        private int _shot_type = default(int);
        private int _final_opponent_points = default(int);
        private int _final_player_points = default(int);
        /// <summary>
        /// This is varint-encoded as a 64-bit value. A negative start costs 10 bytes, while 0 costs
        /// nothing because it is skipped.
        /// </summary>
        private long _extra_time_start = default(long);
        private double _fireball_percentage = default(double);
        private int _total_points = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        public shot_outcome() { }

        protected shot_outcome(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<shot_outcome>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<shot_outcome>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"scoring_player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string scoring_player_id
        {
            get { return _scoring_player_id; }
            set { _scoring_player_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.shot_outcome.type_enum.end_of_match)]
        public soccer.shot_outcome.type_enum type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"winner_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string winner_id
        {
            get { return _winner_id; }
            set { _winner_id = value; }
        }

        /// <summary>
        /// Tags 1 to 10 fix each field's identity on the wire. Reordering the properties is
        /// harmless, but renumbering the tags is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"shot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shot_id
        {
            get { return _shot_id; }
            set { _shot_id = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"shot_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shot_type
        {
            get { return _shot_type; }
            set { _shot_type = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"final_opponent_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int final_opponent_points
        {
            get { return _final_opponent_points; }
            set { _final_opponent_points = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"final_player_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int final_player_points
        {
            get { return _final_player_points; }
            set { _final_player_points = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"extra_time_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long extra_time_start
        {
            get { return _extra_time_start; }
            set { _extra_time_start = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"fireball_percentage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double fireball_percentage
        {
            get { return _fireball_percentage; }
            set { _fireball_percentage = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"total_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_points
        {
            get { return _total_points; }
            set { _total_points = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
