#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bonus_info")]
    public partial class bonus_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// login and FIRST_TIME both equal 1, so they are one value on the wire and in comparisons.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"origin_enum")]
        public enum origin_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"login", Value = 1)]
            login = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"FIRST_TIME", Value = 1)]
            FIRST_TIME = 1,
        }

        /// <summary>
        /// Session and COINS share 1, Cumulative and ENERGY share 2, and CurrentStreak and GEMS
        /// share 3. A test of type == COINS is equally true for Session.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"Session", Value = 1)]
            Session = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"Cumulative", Value = 2)]
            Cumulative = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"CurrentStreak", Value = 3)]
            CurrentStreak = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"COINS", Value = 1)]
            COINS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ENERGY", Value = 2)]
            ENERGY = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"GEMS", Value = 3)]
            GEMS = 3,
        }

        /// <summary>
        /// origin and type have no initializer and start at 0, which matches no member of either
        /// enum. Both are required and always written.
        /// </summary>
        private soccer.bonus_info.origin_enum _origin;
        private soccer.bonus_info.type_enum _type;
        /// <summary>
        /// delta_amount is written as a TwosComplement varint. A value of 5 takes one byte, but -5
        /// takes ten, since negatives are sign-extended to 64 bits.
        /// </summary>
        private int _delta_amount;
        private int _product_id = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        public bonus_info() { }

        protected bonus_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bonus_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bonus_info>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"origin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.bonus_info.origin_enum origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.bonus_info.type_enum type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"delta_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delta_amount
        {
            get { return _delta_amount; }
            set { _delta_amount = value; }
        }

        /// <summary>
        /// This field is optional with default 0. A product_id of 0 is never written, so 0 and
        /// absent read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
