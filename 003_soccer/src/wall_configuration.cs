#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"wall_configuration")]
    public partial class wall_configuration : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// All scalars are optional with default 0, so zeros are omitted and read back as 0.
        /// </summary>
        private int _spawn_time = default(int);
        private int _position = default(int);
        private double _speed = default(double);
        private double _displacement = default(double);

        private global::ProtoBuf.IExtension extensionObject;

        public wall_configuration() { }

        protected wall_configuration(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<wall_configuration>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<wall_configuration>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"spawn_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int spawn_time
        {
            get { return _spawn_time; }
            set { _spawn_time = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Not packed, so each element is written with its own field tag; an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _configuration = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"configuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> configuration
        {
            get { return _configuration; }
        }

        /// <summary>
        /// Field numbers 4 and 5 identify speed and displacement on the wire; renumbering them
        /// breaks existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"displacement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double displacement
        {
            get { return _displacement; }
            set { _displacement = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
