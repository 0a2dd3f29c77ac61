#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"goalkeeper_outcome")]
    public partial class goalkeeper_outcome : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Required members (tags 1 to 8) have no initializer because protobuf-net writes them on
        /// every serialize without comparing them to a default; the vector ones start null and the
        /// value types start at zero or false until assigned.
        /// </summary>
        private vector _target;
        private bool _ball_saved;
        private double _timestamp;
        private int _animation_id;
        private vector _delta_movement;
        private double _speed;
        private bool _mirrored;
        private int _hitbox_id;
        /// <summary>
        /// Optional tag 9; the initializer equals the DefaultValue on the property, so an untouched
        /// player_id is not written, and a reader that finds tag 9 absent keeps this same initial
        /// value.
        /// </summary>
        private string _player_id = "";
        /// <summary>
        /// Optional vectors default to null, and a null member is simply not written, so readers
        /// get null back for any of these that the sender left unset and need a null check before
        /// use.
        /// </summary>
        private vector _start_pos = null;
        private vector _end_pos = null;
        /// <summary>
        /// Example for the optional doubles: duration 0.0 equals DefaultValue(default(double)), so
        /// tag 12 is skipped and the reader keeps 0.0 from this initializer; if the initializer
        /// became 1.0 while the attribute stayed 0.0, a sent 0.0 would be skipped and arrive as
        /// 1.0.
        /// </summary>
        private double _duration = default(double);
        private double _length = default(double);
        private vector _pt_start = null;
        private vector _pt_end = null;
        private double _ball_eta = default(double);
        private double _time = default(double);
        private double _extra_time = default(double);
        private double _last_shot_strength = default(double);
        private vector _last_shot_final_target = null;
        /// <summary>
        /// Optional ints default to 0 and are omitted at 0; with TwosComplement a value such as 3
        /// costs one varint byte, while a negative index is sign-extended and takes ten bytes.
        /// </summary>
        private int _last_shot_pos_index = default(int);
        private int _last_shot_trick_index = default(int);
        private vector _goalkeeper_pos = null;
        private vector _perfect_plunge_target = null;

        /// <summary>
        /// Storage for fields whose tags this class does not declare; it stays null until
        /// protobuf-net asks for it with createIfMissing set, so messages without unknown tags
        /// allocate nothing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Runs the field initializers, which supply the values that optional tags fall back to
        /// when they are absent from the input.
        /// </summary>
        public goalkeeper_outcome() { }

        /// <summary>
        /// Chains to this() so optional defaults are in place first, then Merge decodes the
        /// protobuf payload carried in info and overwrites only the members that payload contains.
        /// </summary>
        protected goalkeeper_outcome(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<goalkeeper_outcome>(info, this);
        }
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through ISerializable; it
        /// writes the message as protobuf into info, and it must stay in step with the constructor
        /// above, which reads that same payload back.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<goalkeeper_outcome>(info, this);
        }


        /// <summary>
        /// Tag 1 identifies this member on the wire, not the name target, so renaming the property
        /// keeps old data readable, while changing the number does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public vector target
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// Required, so false is written explicitly rather than being skipped as a default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ball_saved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool ball_saved
        {
            get { return _ball_saved; }
            set { _ball_saved = value; }
        }

        /// <summary>
        /// Required tag 3; like the other required doubles it is emitted even when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Varint encoded: an animation_id of 5 takes one byte and 300 takes two, while −1 takes
        /// ten because TwosComplement sign-extends negatives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"animation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int animation_id
        {
            get { return _animation_id; }
            set { _animation_id = value; }
        }

        /// <summary>
        /// Required vector at tag 5; it starts null and stays null unless assigned or read from
        /// input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"delta_movement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public vector delta_movement
        {
            get { return _delta_movement; }
            set { _delta_movement = value; }
        }

        /// <summary>
        /// Required tag 6, emitted on every write whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        /// <summary>
        /// Required bool at tag 7; false is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"mirrored", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool mirrored
        {
            get { return _mirrored; }
            set { _mirrored = value; }
        }

        /// <summary>
        /// Varint encoded like animation_id; non-negative ids keep the encoding short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"hitbox_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hitbox_id
        {
            get { return _hitbox_id; }
            set { _hitbox_id = value; }
        }

        /// <summary>
        /// First optional member; every tag from 9 to 24 appears on the wire only when its value
        /// differs from the DefaultValue declared beside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        /// <summary>
        /// Omitted while null; a reader that gets no tag 10 keeps the null initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"start_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector start_pos
        {
            get { return _start_pos; }
            set { _start_pos = value; }
        }

        /// <summary>
        /// Same null-means-absent rule as start_pos, at tag 11.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"end_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector end_pos
        {
            get { return _end_pos; }
            set { _end_pos = value; }
        }

        /// <summary>
        /// Skipped at 0.0; see the worked example on the backing field for why the attribute and
        /// the initializer must agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        /// <summary>
        /// Optional double at tag 13, skipped while 0.0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// Tag 14 vector; null means it is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"pt_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector pt_start
        {
            get { return _pt_start; }
            set { _pt_start = value; }
        }

        /// <summary>
        /// Tag 15 vector, absent on the wire while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"pt_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector pt_end
        {
            get { return _pt_end; }
            set { _pt_end = value; }
        }

        /// <summary>
        /// Optional tag 16; a value of exactly 0.0 cannot be told apart from a sender that never
        /// set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"ball_eta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double ball_eta
        {
            get { return _ball_eta; }
            set { _ball_eta = value; }
        }

        /// <summary>
        /// Optional tag 17, omitted at 0.0 and read back as 0.0 when missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Optional double at tag 18; its name matches the extra_time class below, but the two are
        /// unrelated on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"extra_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double extra_time
        {
            get { return _extra_time; }
            set { _extra_time = value; }
        }

        /// <summary>
        /// Optional tag 19, skipped while 0.0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"last_shot_strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double last_shot_strength
        {
            get { return _last_shot_strength; }
            set { _last_shot_strength = value; }
        }

        /// <summary>
        /// Tag 20 vector; absent while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"last_shot_final_target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector last_shot_final_target
        {
            get { return _last_shot_final_target; }
            set { _last_shot_final_target = value; }
        }

        /// <summary>
        /// Optional int at tag 21; 0 is not written, so a real index of 0 and an unset index arrive
        /// identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"last_shot_pos_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_shot_pos_index
        {
            get { return _last_shot_pos_index; }
            set { _last_shot_pos_index = value; }
        }

        /// <summary>
        /// Same default-zero omission as last_shot_pos_index, at tag 22.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"last_shot_trick_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_shot_trick_index
        {
            get { return _last_shot_trick_index; }
            set { _last_shot_trick_index = value; }
        }

        /// <summary>
        /// Tag 23 vector; null means absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"goalkeeper_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector goalkeeper_pos
        {
            get { return _goalkeeper_pos; }
            set { _goalkeeper_pos = value; }
        }

        /// <summary>
        /// Last declared tag, 24; a new member needs a number not used here, or any number above
        /// 24.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"perfect_plunge_target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public vector perfect_plunge_target
        {
            get { return _perfect_plunge_target; }
            set { _perfect_plunge_target = value; }
        }
        #region IExtensible
        /// <summary>
        /// Passes the field by reference so the library helper can create and store the extension
        /// buffer on first use when createIfMissing is true; with false and nothing stored it
        /// returns null without allocating.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"extra_time")]
    public partial class extra_time : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Sole member, required and with no initializer, so it starts at 0 and is written even at
        /// 0.
        /// </summary>
        private int _time_extra;

        /// <summary>
        /// Unknown-tag storage, created lazily the same way as in goalkeeper_outcome.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Leaves time_extra at 0 until set or read.
        /// </summary>
        public extra_time() { }

        /// <summary>
        /// Merges the protobuf payload from info into a freshly constructed instance.
        /// </summary>
        protected extra_time(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<extra_time>(info, this);
        }
        /// <summary>
        /// Writes the message into info as protobuf; paired with the constructor above.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<extra_time>(info, this);
        }

        /// <summary>
        /// Varint at tag 1; always emitted, so a 0 is still present on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"time_extra", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int time_extra
        {
            get { return _time_extra; }
            set { _time_extra = value; }
        }
        #region IExtensible
        /// <summary>
        /// Same lazy creation as the other classes; it differs from them only in using the fully
        /// qualified global:: form.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bag_request")]
    public partial class bag_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// No initializer, so type starts as bag_type.common, the member with value 0; being
        /// required, it is written even when common.
        /// </summary>
        private soccer.bag_request.bag_type _type;

        /// <summary>
        /// Nested enum; each ProtoEnum Value is the number written on the wire, so renumbering a
        /// member changes how existing data decodes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"bag_type")]
        public enum bag_type
        {

            /// <summary>
            /// Value 0 doubles as the C# default for any bag_type field that is never assigned.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"common", Value = 0)]
            common = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"premium", Value = 1)]
            premium = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"vip", Value = 2)]
            vip = 2,
        }

        /// <summary>
        /// Separate nested enum for the page, with its own numbering unrelated to bag_type.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"page_type")]
        public enum page_type
        {

            /// <summary>
            /// skill is value 0 and also the declared default of page below.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"skill", Value = 0)]
            skill = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"bags", Value = 1)]
            bags = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"incentivizer", Value = 2)]
            incentivizer = 2,
        }

        /// <summary>
        /// Initialized to skill to match the DefaultValue on page: with page = bags, tag 2 is
        /// written as varint 1; with page = skill, tag 2 is omitted and the reader gets skill from
        /// this initializer.
        /// </summary>
        private soccer.bag_request.page_type _page = soccer.bag_request.page_type.skill;

        /// <summary>
        /// Lazily created holder for tags this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Sets page to skill through the initializer; type is left at common.
        /// </summary>
        public bag_request() { }

        /// <summary>
        /// Chains to this() so page is skill before Merge applies whatever tags info carries.
        /// </summary>
        protected bag_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bag_request>(info, this);
        }
        /// <summary>
        /// Serializes through protobuf-net into info; must stay paired with the constructor above.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bag_request>(info, this);
        }

        /// <summary>
        /// Required enum at tag 1, encoded as a varint of the enum's numeric value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.bag_request.bag_type type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Optional enum at tag 2; only non-skill values reach the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.bag_request.page_type.skill)]
        public soccer.bag_request.page_type page
        {
            get { return _page; }
            set { _page = value; }
        }
        #region IExtensible
        /// <summary>
        /// Creates extension storage on demand when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"item_won")]
    public partial class item_won : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Two required ints with no initializer; both are always written, zeros included.
        /// </summary>
        private int _items_id;
        private int _quantity;
        /// <summary>
        /// Optional and zero by default; a zero duplicate_id is not written, so readers cannot tell
        /// "sent as 0" from "not sent".
        /// </summary>
        private int _duplicate_id = default(int);

        /// <summary>
        /// Extension storage, null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public item_won() { }

        /// <summary>
        /// Initial zeros are overwritten by whatever tags info provides.
        /// </summary>
        protected item_won(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<item_won>(info, this);
        }
        /// <summary>
        /// Writes items_id, quantity and, when non-zero, duplicate_id into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<item_won>(info, this);
        }

        /// <summary>
        /// Tag 1, varint encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"items_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int items_id
        {
            get { return _items_id; }
            set { _items_id = value; }
        }

        /// <summary>
        /// Tag 2; a quantity of 0 is still written because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        /// <summary>
        /// Tag 3, skipped when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"duplicate_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int duplicate_id
        {
            get { return _duplicate_id; }
            set { _duplicate_id = value; }
        }
        #region IExtensible
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bag_response")]
    public partial class bag_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Readonly with a get-only property, so the list is never null and never replaced;
        /// protobuf-net adds decoded elements to this existing list, so merging into an instance
        /// that already holds items appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.item_won> _items_won = new global::System.Collections.Generic.List<soccer.item_won>();
        /// <summary>
        /// Repeated tag 1: each item_won goes out as its own length-delimited entry, and an empty
        /// list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"items_won", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.item_won> items_won
        {
            get { return _items_won; }
        }

        /// <summary>
        /// Kept separate from items_won under tag 3, with the same append-on-merge behaviour.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.item_won> _vip_items_won = new global::System.Collections.Generic.List<soccer.item_won>();
        [global::ProtoBuf.ProtoMember(3, Name = @"vip_items_won", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.item_won> vip_items_won
        {
            // Callers change contents through this reference; there is no setter.
            get { return _vip_items_won; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The three lists come from their field initializers, so a new response starts with all of
        /// them empty.
        /// </summary>
        public bag_response() { }

        /// <summary>
        /// Chains to this() so the lists exist before Merge appends the repeated entries from info.
        /// </summary>
        protected bag_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bag_response>(info, this);
        }
        /// <summary>
        /// Serializes all three repeated members into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bag_response>(info, this);
        }

        /// <summary>
        /// Declared after the constructors but tagged 2, between items_won and vip_items_won;
        /// protobuf-net emits fields in tag order, so its position in the source does not matter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<product_info> _products = new global::System.Collections.Generic.List<product_info>();
        /// <summary>
        /// Repeated product_info entries; nothing is written when the list is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"products", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<product_info> products
        {
            get { return _products; }
        }
        #region IExtensible
        /// <summary>
        /// Unknown tags from a response are kept here, created on demand.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_user_info")]
    public partial class m_user_info : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Required strings with no initializer, so both start null until assigned or read.
        /// </summary>
        private string _user_id;
        private string _display_name;
        /// <summary>
        /// Optional level, defaulting to 0 and omitted at 0.
        /// </summary>
        private int _level = default(int);

        /// <summary>
        /// Extension storage for unrecognised tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Leaves both strings null and level at 0.
        /// </summary>
        public m_user_info() { }

        /// <summary>
        /// Merges the protobuf payload in info over those initial values.
        /// </summary>
        protected m_user_info(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<m_user_info>(info, this);
        }
        /// <summary>
        /// Writes the record into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<m_user_info>(info, this);
        }

        /// <summary>
        /// Tag 1 string, written on every serialize.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// Tag 2 string, also required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }

        /// <summary>
        /// Tag 3; a reader sees 0 both when level was 0 and when it was never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        #region IExtensible
        /// <summary>
        /// Lazy extension storage, as in the other contracts.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bot_match_start")]
    public partial class bot_match_start : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Three required strings, type, motivation and match_id, start null until assigned.
        /// </summary>
        private string _type;
        private string _motivation;
        private string _match_id;
        /// <summary>
        /// Optional string whose initializer matches its DefaultValue, so an untouched value is
        /// left off the wire.
        /// </summary>
        private string _weather_condition = "";
        /// <summary>
        /// Optional int, omitted at 0.
        /// </summary>
        private int _position_pattern = default(int);
        /// <summary>
        /// Optional nested message: while null, tag 7 is absent and the reader also ends up with
        /// null.
        /// </summary>
        private soccer.m_user_info _m_user_info_data = null;

        /// <summary>
        /// Extension storage, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Runs the initializers, including the one for career_stage, which is declared further
        /// down.
        /// </summary>
        public bot_match_start() { }

        /// <summary>
        /// Merges info into an instance whose optional members already hold their defaults.
        /// </summary>
        protected bot_match_start(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bot_match_start>(info, this);
        }
        /// <summary>
        /// Writes the match-start message into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bot_match_start>(info, this);
        }

        /// <summary>
        /// Required string at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Required string at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"motivation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string motivation
        {
            get { return _motivation; }
            set { _motivation = value; }
        }

        /// <summary>
        /// Declared among the properties rather than with the other fields; its tag 3 sits between
        /// required tags 2 and 4, and since layout follows tag numbers, the placement has no
        /// effect.
        /// </summary>
        private int _career_stage = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"career_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career_stage
        {
            get { return _career_stage; }
            set { _career_stage = value; }
        }

        /// <summary>
        /// Required tag 4; the same match_id name appears at tag 12 in bot_match_end.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }

        /// <summary>
        /// Tag 5, written only when it differs from the declared default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"weather_condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string weather_condition
        {
            get { return _weather_condition; }
            set { _weather_condition = value; }
        }

        /// <summary>
        /// Tag 6, skipped at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"position_pattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position_pattern
        {
            get { return _position_pattern; }
            set { _position_pattern = value; }
        }

        /// <summary>
        /// Tag 7 holds a full m_user_info as an embedded message when set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_user_info_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.m_user_info m_user_info_data
        {
            get { return _m_user_info_data; }
            set { _m_user_info_data = value; }
        }
        #region IExtensible
        /// <summary>
        /// Creates extension storage only when asked to.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bot_timer_start")]
    public partial class bot_timer_start : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Single required int, starting at 0.
        /// </summary>
        private int _timer_ref;

        /// <summary>
        /// Extension storage, null until needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Leaves timer_ref at 0.
        /// </summary>
        public bot_timer_start() { }

        /// <summary>
        /// Merges the payload in info into the new instance.
        /// </summary>
        protected bot_timer_start(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bot_timer_start>(info, this);
        }
        /// <summary>
        /// Writes timer_ref into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bot_timer_start>(info, this);
        }

        /// <summary>
        /// Always written, so a timer_ref of 0 still appears on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"timer_ref", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timer_ref
        {
            get { return _timer_ref; }
            set { _timer_ref = value; }
        }
        #region IExtensible
        /// <summary>
        /// Lazily created unknown-tag storage.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"minimize_game")]
    public partial class minimize_game : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Single required bool, false until set.
        /// </summary>
        private bool _pause;

        /// <summary>
        /// Extension storage for unrecognised tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// pause starts false.
        /// </summary>
        public minimize_game() { }

        /// <summary>
        /// Reads pause from the protobuf payload in info.
        /// </summary>
        protected minimize_game(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<minimize_game>(info, this);
        }
        /// <summary>
        /// Writes pause into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<minimize_game>(info, this);
        }

        /// <summary>
        /// Required, so both true and false are transmitted explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pause", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool pause
        {
            get { return _pause; }
            set { _pause = value; }
        }
        #region IExtensible
        /// <summary>
        /// Extension storage created on demand.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bot_match_end")]
    public partial class bot_match_end : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All eleven members of this message are required and have no initializer, so each is
        /// written on every serialize, zeros, false and null-free strings alike once assigned;
        /// match_id starts null.
        /// </summary>
        private int _player_wins;
        private int _player_points;
        private int _opponent_points;
        private int _pot;
        private bool _quit_requested;
        private int _player_shots;
        private int _player_points_for_best;
        private int _opponent_points_for_best;
        private int _career_stage;
        private int _tier_id;
        private string _match_id;

        /// <summary>
        /// Also receives tag 7, which this class does not declare, so such a field from another
        /// sender is kept here rather than discarded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Leaves the counters at 0, quit_requested false and match_id null.
        /// </summary>
        public bot_match_end() { }

        /// <summary>
        /// Merges info's protobuf payload into the new instance.
        /// </summary>
        protected bot_match_end(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bot_match_end>(info, this);
        }
        /// <summary>
        /// Writes every declared member into info, plus any stored extension data.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bot_match_end>(info, this);
        }

        /// <summary>
        /// Tag 1, varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"player_wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_wins
        {
            get { return _player_wins; }
            set { _player_wins = value; }
        }

        /// <summary>
        /// Tag 2; with player_points_for_best at tag 8 these are separate counters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"player_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_points
        {
            get { return _player_points; }
            set { _player_points = value; }
        }

        /// <summary>
        /// Tag 3, written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"opponent_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponent_points
        {
            get { return _opponent_points; }
            set { _opponent_points = value; }
        }

        /// <summary>
        /// Tag 4, varint; negative values would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"pot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pot
        {
            get { return _pot; }
            set { _pot = value; }
        }

        /// <summary>
        /// Required bool at tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"quit_requested", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool quit_requested
        {
            get { return _quit_requested; }
            set { _quit_requested = value; }
        }

        /// <summary>
        /// Tag 6; the next declared tag is 8, so number 7 is free in this class and any tag 7 that
        /// arrives goes to extensionObject.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"player_shots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_shots
        {
            get { return _player_shots; }
            set { _player_shots = value; }
        }

        /// <summary>
        /// Tag 8, the first after the gap.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"player_points_for_best", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_points_for_best
        {
            get { return _player_points_for_best; }
            set { _player_points_for_best = value; }
        }

        /// <summary>
        /// Tag 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"opponent_points_for_best", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponent_points_for_best
        {
            get { return _opponent_points_for_best; }
            set { _opponent_points_for_best = value; }
        }

        /// <summary>
        /// Tag 10; required here, although career_stage is optional in bot_match_start.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"career_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career_stage
        {
            get { return _career_stage; }
            set { _career_stage = value; }
        }

        /// <summary>
        /// Tag 11, varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tier_id
        {
            get { return _tier_id; }
            set { _tier_id = value; }
        }

        /// <summary>
        /// Tag 12, the highest in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        #region IExtensible
        /// <summary>
        /// Unknown tags such as 7 are held in the object this creates.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"bot_match_reward")]
    public partial class bot_match_reward : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Required nested message with no initializer, so it is null until assigned or read.
        /// </summary>
        private soccer.timed_bag_info _timed_bag_info;

        /// <summary>
        /// Extension storage, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Leaves timed_bag_info null.
        /// </summary>
        public bot_match_reward() { }

        /// <summary>
        /// Merges the reward payload in info into the new instance.
        /// </summary>
        protected bot_match_reward(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<bot_match_reward>(info, this);
        }
        /// <summary>
        /// Writes the reward into info as protobuf.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<bot_match_reward>(info, this);
        }

        /// <summary>
        /// Tag 1 carries the whole timed_bag_info as an embedded message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"timed_bag_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.timed_bag_info timed_bag_info
        {
            get { return _timed_bag_info; }
            set { _timed_bag_info = value; }
        }
        #region IExtensible
        /// <summary>
        /// Creates extension storage only when createIfMissing is true; otherwise it returns what
        /// is stored, possibly null.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        #endregion
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
