/*
 * A protobuf-net message carrying a gift exchange's other party, an object id string and an
 * unsigned amount as fields 1 to 3. The protected constructor and GetObjectData route .NET
 * ISerializable serialization through the same protobuf encoding, and extensionObject keeps
 * unknown fields.
 */
using System;
using ProtoBuf;

namespace soccer
{
	[global::System.Serializable, ProtoContract(Name=@"free_gift")]
	public class free_gift : IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public free_gift() {}
		/// <summary>
		/// Chaining to this() runs the default constructor before Merge fills the fields from info.
		/// </summary>
		protected free_gift(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this() { ProtoBuf.Serializer.Merge(info, this); }
		
		private gifting_exchange_party _other_party;
		[ProtoMember(1, IsRequired = true, Name=@"other_party", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public gifting_exchange_party other_party
		{
			get { return _other_party; }
			set { _other_party = value; }
		}
		
		private string _fake_object_id;
		[ProtoMember(2, IsRequired = true, Name=@"fake_object_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fake_object_id
		{
			get { return _fake_object_id; }
			set { _fake_object_id = value; }
		}
		
		private uint _amount;
		/// <summary>
		/// IsRequired means amount is written even when it is zero.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) { ProtoBuf.Serializer.Serialize(info, this); }
		
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The extension store is created lazily, only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
