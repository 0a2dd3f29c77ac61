#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"timed_bag_info")]
    public partial class timed_bag_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Matches DefaultValue(false) below. False is not written, and an absent field reads back
        /// as false.
        /// </summary>
        private bool _would_have_won_timed_bag = false;
        /// <summary>
        /// A message without field 2 leaves new_user_timed_bag null, so readers must check it
        /// before use.
        /// </summary>
        private soccer.user_timed_bag _new_user_timed_bag = null;

        private global::ProtoBuf.IExtension extensionObject;

        public timed_bag_info() { }

        protected timed_bag_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<timed_bag_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<timed_bag_info>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"would_have_won_timed_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool would_have_won_timed_bag
        {
            get { return _would_have_won_timed_bag; }
            set { _would_have_won_timed_bag = value; }
        }

        /// <summary>
        /// A nested message. When present, it is deserialized into a user_timed_bag instance, and a
        /// null value is simply left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"new_user_timed_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.user_timed_bag new_user_timed_bag
        {
            get { return _new_user_timed_bag; }
            set { _new_user_timed_bag = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
