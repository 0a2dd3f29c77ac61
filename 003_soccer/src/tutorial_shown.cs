#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tutorial_shown")]
    public partial class tutorial_shown : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private int _index;

        private global::ProtoBuf.IExtension extensionObject;

        public tutorial_shown() { }

        /// <summary>
        /// this() runs first, so the list already exists before Merge adds to it.
        /// </summary>
        protected tutorial_shown(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<tutorial_shown>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<tutorial_shown>(info, this);
        }

        /// <summary>
        /// Required, so an index of 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Repeated ints, written with one tag per element since the field is not packed; order is
        /// kept as written. The property is getter only, so Merge appends to whatever the list
        /// holds, and reusing an instance adds states rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _completed_states = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"completed_states", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> completed_states
        {
            get { return _completed_states; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
