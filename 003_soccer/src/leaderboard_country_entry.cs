#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"leaderboard_country_entry")]
    public partial class leaderboard_country_entry : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All three fields are required, so a rank or winnings of zero is still written.
        /// </summary>
        private uint _rank;
        private string _country_code;
        private ulong _winnings;

        private global::ProtoBuf.IExtension extensionObject;

        public leaderboard_country_entry() { }

        protected leaderboard_country_entry(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<leaderboard_country_entry>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<leaderboard_country_entry>(info, this);
        }

        /// <summary>
        /// The tag numbers here differ from leaderboard_entry, where winnings is tag 2 instead of
        /// 3, so neither message can be read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }

        /// <summary>
        /// Plain varint encoding: winnings of 300 becomes the two bytes 0xAC 0x02, and the largest
        /// ulong takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"winnings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
