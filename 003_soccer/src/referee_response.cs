#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"referee_response")]
    public partial class referee_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Each initializer matches its DefaultValue attribute. That pairing is what makes an
        /// omitted field read back as the value dropped on write. If the two differed, a value
        /// equal to the attribute would be skipped when sending and then reappear as the
        /// initializer.
        /// </summary>
        private string _player_id = "";
        private soccer.vector _result = null;
        private bool _result_goalkeeper = false;

        private global::ProtoBuf.IExtension extensionObject;

        public referee_response() { }

        protected referee_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<referee_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<referee_response>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.vector result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// result_goalkeeper is not written while false. Only true adds bytes, 18 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result_goalkeeper", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool result_goalkeeper
        {
            get { return _result_goalkeeper; }
            set { _result_goalkeeper = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
