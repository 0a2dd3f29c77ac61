#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"seasonal_leaderboard_registration")]
    public partial class seasonal_leaderboard_registration : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Must stay equal to the DefaultValue below. An optional field equal to its default is not
        /// written, so a reader relies on this initializer to restore it.
        /// </summary>
        private string _seasonal_leaderboard_id = "";

        private global::ProtoBuf.IExtension extensionObject;

        public seasonal_leaderboard_registration() { }

        protected seasonal_leaderboard_registration(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Merge reads the protobuf bytes that GetObjectData stored.
            global::ProtoBuf.Serializer.Merge<seasonal_leaderboard_registration>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<seasonal_leaderboard_registration>(info, this);
        }

        /// <summary>
        /// Optional with a default of "", so an empty id and an absent id look the same to the
        /// receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"seasonal_leaderboard_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string seasonal_leaderboard_id
        {
            get { return _seasonal_leaderboard_id; }
            set { _seasonal_leaderboard_id = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
