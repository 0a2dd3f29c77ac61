#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"shop_deal_card")]
    public partial class shop_deal_card : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Several names share a value: RARE, normal and NORMAL_BOX are all 1; LEGEND and special
        /// are 2; UR and gold are 3. Only the number travels, so aliases are equal after a read.
        /// ToString may return any alias, and a switch cannot list two aliases as separate cases.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"box_enum")]
        public enum box_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"RARE", Value = 1)]
            RARE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"LEGEND", Value = 2)]
            LEGEND = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"UR", Value = 3)]
            UR = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"normal", Value = 1)]
            normal = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"special", Value = 2)]
            special = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"gold", Value = 3)]
            gold = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"NORMAL_BOX", Value = 1)]
            NORMAL_BOX = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"BALL_BOX", Value = 4)]
            BALL_BOX = 4,
        }

        /// <summary>
        /// There is no initializer, so an unset box type is 0, which matches no member above.
        /// Because the field is required, it is still written.
        /// </summary>
        private soccer.shop_deal_card.box_enum _box_type;
        private string _id;
        private int _remaining;
        private int _max_buyable;

        private global::ProtoBuf.IExtension extensionObject;

        public shop_deal_card() { }

        protected shop_deal_card(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<shop_deal_card>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<shop_deal_card>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"box_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.shop_deal_card.box_enum box_type
        {
            get { return _box_type; }
            set { _box_type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// items, quantities, costs and currencies are independent repeated fields, and nothing
        /// here keeps their counts equal. They are not packed, so each element carries its own tag:
        /// three small items cost 6 bytes instead of 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _items = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> items
        {
            get { return _items; }
        }

        private readonly global::System.Collections.Generic.List<int> _quantities = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"quantities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> quantities
        {
            get { return _quantities; }
        }

        private readonly global::System.Collections.Generic.List<int> _costs = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"costs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> costs
        {
            get { return _costs; }
        }

        private readonly global::System.Collections.Generic.List<string> _currencies = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(6, Name = @"currencies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> currencies
        {
            get { return _currencies; }
        }

        /// <summary>
        /// remaining and max_buyable are required, so 0 is sent explicitly. Nothing here keeps
        /// remaining within max_buyable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remaining
        {
            get { return _remaining; }
            set { _remaining = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"max_buyable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_buyable
        {
            get { return _max_buyable; }
            set { _max_buyable = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
