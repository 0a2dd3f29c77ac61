#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"leaderboard_result_info_list")]
    public partial class leaderboard_result_info_list : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Winnings is required and is written even when it is 0.
        /// </summary>
        private ulong _winnings;

        private global::ProtoBuf.IExtension extensionObject;

        public leaderboard_result_info_list() { }

        protected leaderboard_result_info_list(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<leaderboard_result_info_list>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<leaderboard_result_info_list>(info, this);
        }

        /// <summary>
        /// The list has only a getter. Merge appends incoming elements to it, so entries already
        /// present before a merge remain, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.leaderboard_result> _leaderboards = new global::System.Collections.Generic.List<soccer.leaderboard_result>();
        [global::ProtoBuf.ProtoMember(1, Name = @"leaderboards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_result> leaderboards
        {
            get { return _leaderboards; }
        }

        /// <summary>
        /// Winnings is encoded as a plain varint: 100 fits in one byte and 128 needs two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"winnings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong winnings
        {
            get { return _winnings; }
            set { _winnings = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
