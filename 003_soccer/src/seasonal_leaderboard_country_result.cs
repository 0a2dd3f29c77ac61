#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"seasonal_leaderboard_country_result")]
    public partial class seasonal_leaderboard_country_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private string _country_code;

        private global::ProtoBuf.IExtension extensionObject;

        public seasonal_leaderboard_country_result() { }

        protected seasonal_leaderboard_country_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Merge fills this fresh instance from the protobuf bytes held in info.
            global::ProtoBuf.Serializer.Merge<seasonal_leaderboard_country_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<seasonal_leaderboard_country_result>(info, this);
        }

        /// <summary>
        /// Readonly and created up front, so it is never null. Deserialization appends to this list
        /// rather than replacing it, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _top_contributors = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(1, Name = @"top_contributors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> top_contributors
        {
            get { return _top_contributors; }
        }

        /// <summary>
        /// Marked required, unlike the list. It has no initializer, so it stays null until it is
        /// assigned or read from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
