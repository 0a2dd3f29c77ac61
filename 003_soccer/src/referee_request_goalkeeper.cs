#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"referee_request_goalkeeper")]
    public partial class referee_request_goalkeeper : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// goalkeeper_outcome is the only required member. It has no initializer, so it starts
        /// null. Every other member is optional and is left off while it equals its default.
        /// </summary>
        private soccer.goalkeeper_outcome _goalkeeper_outcome;
        /// <summary>
        /// Vector members default to null and are omitted while null. A vector that is set, even
        /// one holding zeros, is written as a nested message, so on read a zero vector and a
        /// missing one differ.
        /// </summary>
        private soccer.vector _start_pos = null;
        private soccer.vector _end_pos = null;
        /// <summary>
        /// The doubles default to 0, so a duration, length or time of exactly 0 is not sent and
        /// still reads back as 0. The same holds for ball_eta, extra_time and last_shot_strength.
        /// </summary>
        private double _duration = default(double);
        private double _length = default(double);
        private soccer.vector _pt_start = null;
        private soccer.vector _pt_end = null;
        private double _ball_eta = default(double);
        private double _time = default(double);
        private double _extra_time = default(double);
        private double _last_shot_strength = default(double);
        private soccer.vector _last_shot_final_target = null;
        /// <summary>
        /// The index and skill ints default to 0 and are left off at 0. Negative values are allowed
        /// by the type, but each costs ten bytes as a varint, where 3 costs one.
        /// </summary>
        private int _last_shot_pos_index = default(int);
        private int _last_shot_trick_index = default(int);
        private soccer.vector _goalkeeper_pos = null;
        private soccer.vector _perfect_plunge_target = null;
        private int _gloves_skill = default(int);
        private int _opp_power_skill = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        public referee_request_goalkeeper() { }

        protected referee_request_goalkeeper(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<referee_request_goalkeeper>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<referee_request_goalkeeper>(info, this);
        }

        /// <summary>
        /// Tags 1 to 15 take a one-byte field key. Tags 16 to 18 (perfect_plunge_target,
        /// gloves_skill, opp_power_skill) need two-byte keys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"goalkeeper_outcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.goalkeeper_outcome goalkeeper_outcome
        {
            get { return _goalkeeper_outcome; }
            set { _goalkeeper_outcome = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"start_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector start_pos
        {
            get { return _start_pos; }
            set { _start_pos = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"end_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector end_pos
        {
            get { return _end_pos; }
            set { _end_pos = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double length
        {
            get { return _length; }
            set { _length = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"pt_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector pt_start
        {
            get { return _pt_start; }
            set { _pt_start = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"pt_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector pt_end
        {
            get { return _pt_end; }
            set { _pt_end = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"ball_eta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double ball_eta
        {
            get { return _ball_eta; }
            set { _ball_eta = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double time
        {
            get { return _time; }
            set { _time = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"extra_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double extra_time
        {
            get { return _extra_time; }
            set { _extra_time = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"last_shot_strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double last_shot_strength
        {
            get { return _last_shot_strength; }
            set { _last_shot_strength = value; }
        }

        /// <summary>
        /// last_shot_final_target, last_shot_pos_index and last_shot_trick_index travel as separate
        /// optional tags 12 to 14. Nothing here ties them together on read, so any subset of them
        /// may arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"last_shot_final_target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector last_shot_final_target
        {
            get { return _last_shot_final_target; }
            set { _last_shot_final_target = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"last_shot_pos_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_shot_pos_index
        {
            get { return _last_shot_pos_index; }
            set { _last_shot_pos_index = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"last_shot_trick_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_shot_trick_index
        {
            get { return _last_shot_trick_index; }
            set { _last_shot_trick_index = value; }
        }

        /// <summary>
        /// goalkeeper_pos and perfect_plunge_target are independent nested vectors. Setting one
        /// leaves the other null and unsent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"goalkeeper_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector goalkeeper_pos
        {
            get { return _goalkeeper_pos; }
            set { _goalkeeper_pos = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"perfect_plunge_target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector perfect_plunge_target
        {
            get { return _perfect_plunge_target; }
            set { _perfect_plunge_target = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"gloves_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gloves_skill
        {
            get { return _gloves_skill; }
            set { _gloves_skill = value; }
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"opp_power_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opp_power_skill
        {
            get { return _opp_power_skill; }
            set { _opp_power_skill = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
