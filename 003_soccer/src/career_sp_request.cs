#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"career_sp_request")]
    public partial class career_sp_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The field is required, so career_stage is written even when 0. A new instance sends 0
        /// unless the caller sets it.
        /// </summary>
        private int _career_stage;

        private global::ProtoBuf.IExtension extensionObject;

        public career_sp_request() { }

        protected career_sp_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<career_sp_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<career_sp_request>(info, this);
        }

        /// <summary>
        /// This uses tag 1 with a TwosComplement varint. Stage 5 takes one byte, and stages from
        /// 128 up take two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"career_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career_stage
        {
            get { return _career_stage; }
            set { _career_stage = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
