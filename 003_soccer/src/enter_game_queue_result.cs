#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"enter_game_queue_result")]
    public partial class enter_game_queue_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// queue_success and OK share value 1, so they compare equal and only the number travels.
        /// Which name ToString or the reader reports is not fixed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"queue_success", Value = 1)]
            queue_success = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"insufficient_funds", Value = 2)]
            insufficient_funds = 2,
        }

        /// <summary>
        /// The default is 1, so a success result is left off the wire and an empty message reads
        /// back as success.
        /// </summary>
        private soccer.enter_game_queue_result.result_enum _result = soccer.enter_game_queue_result.result_enum.queue_success;

        private global::ProtoBuf.IExtension extensionObject;

        public enter_game_queue_result() { }

        protected enter_game_queue_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<enter_game_queue_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<enter_game_queue_result>(info, this);
        }

        /// <summary>
        /// Of the named values, only insufficient_funds is written for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.enter_game_queue_result.result_enum.queue_success)]
        public soccer.enter_game_queue_result.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
