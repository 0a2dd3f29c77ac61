#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"free_coins_bonus")]
    public partial class free_coins_bonus : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All three members are required and are written even when 0. With no initializers, they
        /// start at 0 until set or read.
        /// </summary>
        private int _secs_since_last;
        private int _interval_in_secs;
        private int _delta_amount;

        private global::ProtoBuf.IExtension extensionObject;

        public free_coins_bonus() { }

        protected free_coins_bonus(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Fields read from the payload replace the zero start values.
            global::ProtoBuf.Serializer.Merge<free_coins_bonus>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<free_coins_bonus>(info, this);
        }

        /// <summary>
        /// TwosComplement is a plain varint: 300 takes two bytes, while any negative value takes
        /// ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"secs_since_last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int secs_since_last
        {
            get { return _secs_since_last; }
            set { _secs_since_last = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"interval_in_secs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int interval_in_secs
        {
            get { return _interval_in_secs; }
            set { _interval_in_secs = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"delta_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delta_amount
        {
            get { return _delta_amount; }
            set { _delta_amount = value; }
        }
        #region IExtensible
        /// <summary>
        /// Holds fields outside this contract so they survive a round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
