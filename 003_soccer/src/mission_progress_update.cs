#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"mission_progress_update")]
    public partial class mission_progress_update : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Values start at 1, so a default enum variable holds 0, which is no named member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"objective_type_enum")]
        public enum objective_type_enum
        {

            /// <summary>
            /// Only the numbers travel on the wire; reordering or renaming members is harmless,
            /// changing a Value is not.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"COLLECT_KICKS", Value = 1)]
            COLLECT_KICKS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"WIN_GAMES", Value = 2)]
            WIN_GAMES = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"WIN_NON_FRIENDLY_GAMES", Value = 3)]
            WIN_NON_FRIENDLY_GAMES = 3,
        }

        /// <summary>
        /// Fields from the payload without a matching property are kept here for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public mission_progress_update() { }

        protected mission_progress_update(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<mission_progress_update>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<mission_progress_update>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
