#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"locale_info")]
    public partial class locale_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// language_code has no initializer and is null until set. The other two strings start
        /// empty.
        /// </summary>
        private string _language_code;
        private string _region_code = "";
        private string _game_language_code = "";

        private global::ProtoBuf.IExtension extensionObject;

        public locale_info() { }

        protected locale_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<locale_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<locale_info>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language_code
        {
            get { return _language_code; }
            set { _language_code = value; }
        }

        /// <summary>
        /// When region_code is empty it is not written, and a payload without it reads back as ""
        /// rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"region_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string region_code
        {
            get { return _region_code; }
            set { _region_code = value; }
        }

        /// <summary>
        /// The same rule applies as for region_code. The initializer and the attribute must stay
        /// equal, or a round trip changes the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"game_language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_language_code
        {
            get { return _game_language_code; }
            set { _game_language_code = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
