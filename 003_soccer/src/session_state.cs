#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"session_state")]
    public partial class session_state : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The wire carries each ProtoEnum Value, not the member name, so a Value must not change.
        /// The numbering starts at 1, which means a new session_state holds 0 in
        /// current_game_state, and 0 is none of the named states until something assigns one.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"current_game_state_enum")]
        public enum current_game_state_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"logged_in_pending_save", Value = 1)]
            logged_in_pending_save = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"display_toc_disabled", Value = 2)]
            display_toc_disabled = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"logged_in_no_team", Value = 3)]
            logged_in_no_team = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"logged_in_has_team", Value = 4)]
            logged_in_has_team = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"rejected", Value = 5)]
            rejected = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"enter_pin", Value = 6)]
            enter_pin = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"finished", Value = 7)]
            finished = 7,
        }

        /// <summary>
        /// Also starts at 1, so daily_bonus_type holds 0, which is not a named member, until it is
        /// assigned.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"daily_bonus_enum")]
        public enum daily_bonus_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"daily_bonus_1", Value = 1)]
            daily_bonus_1 = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"daily_bonus_2", Value = 2)]
            daily_bonus_2 = 2,
        }

        /// <summary>
        /// Every property is a plain pass-through to its field. No value is checked, so null,
        /// negative and out-of-range values are all stored as given.
        /// </summary>
        private int _latest_configuration;
        private soccer.session_state.current_game_state_enum _current_game_state;
        private string _user_id;
        private string _user_display_name;
        private ulong _user_coins;
        private int _user_xp;
        private int _user_level;
        /// <summary>
        /// Must stay equal to the DefaultValue("") on the property. protobuf-net does not write an
        /// optional member whose value equals its DefaultValue, so the reader falls back to its own
        /// initializer. If the two disagreed, a value equal to the attribute would come back as the
        /// initializer instead.
        /// </summary>
        private string _authentication_token = "";
        private soccer.free_coins_bonus _free_coins_bonus;
        private int _games_won;
        private int _tournaments_won;
        private int _goals_scored;
        private int _win_streak;
        private int _loss_streak;
        private ulong _user_bucks;
        private bool _is_paying_customer;
        private int _setting_accept_challenges;
        private soccer.user_info_update _facebook_bonus;
        private soccer.user_info_update _upgrade_bonus;
        private bool _is_client_update_available;
        /// <summary>
        /// Kept equal to DefaultValue(default(int)) for the same reason as the other optional
        /// initializers: a value equal to the default is never written.
        /// </summary>
        private int _facebook_referrals_remaining = default(int);
        private soccer.user_info_update _mobile_bonus;
        private bool _is_upgrade_bonus_already_paid = false;
        private soccer.user_info_update _comeback_bonus;
        private soccer.ongoing_game _ongoing_game;
        private soccer.tournament_state _ongoing_tournament;
        private long _secs_until_next_free_bonus_spin;
        private string _new_items;
        private soccer.session_state.daily_bonus_enum _daily_bonus_type;
        private int _daily_bonus_quantity;
        private soccer.tutorial_shown _tutorial_data;
        private soccer.leaderboard_result_info_list _leaderboard_result_data;
        private uint _seconds_to_competition_end;
        private uint _competition_id;
        private uint _current_league;
        private ulong _session_id;
        private int _best_win_streak;
        private string _best_ad;
        private string _best_shots;
        private bool _is_first_login_ever = false;
        private soccer.career_status_data _career_status;
        private soccer.shop_cards _shop_card_data;
        private string _server_props;
        /// <summary>
        /// Explicit null matches DefaultValue(null). A null message is not written, and an absent
        /// one reads back as null.
        /// </summary>
        private soccer.cup_event_status_data _cup_event_status = null;
        /// <summary>
        /// Matches DefaultValue(default(ulong)). A zero timestamp is not written, so zero and
        /// absent read back the same.
        /// </summary>
        private ulong _server_timestamp = default(ulong);
        private soccer.seasonal_leaderboard_result _seasonal_leaderboard_result_data = null;
        private soccer.seasonal_leaderboard_registration _seasonal_leaderboard_registration_data = null;
        private ulong _seasonal_leaderboard_timestamp = default(ulong);
        private soccer.cup_event_visible_data _cup_event_visibility = null;
        private string _country_code = "";
        private soccer.video_ads _video_ads_status = null;
        private bool _rate_it_enabled = false;
        private string _alternate_token = "";
        private bool _using_alternate_token = false;
        private soccer.lucky_shot _lucky_shot_status = null;
        private soccer.welcome_bonus _welcome_bonus_data = null;
        private soccer.shop_deal_status _new_shop_deal_status = null;
        private string _equipment_selected_slots = "";

        /// <summary>
        /// Holds the unknown fields handed out by GetExtensionObject below. It starts null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Used by the ISerializable constructor through this(). The body is empty, so a new
        /// instance's state comes only from the field initializers: empty lists, "" in the optional
        /// strings, and null or zero everywhere else.
        /// </summary>
        public session_state() { }

        protected session_state(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Runs when the object is rebuilt through ISerializable. Chaining to this() means
            // every field initializer has already run, so the optional strings start as "" and
            // every list starts empty. Merge then fills in only the fields present in the stored
            // bytes. Protobuf merge appends repeated fields to the existing lists instead of
            // replacing them, so merging into an instance that is already populated would
            // duplicate list entries.
            global::ProtoBuf.Serializer.Merge<session_state>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the protobuf encoding into the SerializationInfo. The constructor above reads
            // it back with the same type argument, so the two must change together or a round trip
            // loses data.
            global::ProtoBuf.Serializer.Serialize<session_state>(info, this);
        }

        /// <summary>
        /// Tag numbers identify each member on the wire; names and declaration order do not.
        /// Changing or reusing a number breaks reading bytes written with the current numbering.
        /// Members marked IsRequired are written even when they hold 0, false or their type
        /// default, so a reader always receives them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"latest_configuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int latest_configuration
        {
            get { return _latest_configuration; }
            set { _latest_configuration = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"current_game_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.session_state.current_game_state_enum current_game_state
        {
            get { return _current_game_state; }
            set { _current_game_state = value; }
        }

        /// <summary>
        /// This string has no initializer, so it is null on an instance created with new even
        /// though it is marked required. The same holds for every other required string and message
        /// member without an initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"user_display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_display_name
        {
            get { return _user_display_name; }
            set { _user_display_name = value; }
        }

        /// <summary>
        /// TwosComplement on an unsigned type is a plain base-128 varint. For example, 300 coins
        /// encode as the two bytes 0xAC 0x02, and values near ulong.MaxValue take ten bytes. No
        /// overflow check happens here, so any arithmetic on coins is the caller's concern.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"user_coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong user_coins
        {
            get { return _user_coins; }
            set { _user_coins = value; }
        }

        /// <summary>
        /// Signed ints use plain varints, not ZigZag. A negative value such as -1 is sign-extended
        /// to 64 bits and takes ten bytes, while 0 to 127 take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"user_xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_xp
        {
            get { return _user_xp; }
            set { _user_xp = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"user_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_level
        {
            get { return _user_level; }
            set { _user_level = value; }
        }

        /// <summary>
        /// Optional with DefaultValue(""). A token equal to the default is not written, so a reader
        /// cannot tell an explicitly empty token from a missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"authentication_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string authentication_token
        {
            get { return _authentication_token; }
            set { _authentication_token = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"free_coins_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.free_coins_bonus free_coins_bonus
        {
            get { return _free_coins_bonus; }
            set { _free_coins_bonus = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"games_won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int games_won
        {
            get { return _games_won; }
            set { _games_won = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"tournaments_won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tournaments_won
        {
            get { return _tournaments_won; }
            set { _tournaments_won = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"goals_scored", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goals_scored
        {
            get { return _goals_scored; }
            set { _goals_scored = value; }
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name = @"win_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int win_streak
        {
            get { return _win_streak; }
            set { _win_streak = value; }
        }

        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name = @"loss_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int loss_streak
        {
            get { return _loss_streak; }
            set { _loss_streak = value; }
        }

        /// <summary>
        /// The lists are readonly and have no setter. Callers change their contents in place, and
        /// the reference is never null. Without IsPacked, each element is written with its own tag.
        /// An empty list writes nothing and reads back as an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievements = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(26, Name = @"achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievements
        {
            get { return _achievements; }
        }

        /// <summary>
        /// products and purchase_history share the element type product_info but are independent
        /// lists. Adding to one never affects the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.product_info> _products = new global::System.Collections.Generic.List<soccer.product_info>();
        [global::ProtoBuf.ProtoMember(27, Name = @"products", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.product_info> products
        {
            get { return _products; }
        }

        private readonly global::System.Collections.Generic.List<soccer.tier_info> _tier_population = new global::System.Collections.Generic.List<soccer.tier_info>();
        [global::ProtoBuf.ProtoMember(28, Name = @"tier_population", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.tier_info> tier_population
        {
            get { return _tier_population; }
        }

        private readonly global::System.Collections.Generic.List<soccer.tier_info> _tournament_tier_population = new global::System.Collections.Generic.List<soccer.tier_info>();
        [global::ProtoBuf.ProtoMember(29, Name = @"tournament_tier_population", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.tier_info> tournament_tier_population
        {
            get { return _tournament_tier_population; }
        }

        [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name = @"user_bucks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong user_bucks
        {
            get { return _user_bucks; }
            set { _user_bucks = value; }
        }

        /// <summary>
        /// A required bool is written as a one-byte varint even when it is false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name = @"is_paying_customer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_paying_customer
        {
            get { return _is_paying_customer; }
            set { _is_paying_customer = value; }
        }

        [global::ProtoBuf.ProtoMember(39, IsRequired = true, Name = @"setting_accept_challenges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int setting_accept_challenges
        {
            get { return _setting_accept_challenges; }
            set { _setting_accept_challenges = value; }
        }

        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"facebook_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.user_info_update facebook_bonus
        {
            get { return _facebook_bonus; }
            set { _facebook_bonus = value; }
        }

        [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name = @"upgrade_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.user_info_update upgrade_bonus
        {
            get { return _upgrade_bonus; }
            set { _upgrade_bonus = value; }
        }

        [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name = @"is_client_update_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_client_update_available
        {
            get { return _is_client_update_available; }
            set { _is_client_update_available = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.referral_reward_info> _facebook_referral_rewards = new global::System.Collections.Generic.List<soccer.referral_reward_info>();
        [global::ProtoBuf.ProtoMember(43, Name = @"facebook_referral_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.referral_reward_info> facebook_referral_rewards
        {
            get { return _facebook_referral_rewards; }
        }

        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"facebook_referrals_remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int facebook_referrals_remaining
        {
            get { return _facebook_referrals_remaining; }
            set { _facebook_referrals_remaining = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.mission_timings> _ongoing_missions = new global::System.Collections.Generic.List<soccer.mission_timings>();
        [global::ProtoBuf.ProtoMember(45, Name = @"ongoing_missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.mission_timings> ongoing_missions
        {
            get { return _ongoing_missions; }
        }

        [global::ProtoBuf.ProtoMember(46, IsRequired = true, Name = @"mobile_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.user_info_update mobile_bonus
        {
            get { return _mobile_bonus; }
            set { _mobile_bonus = value; }
        }

        /// <summary>
        /// Optional bool defaulting to false. Only true is written, so absence on the wire reads
        /// back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"is_upgrade_bonus_already_paid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_upgrade_bonus_already_paid
        {
            get { return _is_upgrade_bonus_already_paid; }
            set { _is_upgrade_bonus_already_paid = value; }
        }

        [global::ProtoBuf.ProtoMember(48, IsRequired = true, Name = @"comeback_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.user_info_update comeback_bonus
        {
            get { return _comeback_bonus; }
            set { _comeback_bonus = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.bonus_info> _bonuses_handed_out = new global::System.Collections.Generic.List<soccer.bonus_info>();
        [global::ProtoBuf.ProtoMember(50, Name = @"bonuses_handed_out", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.bonus_info> bonuses_handed_out
        {
            get { return _bonuses_handed_out; }
        }

        [global::ProtoBuf.ProtoMember(52, IsRequired = true, Name = @"ongoing_game", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.ongoing_game ongoing_game
        {
            get { return _ongoing_game; }
            set { _ongoing_game = value; }
        }

        [global::ProtoBuf.ProtoMember(53, IsRequired = true, Name = @"ongoing_tournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.tournament_state ongoing_tournament
        {
            get { return _ongoing_tournament; }
            set { _ongoing_tournament = value; }
        }

        /// <summary>
        /// Signed and plain varint, so a negative count costs ten bytes on the wire. Nothing here
        /// keeps the value at or above zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, IsRequired = true, Name = @"secs_until_next_free_bonus_spin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long secs_until_next_free_bonus_spin
        {
            get { return _secs_until_next_free_bonus_spin; }
            set { _secs_until_next_free_bonus_spin = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.gifting_exchange> _last_sent_gifts = new global::System.Collections.Generic.List<soccer.gifting_exchange>();
        [global::ProtoBuf.ProtoMember(55, Name = @"last_sent_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.gifting_exchange> last_sent_gifts
        {
            get { return _last_sent_gifts; }
        }

        private readonly global::System.Collections.Generic.List<soccer.gifting_exchange> _last_sent_gift_requests = new global::System.Collections.Generic.List<soccer.gifting_exchange>();
        [global::ProtoBuf.ProtoMember(56, Name = @"last_sent_gift_requests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.gifting_exchange> last_sent_gift_requests
        {
            get { return _last_sent_gift_requests; }
        }

        private readonly global::System.Collections.Generic.List<soccer.gifting_exchange> _last_received_gifts = new global::System.Collections.Generic.List<soccer.gifting_exchange>();
        [global::ProtoBuf.ProtoMember(57, Name = @"last_received_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.gifting_exchange> last_received_gifts
        {
            get { return _last_received_gifts; }
        }

        private readonly global::System.Collections.Generic.List<soccer.gifting_exchange> _last_received_gift_requests = new global::System.Collections.Generic.List<soccer.gifting_exchange>();
        [global::ProtoBuf.ProtoMember(58, Name = @"last_received_gift_requests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.gifting_exchange> last_received_gift_requests
        {
            get { return _last_received_gift_requests; }
        }

        private readonly global::System.Collections.Generic.List<soccer.customization_info> _equipped_items = new global::System.Collections.Generic.List<soccer.customization_info>();
        [global::ProtoBuf.ProtoMember(59, Name = @"equipped_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.customization_info> equipped_items
        {
            get { return _equipped_items; }
        }

        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"new_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string new_items
        {
            get { return _new_items; }
            set { _new_items = value; }
        }

        [global::ProtoBuf.ProtoMember(61, IsRequired = true, Name = @"daily_bonus_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.session_state.daily_bonus_enum daily_bonus_type
        {
            get { return _daily_bonus_type; }
            set { _daily_bonus_type = value; }
        }

        [global::ProtoBuf.ProtoMember(62, IsRequired = true, Name = @"daily_bonus_quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int daily_bonus_quantity
        {
            get { return _daily_bonus_quantity; }
            set { _daily_bonus_quantity = value; }
        }

        [global::ProtoBuf.ProtoMember(63, IsRequired = true, Name = @"tutorial_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.tutorial_shown tutorial_data
        {
            get { return _tutorial_data; }
            set { _tutorial_data = value; }
        }

        [global::ProtoBuf.ProtoMember(65, IsRequired = true, Name = @"leaderboard_result_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.leaderboard_result_info_list leaderboard_result_data
        {
            get { return _leaderboard_result_data; }
            set { _leaderboard_result_data = value; }
        }

        /// <summary>
        /// uint values are plain varints that take one to five bytes. For example, 3600 takes two
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = true, Name = @"seconds_to_competition_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seconds_to_competition_end
        {
            get { return _seconds_to_competition_end; }
            set { _seconds_to_competition_end = value; }
        }

        [global::ProtoBuf.ProtoMember(67, IsRequired = true, Name = @"competition_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint competition_id
        {
            get { return _competition_id; }
            set { _competition_id = value; }
        }

        [global::ProtoBuf.ProtoMember(68, IsRequired = true, Name = @"current_league", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint current_league
        {
            get { return _current_league; }
            set { _current_league = value; }
        }

        /// <summary>
        /// A ulong varint takes up to ten bytes. Like every other member, the value is stored
        /// without checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = true, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }

        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name = @"best_win_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int best_win_streak
        {
            get { return _best_win_streak; }
            set { _best_win_streak = value; }
        }

        [global::ProtoBuf.ProtoMember(71, IsRequired = true, Name = @"best_ad", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string best_ad
        {
            get { return _best_ad; }
            set { _best_ad = value; }
        }

        [global::ProtoBuf.ProtoMember(72, IsRequired = true, Name = @"best_shots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string best_shots
        {
            get { return _best_shots; }
            set { _best_shots = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.abtest_registration> _user_abtests = new global::System.Collections.Generic.List<soccer.abtest_registration>();
        [global::ProtoBuf.ProtoMember(73, Name = @"user_abtests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.abtest_registration> user_abtests
        {
            get { return _user_abtests; }
        }

        /// <summary>
        /// Only true is written. A reader that never sees this field gets false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"is_first_login_ever", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_first_login_ever
        {
            get { return _is_first_login_ever; }
            set { _is_first_login_ever = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.product_info> _purchase_history = new global::System.Collections.Generic.List<soccer.product_info>();
        [global::ProtoBuf.ProtoMember(75, Name = @"purchase_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.product_info> purchase_history
        {
            get { return _purchase_history; }
        }

        private readonly global::System.Collections.Generic.List<soccer.setting> _settings = new global::System.Collections.Generic.List<soccer.setting>();
        [global::ProtoBuf.ProtoMember(76, Name = @"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.setting> settings
        {
            get { return _settings; }
        }

        [global::ProtoBuf.ProtoMember(77, IsRequired = true, Name = @"career_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.career_status_data career_status
        {
            get { return _career_status; }
            set { _career_status = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.customization_info> _back_writing = new global::System.Collections.Generic.List<soccer.customization_info>();
        [global::ProtoBuf.ProtoMember(78, Name = @"back_writing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.customization_info> back_writing
        {
            get { return _back_writing; }
        }

        private readonly global::System.Collections.Generic.List<soccer.user_timed_bag> _user_timed_bags = new global::System.Collections.Generic.List<soccer.user_timed_bag>();
        [global::ProtoBuf.ProtoMember(79, Name = @"user_timed_bags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.user_timed_bag> user_timed_bags
        {
            get { return _user_timed_bags; }
        }

        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name = @"shop_card_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.shop_cards shop_card_data
        {
            get { return _shop_card_data; }
            set { _shop_card_data = value; }
        }

        [global::ProtoBuf.ProtoMember(81, IsRequired = true, Name = @"server_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_props
        {
            get { return _server_props; }
            set { _server_props = value; }
        }

        /// <summary>
        /// Holds plain ints in their own list. Because each list is separate, an id can sit in both
        /// achievements and achievements_to_collect, and nothing here removes it from one when it
        /// is added to the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievements_to_collect = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(82, Name = @"achievements_to_collect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievements_to_collect
        {
            get { return _achievements_to_collect; }
        }

        /// <summary>
        /// Optional message. It is null unless the field was present in the bytes, so code reading
        /// it has to handle null. The same applies to every member marked DefaultValue(null) below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"cup_event_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.cup_event_status_data cup_event_status
        {
            get { return _cup_event_status; }
            set { _cup_event_status = value; }
        }

        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"server_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong server_timestamp
        {
            get { return _server_timestamp; }
            set { _server_timestamp = value; }
        }

        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"seasonal_leaderboard_result_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.seasonal_leaderboard_result seasonal_leaderboard_result_data
        {
            get { return _seasonal_leaderboard_result_data; }
            set { _seasonal_leaderboard_result_data = value; }
        }

        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"seasonal_leaderboard_registration_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.seasonal_leaderboard_registration seasonal_leaderboard_registration_data
        {
            get { return _seasonal_leaderboard_registration_data; }
            set { _seasonal_leaderboard_registration_data = value; }
        }

        /// <summary>
        /// Optional and not written while zero. An absent value and zero cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"seasonal_leaderboard_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong seasonal_leaderboard_timestamp
        {
            get { return _seasonal_leaderboard_timestamp; }
            set { _seasonal_leaderboard_timestamp = value; }
        }

        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"cup_event_visibility", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.cup_event_visible_data cup_event_visibility
        {
            get { return _cup_event_visibility; }
            set { _cup_event_visibility = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.subsystem_auth_token> _subsystem_auth_token_data = new global::System.Collections.Generic.List<soccer.subsystem_auth_token>();
        [global::ProtoBuf.ProtoMember(89, Name = @"subsystem_auth_token_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.subsystem_auth_token> subsystem_auth_token_data
        {
            get { return _subsystem_auth_token_data; }
        }

        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }

        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"video_ads_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads video_ads_status
        {
            get { return _video_ads_status; }
            set { _video_ads_status = value; }
        }

        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"rate_it_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool rate_it_enabled
        {
            get { return _rate_it_enabled; }
            set { _rate_it_enabled = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.kv_map> _user_kv_map = new global::System.Collections.Generic.List<soccer.kv_map>();
        [global::ProtoBuf.ProtoMember(93, Name = @"user_kv_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.kv_map> user_kv_map
        {
            get { return _user_kv_map; }
        }

        /// <summary>
        /// Optional string with the same default rule as country_code. It is independent of
        /// authentication_token and using_alternate_token; nothing in this class keeps the three
        /// consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"alternate_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string alternate_token
        {
            get { return _alternate_token; }
            set { _alternate_token = value; }
        }

        /// <summary>
        /// Only true is written, and nothing here ties this flag to alternate_token holding a
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"using_alternate_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool using_alternate_token
        {
            get { return _using_alternate_token; }
            set { _using_alternate_token = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.content_management_system_registration> _content_management_system = new global::System.Collections.Generic.List<soccer.content_management_system_registration>();
        [global::ProtoBuf.ProtoMember(96, Name = @"content_management_system", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.content_management_system_registration> content_management_system
        {
            get { return _content_management_system; }
        }

        /// <summary>
        /// A list of wrapped entries that exists alongside the single cup_event_status member. The
        /// two are stored independently, and setting one never changes the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.cup_event_wrapped_data> _cup_event_status_list = new global::System.Collections.Generic.List<soccer.cup_event_wrapped_data>();
        [global::ProtoBuf.ProtoMember(97, Name = @"cup_event_status_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.cup_event_wrapped_data> cup_event_status_list
        {
            get { return _cup_event_status_list; }
        }

        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = @"lucky_shot_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.lucky_shot lucky_shot_status
        {
            get { return _lucky_shot_status; }
            set { _lucky_shot_status = value; }
        }

        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = @"welcome_bonus_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.welcome_bonus welcome_bonus_data
        {
            get { return _welcome_bonus_data; }
            set { _welcome_bonus_data = value; }
        }

        /// <summary>
        /// Tags jump from 99 to 107. This class declares nothing in between, so fields arriving
        /// with those numbers go to the extension object and are not dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"new_shop_deal_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shop_deal_status new_shop_deal_status
        {
            get { return _new_shop_deal_status; }
            set { _new_shop_deal_status = value; }
        }

        /// <summary>
        /// Optional string defaulting to "". Values equal to the default are omitted on write, so
        /// it reads back as "" when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"equipment_selected_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string equipment_selected_slots
        {
            get { return _equipment_selected_slots; }
            set { _equipment_selected_slots = value; }
        }
        #region IExtensible
        /// <summary>
        /// Keeps fields whose tag numbers this class does not declare, so data written with a wider
        /// contract survives being read and written again here. When createIfMissing is false,
        /// extensionObject can remain null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
