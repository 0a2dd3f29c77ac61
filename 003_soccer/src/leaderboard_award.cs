#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"leaderboard_award")]
    public partial class leaderboard_award : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// This nested enum is a separate type from leaderboard_result.result_type despite the
        /// shared name. Value 4 is HARD_CURRENCY here and four there.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_type")]
        public enum result_type
        {

            [global::ProtoBuf.ProtoEnum(Name = @"one", Value = 1)]
            one = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"two", Value = 2)]
            two = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"three", Value = 3)]
            three = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"HARD_CURRENCY", Value = 4)]
            HARD_CURRENCY = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"SOFT_CURRENCY", Value = 5)]
            SOFT_CURRENCY = 5,
        }

        /// <summary>
        /// These initializers must equal the DefaultValue attributes below. A value equal to its
        /// default is not written, and a payload without it leaves the initializer value in place.
        /// </summary>
        private long _amount = default(long);
        private soccer.leaderboard_award.result_type _type = soccer.leaderboard_award.result_type.one;

        private global::ProtoBuf.IExtension extensionObject;

        public leaderboard_award() { }

        protected leaderboard_award(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<leaderboard_award>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<leaderboard_award>(info, this);
        }

        /// <summary>
        /// TwosComplement stores a negative long as a ten-byte varint, so -1 takes ten bytes while
        /// 1 takes one. An amount of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// A type equal to one is left out on write and comes back as one on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.leaderboard_award.result_type.one)]
        public soccer.leaderboard_award.result_type type
        {
            get { return _type; }
            set { _type = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
