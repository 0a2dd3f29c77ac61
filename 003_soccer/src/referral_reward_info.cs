#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"referral_reward_info")]
    public partial class referral_reward_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All three members are required and have no initializers, so the two strings start null
        /// and coins starts at 0. coins is written even at 0, adding 18 00.
        /// </summary>
        private string _referred_user_id;
        private string _referred_display_name;
        private int _coins;

        private global::ProtoBuf.IExtension extensionObject;

        public referral_reward_info() { }

        protected referral_reward_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<referral_reward_info>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<referral_reward_info>(info, this);
        }

        /// <summary>
        /// Tags 1 and 2 are both strings. Swapping their numbers would make old payloads decode
        /// with the user id and display name exchanged, with no error raised.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"referred_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string referred_user_id
        {
            get { return _referred_user_id; }
            set { _referred_user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"referred_display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string referred_display_name
        {
            get { return _referred_display_name; }
            set { _referred_display_name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int coins
        {
            get { return _coins; }
            set { _coins = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
