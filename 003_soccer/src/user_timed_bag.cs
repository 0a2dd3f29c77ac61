#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"user_timed_bag")]
    public partial class user_timed_bag : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Wire values 1 to 4 are fixed. A new instance starts at QUEUED, not 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"status_enum")]
        public enum status_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"QUEUED", Value = 1)]
            QUEUED = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"IN_PROGRESS", Value = 2)]
            IN_PROGRESS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"READY_FOR_CLAIM", Value = 3)]
            READY_FOR_CLAIM = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"UNLOCK_QUEUED", Value = 4)]
            UNLOCK_QUEUED = 4,
        }

        private uint _id = default(uint);
        /// <summary>
        /// QUEUED is the default status, so a queued bag is sent without a status field and a
        /// reader restores QUEUED.
        /// </summary>
        private soccer.user_timed_bag.status_enum _status = soccer.user_timed_bag.status_enum.QUEUED;
        private int _remaining_time = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        public user_timed_bag() { }

        protected user_timed_bag(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<user_timed_bag>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<user_timed_bag>(info, this);
        }

        /// <summary>
        /// An id of 0 is the default and is omitted, so 0 cannot serve as a distinct bag id on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.user_timed_bag.status_enum.QUEUED)]
        public soccer.user_timed_bag.status_enum status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Signed plain varint: a negative remaining_time encodes in 10 bytes. 0 is not written, so
        /// zero and absent read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remaining_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remaining_time
        {
            get { return _remaining_time; }
            set { _remaining_time = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
