#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tier_info")]
    public partial class tier_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both fields are required, so they are written even when 0. An all-zero tier_info still
        /// produces bytes for id and population.
        /// </summary>
        private int _id;
        private int _population;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The deserializer needs this parameterless constructor to create instances.
        /// </summary>
        public tier_info() { }

        protected tier_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<tier_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<tier_info>(info, this);
        }

        /// <summary>
        /// TwosComplement means a negative id takes ten bytes on the wire, while values from 0 to
        /// 127 take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"population", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int population
        {
            get { return _population; }
            set { _population = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
