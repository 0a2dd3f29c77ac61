#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"mission_timings")]
    public partial class mission_timings : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private int _mission_id;
        /// <summary>
        /// Plain int seconds: the largest value, 2147483647, is about 68 years.
        /// </summary>
        private int _starts_in_s;
        private int _ends_in_s;

        private global::ProtoBuf.IExtension extensionObject;

        public mission_timings() { }

        /// <summary>
        /// Merges protobuf bytes from info into this instance after the parameterless constructor
        /// has run.
        /// </summary>
        protected mission_timings(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<mission_timings>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<mission_timings>(info, this);
        }

        /// <summary>
        /// All three fields are required, so zeros are still written and a fresh instance sends 0,
        /// 0, 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mission_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mission_id
        {
            get { return _mission_id; }
            set { _mission_id = value; }
        }

        /// <summary>
        /// TwosComplement is a plain varint: 300 encodes in two bytes, any negative value in ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"starts_in_s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int starts_in_s
        {
            get { return _starts_in_s; }
            set { _starts_in_s = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ends_in_s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ends_in_s
        {
            get { return _ends_in_s; }
            set { _ends_in_s = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
