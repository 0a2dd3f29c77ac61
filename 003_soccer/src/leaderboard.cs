#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"leaderboard")]
    public partial class leaderboard : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Neither field has an initializer, so country starts null and league starts at 0.
        /// </summary>
        private string _country;
        private uint _league;

        private global::ProtoBuf.IExtension extensionObject;

        public leaderboard() { }

        /// <summary>
        /// The list fields already exist from their initializers when Merge fills them, so incoming
        /// elements have somewhere to go.
        /// </summary>
        protected leaderboard(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<leaderboard>(info, this);
        }
        /// <summary>
        /// Writes the whole message, including all twelve lists, into info as a single protobuf
        /// payload.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<leaderboard>(info, this);
        }

        /// <summary>
        /// Each list is created once and has no setter. Deserialization adds elements to the
        /// existing list, so merging twice into one instance appends to it rather than replacing
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _top_friends_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        /// <summary>
        /// An empty list writes nothing, so an empty list and an absent field read back the same.
        /// Elements keep their order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"top_friends_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> top_friends_leaderboard
        {
            get { return _top_friends_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _user_friends_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(2, Name = @"user_friends_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> user_friends_leaderboard
        {
            get { return _user_friends_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _top_country_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(3, Name = @"top_country_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> top_country_leaderboard
        {
            get { return _top_country_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _user_country_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(4, Name = @"user_country_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> user_country_leaderboard
        {
            get { return _user_country_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _top_world_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(5, Name = @"top_world_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> top_world_leaderboard
        {
            get { return _top_world_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _user_world_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(6, Name = @"user_world_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> user_world_leaderboard
        {
            get { return _user_world_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _top_league_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(7, Name = @"top_league_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> top_league_leaderboard
        {
            get { return _top_league_leaderboard; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_entry> _user_league_leaderboard = new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
        [global::ProtoBuf.ProtoMember(8, Name = @"user_league_leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_entry> user_league_leaderboard
        {
            get { return _user_league_leaderboard; }
        }

        /// <summary>
        /// Tags 1 to 8 hold entries and tags 9 to 12 hold awards. The element types differ, so
        /// moving a tag from one group to the other makes old payloads unreadable.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.leaderboard_award> _friends_award = new global::System.Collections.Generic.List<soccer.leaderboard_award>();
        [global::ProtoBuf.ProtoMember(9, Name = @"friends_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_award> friends_award
        {
            get { return _friends_award; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_award> _country_award = new global::System.Collections.Generic.List<soccer.leaderboard_award>();
        [global::ProtoBuf.ProtoMember(10, Name = @"country_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_award> country_award
        {
            get { return _country_award; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_award> _world_award = new global::System.Collections.Generic.List<soccer.leaderboard_award>();
        [global::ProtoBuf.ProtoMember(11, Name = @"world_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_award> world_award
        {
            get { return _world_award; }
        }

        private readonly global::System.Collections.Generic.List<soccer.leaderboard_award> _league_award = new global::System.Collections.Generic.List<soccer.leaderboard_award>();
        [global::ProtoBuf.ProtoMember(12, Name = @"league_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.leaderboard_award> league_award
        {
            get { return _league_award; }
        }

        /// <summary>
        /// Tags 13 and 14 come after the repeated fields. Protobuf readers do not rely on tag order
        /// in the payload, but the numbers themselves must stay fixed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"country", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string country
        {
            get { return _country; }
            set { _country = value; }
        }

        /// <summary>
        /// Because league is required, it is written even when it is 0. TwosComplement on a uint is
        /// a plain varint: 5 takes one byte and 200 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"league", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint league
        {
            get { return _league; }
            set { _league = value; }
        }
        #region IExtensible
        /// <summary>
        /// With createIfMissing false, this returns the current store, which stays null until an
        /// unrecognised field has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
