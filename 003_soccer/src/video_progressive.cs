#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"video_progressive")]
    public partial class video_progressive : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// cooldown and timestamp act as in video_cooldown: optional, 0 not written. prize_index is
        /// required and always written.
        /// </summary>
        private int _cooldown = default(int);
        private int _timestamp = default(int);
        private int _prize_index;

        private global::ProtoBuf.IExtension extensionObject;

        public video_progressive() { }

        protected video_progressive(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<video_progressive>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<video_progressive>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cooldown
        {
            get { return _cooldown; }
            set { _cooldown = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Nothing here ties this value to the count of prize_list; readers must check the range
        /// themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"prize_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int prize_index
        {
            get { return _prize_index; }
            set { _prize_index = value; }
        }

        /// <summary>
        /// Both lists are getter only and filled by appending during deserialization; clear before
        /// reuse to avoid duplicates.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.prize_item> _prize_list = new global::System.Collections.Generic.List<soccer.prize_item>();
        [global::ProtoBuf.ProtoMember(4, Name = @"prize_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.prize_item> prize_list
        {
            get { return _prize_list; }
        }

        private readonly global::System.Collections.Generic.List<soccer.item_won> _given_items = new global::System.Collections.Generic.List<soccer.item_won>();
        [global::ProtoBuf.ProtoMember(5, Name = @"given_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.item_won> given_items
        {
            get { return _given_items; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
