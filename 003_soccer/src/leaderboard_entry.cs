#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"leaderboard_entry")]
    public partial class leaderboard_entry : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// These are the same field names as leaderboard_country_entry, minus country_code.
        /// Winnings sits at tag 2 here and at tag 3 there.
        /// </summary>
        private uint _rank;
        private ulong _winnings;

        private global::ProtoBuf.IExtension extensionObject;

        public leaderboard_entry() { }

        /// <summary>
        /// Restores through ISerializable by merging the protobuf payload stored in info.
        /// </summary>
        protected leaderboard_entry(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<leaderboard_entry>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<leaderboard_entry>(info, this);
        }
        /// <summary>
        /// Because rank is required, the payload always carries it, including when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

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
