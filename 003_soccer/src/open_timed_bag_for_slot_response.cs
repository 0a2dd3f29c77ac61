#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"open_timed_bag_for_slot_response")]
    public partial class open_timed_bag_for_slot_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Only 1 and 2 are named; result holds 0 until set.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"ERROR", Value = 1)]
            ERROR = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_RESOURCES", Value = 2)]
            NOT_ENOUGH_RESOURCES = 2,
        }

        private soccer.open_timed_bag_for_slot_response.result_enum _result;

        private global::ProtoBuf.IExtension extensionObject;

        public open_timed_bag_for_slot_response() { }

        protected open_timed_bag_for_slot_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<open_timed_bag_for_slot_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<open_timed_bag_for_slot_response>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.open_timed_bag_for_slot_response.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Read-only and never null; deserialization appends to it, so merging into a used instance
        /// adds to the existing items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.item_won> _items_won = new global::System.Collections.Generic.List<soccer.item_won>();
        /// <summary>
        /// Repeated, not packed: each entry is written under tag 3 as its own length-prefixed
        /// message; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"items_won", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.item_won> items_won
        {
            get { return _items_won; }
        }

        /// <summary>
        /// Same rules as items_won: created once, appended to on read, and an empty list is absent
        /// on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.user_timed_bag> _user_timed_bags = new global::System.Collections.Generic.List<soccer.user_timed_bag>();
        /// <summary>
        /// Tags used here are 1, 3 and 4; data arriving under tag 2 has no property and goes to the
        /// extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"user_timed_bags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.user_timed_bag> user_timed_bags
        {
            get { return _user_timed_bags; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
