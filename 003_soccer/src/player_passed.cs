#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"player_passed")]
    public partial class player_passed : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Values 1 to 4 with nothing at 0; a default leaderboard_type holds 0, which is none of
        /// these.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"leaderboard_type")]
        public enum leaderboard_type
        {

            /// <summary>
            /// The numbers are the wire contract; add new kinds with new values and leave these
            /// unchanged.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"CONTRACT", Value = 1)]
            CONTRACT = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIENDS", Value = 2)]
            FRIENDS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"GLOBAL", Value = 3)]
            GLOBAL = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"SEGMENT", Value = 4)]
            SEGMENT = 4,
        }

        /// <summary>
        /// The class has no properties, so any payload fields are kept only here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public player_passed() { }

        protected player_passed(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<player_passed>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<player_passed>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
