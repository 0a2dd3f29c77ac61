#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"referee_request")]
    public partial class referee_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// shot_taken is optional and defaults to null, and a null value is left off. An instance
        /// without a shot therefore serializes to zero bytes.
        /// </summary>
        private soccer.shot_taken _shot_taken = null;

        private global::ProtoBuf.IExtension extensionObject;

        public referee_request() { }

        protected referee_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<referee_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<referee_request>(info, this);
        }

        /// <summary>
        /// The same shot_taken type backs req.shot_taken_data and req.animate_shot_data, so one
        /// encoded shot decodes under any of the three members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shot_taken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shot_taken shot_taken
        {
            get { return _shot_taken; }
            set { _shot_taken = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
