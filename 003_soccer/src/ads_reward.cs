#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ads_reward")]
    public partial class ads_reward : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Only this enum is declared here; the class carries no fields. Its serialized form
        /// therefore holds only extension data kept from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"ads", Value = 1)]
            ads = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"gift", Value = 2)]
            gift = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"reward", Value = 3)]
            reward = 3,
        }

        /// <summary>
        /// Unknown fields land here and are written out again. This lets data from a peer with more
        /// fields survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public ads_reward() { }

        protected ads_reward(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<ads_reward>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<ads_reward>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
