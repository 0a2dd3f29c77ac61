#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"user_info_update")]
    public partial class user_info_update : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Several names share one wire value: ITEM_QUANTITY, INVENTORY, product and five more are
        /// all 1. Once stored they are interchangeable. Comparisons match any alias, ToString may
        /// print any of them, and two aliases in one switch are a duplicate-case compile error.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"ITEM_QUANTITY", Value = 1)]
            ITEM_QUANTITY = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"INVENTORY", Value = 1)]
            INVENTORY = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"product", Value = 1)]
            product = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SET_PRODUCTS", Value = 1)]
            SET_PRODUCTS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"PRODUCT", Value = 1)]
            PRODUCT = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ITEM", Value = 1)]
            ITEM = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"type_product", Value = 1)]
            type_product = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"edit_inventory", Value = 1)]
            edit_inventory = 1,
            /// <summary>
            /// COINS, SOFT_CURRENCY, coin and type_soft_currency are all value 2, and the next four
            /// names are all 3. Use one spelling consistently, since the aliases cannot be told
            /// apart.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"COINS", Value = 2)]
            COINS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"SOFT_CURRENCY", Value = 2)]
            SOFT_CURRENCY = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"coin", Value = 2)]
            coin = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"type_soft_currency", Value = 2)]
            type_soft_currency = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"BALLS", Value = 3)]
            BALLS = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"HARD_CURRENCY", Value = 3)]
            HARD_CURRENCY = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"gold", Value = 3)]
            gold = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"type_hard_currency", Value = 3)]
            type_hard_currency = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"INVENTORY_SUPERKICK", Value = 4)]
            INVENTORY_SUPERKICK = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"SPECIAL", Value = 5)]
            SPECIAL = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"GRANTED_ITEM", Value = 6)]
            GRANTED_ITEM = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"bag", Value = 7)]
            bag = 7,
        }

        [global::ProtoBuf.ProtoContract(Name = @"origin_enum")]
        public enum origin_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"origin_1", Value = 1)]
            origin_1 = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"origin_2", Value = 2)]
            origin_2 = 2,
        }

        /// <summary>
        /// type, delta_amount and final_amount have no initializer. A new instance holds 0 for
        /// each, and type 0 is not a declared member, so set all three before sending.
        /// </summary>
        private soccer.user_info_update.type_enum _type;
        private int _delta_amount;
        private int _final_amount;
        private int _product_id = default(int);
        private soccer.user_info_update.origin_enum _origin = soccer.user_info_update.origin_enum.origin_1;
        private uint _skill_id = default(uint);
        private soccer.ads_reward_token_origin _ads_origin = null;
        private string _origin_platform = "";

        private global::ProtoBuf.IExtension extensionObject;

        public user_info_update() { }

        protected user_info_update(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<user_info_update>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<user_info_update>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.user_info_update.type_enum type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Required fields are always written, even when zero. delta_amount is signed, and as a
        /// plain varint a negative delta takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"delta_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delta_amount
        {
            get { return _delta_amount; }
            set { _delta_amount = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"final_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int final_amount
        {
            get { return _final_amount; }
            set { _final_amount = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }

        /// <summary>
        /// origin_1 is the default, so it is never written; a reader that finds no origin gets
        /// origin_1, making the two cases indistinguishable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"origin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.user_info_update.origin_enum.origin_1)]
        public soccer.user_info_update.origin_enum origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// Unsigned id. 0 is the default and is not sent, so a skill_id of 0 cannot be told apart
        /// from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }

        /// <summary>
        /// Nested message, null by default and omitted when null; readers must handle null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ads_origin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.ads_reward_token_origin ads_origin
        {
            get { return _ads_origin; }
            set { _ads_origin = value; }
        }

        /// <summary>
        /// An empty string is omitted on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"origin_platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string origin_platform
        {
            get { return _origin_platform; }
            set { _origin_platform = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
