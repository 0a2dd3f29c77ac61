#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"career_sp_end")]
    public partial class career_sp_end : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All three ints are required, so protobuf-net writes them even when 0. A new instance
        /// sends 0 for each unless it is set.
        /// </summary>
        private int _player_wins;
        private int _career_stage;
        private int _match_duration;

        private global::ProtoBuf.IExtension extensionObject;

        public career_sp_end() { }

        protected career_sp_end(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<career_sp_end>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<career_sp_end>(info, this);
        }

        /// <summary>
        /// Tags 1 to 3 fix the wire layout. Reordering the properties changes nothing, but
        /// renumbering breaks existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"player_wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_wins
        {
            get { return _player_wins; }
            set { _player_wins = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"career_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career_stage
        {
            get { return _career_stage; }
            set { _career_stage = value; }
        }

        /// <summary>
        /// This is a TwosComplement varint. A match_duration of 300 takes two bytes, while a
        /// negative value would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"match_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int match_duration
        {
            get { return _match_duration; }
            set { _match_duration = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
