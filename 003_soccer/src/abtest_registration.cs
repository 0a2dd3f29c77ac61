#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"abtest_registration")]
    public partial class abtest_registration : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// These initializers match the DefaultValue of "", so a field absent from the wire reads
        /// back as an empty string.
        /// </summary>
        private string _test_id = "";
        private string _test_group = "";

        private global::ProtoBuf.IExtension extensionObject;

        public abtest_registration() { }

        protected abtest_registration(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<abtest_registration>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<abtest_registration>(info, this);
        }

        /// <summary>
        /// This field is optional with default "". An empty test_id is not written, so the receiver
        /// cannot tell empty from absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"test_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string test_id
        {
            get { return _test_id; }
            set { _test_id = value; }
        }

        /// <summary>
        /// The same rule as test_id applies here, under its own tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"test_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string test_group
        {
            get { return _test_group; }
            set { _test_group = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
