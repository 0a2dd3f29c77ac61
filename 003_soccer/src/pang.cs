#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"pang")]
    public partial class pang : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Initialised to match DefaultValue below, so an absent field and 0.0 read the same.
        /// </summary>
        private double _opponent_rtt = default(double);

        private global::ProtoBuf.IExtension extensionObject;

        public pang() { }

        /// <summary>
        /// Merges protobuf bytes from info; if opponent_rtt is absent it stays 0.0.
        /// </summary>
        protected pang(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<pang>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<pang>(info, this);
        }

        /// <summary>
        /// Not required and defaulted: a value of 0.0 is not written, so receivers cannot tell 0
        /// from unsent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opponent_rtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double opponent_rtt
        {
            get { return _opponent_rtt; }
            set { _opponent_rtt = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
