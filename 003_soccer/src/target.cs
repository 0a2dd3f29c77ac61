#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"target")]
    public partial class target : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Starts at 0 with no, so the C# default of this enum is a named member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"no", Value = 0)]
            no = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"win", Value = 1)]
            win = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"score", Value = 2)]
            score = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"combo", Value = 3)]
            combo = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"level", Value = 4)]
            level = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"leaderboard", Value = 5)]
            leaderboard = 5,
        }

        /// <summary>
        /// This enum also has a member named leaderboard, but its value is 2, against 5 in
        /// type_enum. The two enums are separate, and their numbers must not be mixed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"class_enum")]
        public enum class_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"common", Value = 0)]
            common = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"daily", Value = 1)]
            daily = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"leaderboard", Value = 2)]
            leaderboard = 2,
        }

        /// <summary>
        /// This class has no fields of its own, so any field received for it is kept here. Those
        /// fields are written back out on serialize, so unknown data survives a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public target() { }

        protected target(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<target>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<target>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
