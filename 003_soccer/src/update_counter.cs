#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"update_counter")]
    public partial class update_counter : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private int _id;
        private int _value;

        private global::ProtoBuf.IExtension extensionObject;

        public update_counter() { }

        protected update_counter(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<update_counter>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<update_counter>(info, this);
        }

        /// <summary>
        /// Both fields are required and are written even when 0. Negative ids or values take ten
        /// bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            // Inside this setter, value is the C# keyword for the incoming value, not the property
            // of the same name. So this line assigns the new value to the field.
            set { _value = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
