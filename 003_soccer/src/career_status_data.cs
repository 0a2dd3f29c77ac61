#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"career_status_data")]
    public partial class career_status_data : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All four scalar fields are required, so the serializer writes each one even when it is
        /// zero. Tags 1 to 4 identify the fields on the wire, so renumbering them breaks payloads
        /// that already exist.
        /// </summary>
        private uint _lives;
        private uint _max_lives;
        /// <summary>
        /// Signed, unlike the two life counts. A negative value is encoded as a ten-byte varint.
        /// </summary>
        private int _secs_to_next_free_life;
        private int _secs_to_infinite_match_end;

        /// <summary>
        /// Holds fields read from the wire that have no member here, so they survive a
        /// read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public career_status_data() { }

        /// <summary>
        /// Binary-serialization path. The protobuf payload kept in info is merged into a fresh
        /// instance.
        /// </summary>
        protected career_status_data(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<career_status_data>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<career_status_data>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lives
        {
            get { return _lives; }
            set { _lives = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"max_lives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_lives
        {
            get { return _max_lives; }
            set { _max_lives = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"secs_to_next_free_life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int secs_to_next_free_life
        {
            get { return _secs_to_next_free_life; }
            set { _secs_to_next_free_life = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"secs_to_infinite_match_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int secs_to_infinite_match_end
        {
            get { return _secs_to_infinite_match_end; }
            set { _secs_to_infinite_match_end = value; }
        }

        /// <summary>
        /// Getter only. Deserialization appends to this list instead of replacing it, so merging
        /// the same payload twice duplicates the stages.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.career_stage> _stages = new global::System.Collections.Generic.List<soccer.career_stage>();
        [global::ProtoBuf.ProtoMember(5, Name = @"stages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.career_stage> stages
        {
            get { return _stages; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
