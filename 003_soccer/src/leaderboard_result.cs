#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"leaderboard_result")]
    public partial class leaderboard_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The six values run from 1 to 6 and none is 0. The field default is one, so an unset type
        /// never holds 0.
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
            [global::ProtoBuf.ProtoEnum(Name = @"four", Value = 4)]
            four = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIENDS", Value = 5)]
            FRIENDS = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLD", Value = 6)]
            WORLD = 6,
        }

        /// <summary>
        /// This initializer must agree with the DefaultValue on type. A value equal to one is
        /// skipped on write, and a missing field reads back as one.
        /// </summary>
        private soccer.leaderboard_result.result_type _type = soccer.leaderboard_result.result_type.one;

        private global::ProtoBuf.IExtension extensionObject;

        public leaderboard_result() { }

        protected leaderboard_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<leaderboard_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<leaderboard_result>(info, this);
        }

        /// <summary>
        /// The enum travels as its number. Renaming members keeps payloads valid, but renumbering
        /// them does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.leaderboard_result.result_type.one)]
        public soccer.leaderboard_result.result_type type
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
