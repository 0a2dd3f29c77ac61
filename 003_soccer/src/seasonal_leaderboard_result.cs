#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"seasonal_leaderboard_result")]
    public partial class seasonal_leaderboard_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All three members are optional with a null default, so a null member is simply left off
        /// the wire and reads back as null.
        /// </summary>
        private soccer.leaderboard_country_entry _country_leaderboard = null;
        private soccer.leaderboard_entry _user_leaderboard = null;
        private soccer.leaderboard_award _award = null;

        private global::ProtoBuf.IExtension extensionObject;

        public seasonal_leaderboard_result() { }

        protected seasonal_leaderboard_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Merge reads the protobuf bytes that GetObjectData stored.
            global::ProtoBuf.Serializer.Merge<seasonal_leaderboard_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<seasonal_leaderboard_result>(info, this);
        }

        /// <summary>
        /// Field numbers 1 to 3 identify the members on the wire. Properties can be renamed, but
        /// changing a number breaks existing readers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"country_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.leaderboard_country_entry country_leaderboard
        {
            get { return _country_leaderboard; }
            set { _country_leaderboard = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.leaderboard_entry user_leaderboard
        {
            get { return _user_leaderboard; }
            set { _user_leaderboard = value; }
        }

        /// <summary>
        /// A receiver cannot tell an award set to null from one never sent, so each of these
        /// members needs a null check before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.leaderboard_award award
        {
            get { return _award; }
            set { _award = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
