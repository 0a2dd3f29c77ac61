#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"achievement_reward_response")]
    public partial class achievement_reward_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Several names share a value. OK, ALREADY_COLLECTED and LastDate are 1; ERROR,
        /// NOT_YET_COMPLETED and Wait are 2; ALREADY_OWN and Complete are 3; INVALID_ID and Max are
        /// 100. A received value cannot tell aliases apart, and a switch cannot hold separate cases
        /// for them.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"status_type")]
        public enum status_type
        {

            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ERROR", Value = 2)]
            ERROR = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_OWN", Value = 3)]
            ALREADY_OWN = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_ID", Value = 100)]
            INVALID_ID = 100,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_COLLECTED", Value = 1)]
            ALREADY_COLLECTED = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_YET_COMPLETED", Value = 2)]
            NOT_YET_COMPLETED = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"LastDate", Value = 1)]
            LastDate = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"Wait", Value = 2)]
            Wait = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"Complete", Value = 3)]
            Complete = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"Max", Value = 100)]
            Max = 100,
        }

        private int _id;
        /// <summary>
        /// There is no initializer, so a new instance holds status 0, which matches no member. It
        /// is required and always written, so set it before sending.
        /// </summary>
        private soccer.achievement_reward_response.status_type _status;
        private soccer.user_info_update _reward = null;

        private global::ProtoBuf.IExtension extensionObject;

        public achievement_reward_response() { }

        protected achievement_reward_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<achievement_reward_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<achievement_reward_response>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.achievement_reward_response.status_type status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// This is an optional message defaulting to null. When it is null nothing is written, and
        /// the receiver reads null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.user_info_update reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
