/*
 * Translates a set of soccer message classes and their nested enums between objects and the
 * protocol buffer wire format, using protobuf-net's ProtoReader and ProtoWriter inside a TypeModel
 * subclass. The message readers loop over field headers and create the target object on the first
 * field. They assign each known field and pass unknown field numbers to the object's extension
 * data, so a message with no fields still yields an empty instance rather than null. The message
 * writers first reject any subtype, then emit fields in ascending field-number order, and finish
 * by appending stored extension data so unknown fields survive a round trip. The enum writers and
 * readers map each member to a fixed wire number and throw on anything outside that table; the
 * same mappings are repeated inline wherever an enum is a field of a message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using soccer;


public sealed partial class GameDTO : TypeModel {
  /// <summary>
  /// Merges fields into obj when the caller passes one in, or builds a new instance otherwise.
  /// Fields may arrive in any order, and a repeated field number overwrites the earlier value, so
  /// the last occurrence in the stream wins.
  /// </summary>
  static global::soccer.equipment_update Read(global::soccer.equipment_update obj, ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the current message, which ends the loop. Any
      // positive value is a field number to dispatch on.
      while((num = reader.ReadFieldHeader()) > 0) {
        // This is recomputed on every pass but is true only until the first field creates the
        // object. After that, every case reuses the same instance.
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.equipment_update();
                // Registers the new instance with the reader as soon as it exists, before any
                // field value is read into it.
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp22;
              // Field 1 is read as a 32-bit signed integer from a varint. The temporary only
              // carries the assigned value and is not read again.
              obj.equipped_items_slot = tmp22 = reader.ReadInt32();
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.equipment_update();
                ProtoReader.NoteObject(obj, reader);
              }
              string tmp33;
              // A null result leaves any existing equipped_items_data untouched, which matters
              // when merging into an object supplied by the caller.
              if((tmp33 = reader.ReadString()) != null)
                obj.equipped_items_data = tmp33;
              break;
            }
          case 3: {
              if(creating) {
                obj = new global::soccer.equipment_update();
                ProtoReader.NoteObject(obj, reader);
              }
              string tmp44;
              if((tmp44 = reader.ReadString()) != null)
                obj.equipped_backwriting_data = tmp44;
              break;
            }
          // Field numbers other than 1 to 3 are not dropped. The raw field is copied into the
          // object's extension storage so that a later write can emit it again.
          default: {
              if(creating) {
                obj = new global::soccer.equipment_update();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // Reached only when the stream held no fields at all and no object was passed in, for
      // example a zero-length embedded message. The caller still gets a fresh, registered object,
      // never null.
      if(obj == null) {
        obj = new global::soccer.equipment_update();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// Writes the enum as field 1 with varint wire type, whose header byte is (1 &lt;&lt; 3) | 0 = 8.
  /// The header is emitted before the switch, so an unlisted value throws after the header is
  /// already in the output.
  /// </summary>
  private static void Write(global::soccer.envelope.compression_type_enum obj, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(obj)
      {
        // no_compression maps to wire 0 and gzip to wire 1. The reader below uses the same table,
        // so the two must change together.
        case global::soccer.envelope.compression_type_enum.no_compression:
          ProtoWriter.WriteInt32((int)0, writer);
          break;
        case global::soccer.envelope.compression_type_enum.gzip:
          ProtoWriter.WriteInt32((int)1, writer);
          break;
        // Any value not named in the cases, such as an arbitrary integer cast to the enum, throws
        // here instead of writing a number the reader would reject.
        default:
          ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }

  /// <summary>
  /// The incoming obj is ignored, and the result depends only on the varint read. For example, 1
  /// yields gzip while 2 throws.
  /// </summary>
  private static global::soccer.envelope.compression_type_enum Read(global::soccer.envelope.compression_type_enum obj, ProtoReader reader)
    {
      int num = reader.ReadInt32();
      switch(num) {
        case 0: return global::soccer.envelope.compression_type_enum.no_compression;
        case 1: return global::soccer.envelope.compression_type_enum.gzip;
      }
      // Numbers outside the table raise an error here. The return below exists only because the
      // language requires a value on every path, and it is reached only if this call returns.
      reader.ThrowEnumException(typeof(global::soccer.envelope.compression_type_enum), num);
      return default(global::soccer.envelope.compression_type_enum);
    }

  /// <summary>
  /// Realm members map to wire numbers 0, 1, 2, 3, 6 and 7, leaving 4 and 5 unused. So gamecenter
  /// goes out as 6 and native_client as 7.
  /// </summary>
  private static void Write(global::soccer.create_session.realm_enum obj, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(obj)
      {
        case global::soccer.create_session.realm_enum.android:
          ProtoWriter.WriteInt32((int)0, writer);
          break;
        case global::soccer.create_session.realm_enum.apple:
          ProtoWriter.WriteInt32((int)1, writer);
          break;
        case global::soccer.create_session.realm_enum.facebook:
          ProtoWriter.WriteInt32((int)2, writer);
          break;
        case global::soccer.create_session.realm_enum.java:
          ProtoWriter.WriteInt32((int)3, writer);
          break;
        case global::soccer.create_session.realm_enum.gamecenter:
          ProtoWriter.WriteInt32((int)6, writer);
          break;
        case global::soccer.create_session.realm_enum.native_client:
          ProtoWriter.WriteInt32((int)7, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }

  /// <summary>
  /// This is the inverse of the table above. A wire value of 4 or 5 falls through the switch and
  /// throws, as does any negative number or any number above 7.
  /// </summary>
  private static global::soccer.create_session.realm_enum Read(global::soccer.create_session.realm_enum obj, ProtoReader reader)
    {
      int num = reader.ReadInt32();
      switch(num) {
        case 0: return global::soccer.create_session.realm_enum.android;
        case 1: return global::soccer.create_session.realm_enum.apple;
        case 2: return global::soccer.create_session.realm_enum.facebook;
        case 3: return global::soccer.create_session.realm_enum.java;
        case 6: return global::soccer.create_session.realm_enum.gamecenter;
        case 7: return global::soccer.create_session.realm_enum.native_client;
      }
      reader.ThrowEnumException(typeof(global::soccer.create_session.realm_enum), num);
      return default(global::soccer.create_session.realm_enum);
    }

  /// <summary>
  /// Emits field 1 on every call, field 2 only when it is non-empty, and field 3 only when it
  /// differs from the enum's zero value, then appends any extension data.
  /// </summary>
  private static void Write(global::soccer.login_context obj, ProtoWriter writer)
    {
      // Compares the runtime type exactly, so a subclass instance throws before anything is
      // written. A null obj fails here because GetType is called on a null reference.
      if(((object)obj).GetType() != typeof(global::soccer.login_context))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.login_context), ((object)obj).GetType());

      global::soccer.login_context.type_entry tmp = obj.entry;
      // entry is written every time, even at its default, so a message from this writer always
      // carries field 1.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(tmp) {
        case global::soccer.login_context.type_entry.tutorial:
          ProtoWriter.WriteInt32((int)1, writer);
          break;
        case global::soccer.login_context.type_entry.regular:
          ProtoWriter.WriteInt32((int)2, writer);
          break;
        // Any value other than tutorial or regular throws here, after the field 1 header has
        // already been written.
        default:
          ProtoWriter.ThrowEnumException(writer, tmp);
          break;
      }

      string tmp2;
      // Null and empty strings are both skipped, so the reader sees no field 2 and keeps whatever
      // entry_point the target already had. For example, "" produces no bytes, while "x" produces
      // header 18 ((2 << 3) | 2), a length of 1, and then the character's byte.
      if((tmp2 = obj.entry_point) != null ? tmp2 != "" : false)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(tmp2, writer);
      }

      global::soccer.login_context.notification_type tmp3;
      // Field 3 is omitted when type equals default(notification_type), so on reading, type stays
      // at its constructed value. A non-default value goes through the 0, 1, 2 table below.
      if((tmp3 = obj.type) != default(global::soccer.login_context.notification_type))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        switch(tmp3) {
          case global::soccer.login_context.notification_type.match:
            ProtoWriter.WriteInt32((int)0, writer);
            break;
          case global::soccer.login_context.notification_type.body:
            ProtoWriter.WriteInt32((int)1, writer);
            break;
          case global::soccer.login_context.notification_type.picture:
            ProtoWriter.WriteInt32((int)2, writer);
            break;
          default:
            ProtoWriter.ThrowEnumException(writer, tmp3);
            break;
        }
      }
      // Appended last, after the known fields, so that unknown fields captured by Read are written
      // back out.
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// Uses the same lazy-create loop as the other readers, with fields 1 and 3 decoded through
  /// inline enum tables that mirror the writer.
  /// </summary>
  private static global::soccer.login_context Read(global::soccer.login_context obj, ProtoReader reader)
    {
      int num;
      // A header with an unexpected wire type for a known field number is still dispatched by
      // number alone. The matching Read call below then consumes the value.
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.login_context();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp121 = reader.ReadInt32();
              // This default is kept only if ThrowEnumException returns. For wire values 1 and 2
              // it is always replaced before the assignment.
              global::soccer.login_context.type_entry tmp122 = default(global::soccer.login_context.type_entry);
              switch(tmp121) {
                case 1: tmp122 = global::soccer.login_context.type_entry.tutorial; break;
                case 2: tmp122 = global::soccer.login_context.type_entry.regular; break;
                default: reader.ThrowEnumException(typeof(global::soccer.login_context.type_entry), tmp121); break;
              }
              obj.entry = tmp122;
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.login_context();
                ProtoReader.NoteObject(obj, reader);
              }
              string tmp133;
              if((tmp133 = reader.ReadString()) != null)
                obj.entry_point = tmp133;
              break;
            }
          case 3: {
              if(creating) {
                obj = new global::soccer.login_context();
                ProtoReader.NoteObject(obj, reader);
              }
              // Wire 0 maps to match, 1 to body and 2 to picture. A varint of 3 throws rather than
              // storing an unlisted value in obj.type.
              int tmp143 = reader.ReadInt32();
              global::soccer.login_context.notification_type tmp144 = default(global::soccer.login_context.notification_type);
              switch(tmp143) {
                case 0: tmp144 = global::soccer.login_context.notification_type.match; break;
                case 1: tmp144 = global::soccer.login_context.notification_type.body; break;
                case 2: tmp144 = global::soccer.login_context.notification_type.picture; break;
                default: reader.ThrowEnumException(typeof(global::soccer.login_context.notification_type), tmp143); break;
              }
              obj.type = tmp144;
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.login_context();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // Covers a login_context with no fields in the stream. Such an object keeps the
      // constructor's entry, entry_point and type.
      if(obj == null) {
        obj = new global::soccer.login_context();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// Game-state members use wire numbers 1 through 7 in declaration order and have no zero. So
  /// logged_in_has_team is written as 4 and finished as 7.
  /// </summary>
  private static void Write(global::soccer.session_state.current_game_state_enum obj, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(obj)
      {
        case global::soccer.session_state.current_game_state_enum.logged_in_pending_save:
          ProtoWriter.WriteInt32((int)1, writer);
          break;
        case global::soccer.session_state.current_game_state_enum.display_toc_disabled:
          ProtoWriter.WriteInt32((int)2, writer);
          break;
        case global::soccer.session_state.current_game_state_enum.logged_in_no_team:
          ProtoWriter.WriteInt32((int)3, writer);
          break;
        case global::soccer.session_state.current_game_state_enum.logged_in_has_team:
          ProtoWriter.WriteInt32((int)4, writer);
          break;
        case global::soccer.session_state.current_game_state_enum.rejected:
          ProtoWriter.WriteInt32((int)5, writer);
          break;
        case global::soccer.session_state.current_game_state_enum.enter_pin:
          ProtoWriter.WriteInt32((int)6, writer);
          break;
        case global::soccer.session_state.current_game_state_enum.finished:
          ProtoWriter.WriteInt32((int)7, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }

  /// <summary>
  /// A wire 0 is not in the table and throws, as does 8 or anything above. Callers therefore never
  /// receive an unmapped state.
  /// </summary>
  private static global::soccer.session_state.current_game_state_enum Read(global::soccer.session_state.current_game_state_enum obj, ProtoReader reader)
    {
      int num = reader.ReadInt32();
      switch(num) {
        case 1: return global::soccer.session_state.current_game_state_enum.logged_in_pending_save;
        case 2: return global::soccer.session_state.current_game_state_enum.display_toc_disabled;
        case 3: return global::soccer.session_state.current_game_state_enum.logged_in_no_team;
        case 4: return global::soccer.session_state.current_game_state_enum.logged_in_has_team;
        case 5: return global::soccer.session_state.current_game_state_enum.rejected;
        case 6: return global::soccer.session_state.current_game_state_enum.enter_pin;
        case 7: return global::soccer.session_state.current_game_state_enum.finished;
      }
      reader.ThrowEnumException(typeof(global::soccer.session_state.current_game_state_enum), num);
      return default(global::soccer.session_state.current_game_state_enum);
    }

  /// <summary>
  /// All three integers are written on every call, zeros included, rather than being omitted at
  /// their defaults. A negative value encodes as a 10-byte varint because a 32-bit int is
  /// sign-extended to 64 bits on the wire.
  /// </summary>
  private static void Write(global::soccer.free_coins_bonus obj, ProtoWriter writer)
    {
      if(((object)obj).GetType() != typeof(global::soccer.free_coins_bonus))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.free_coins_bonus), ((object)obj).GetType());

      // Field order on the wire is 1, 2, 3, which matches the order in which Read expects them,
      // though Read accepts any order.
      int tmp2 = obj.secs_since_last;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp2, writer);
      int tmp3 = obj.interval_in_secs;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp3, writer);
      int tmp4 = obj.delta_amount;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp4, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// Reads fields 1 to 3 back into the same int members. A field missing from the stream leaves
  /// that member at its constructed or existing value.
  /// </summary>
  private static global::soccer.free_coins_bonus Read(global::soccer.free_coins_bonus obj, ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.free_coins_bonus();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp24;
              // No range check is applied, so a negative or zero interval read from the stream is
              // stored as is.
              obj.secs_since_last = tmp24 = reader.ReadInt32();
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.free_coins_bonus();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp28;
              obj.interval_in_secs = tmp28 = reader.ReadInt32();
              break;
            }
          case 3: {
              if(creating) {
                obj = new global::soccer.free_coins_bonus();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp32;
              obj.delta_amount = tmp32 = reader.ReadInt32();
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.free_coins_bonus();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if(obj == null) {
        obj = new global::soccer.free_coins_bonus();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// Writes id and quantity as fields 1 and 2, both unconditionally. For example, id 5 and quantity
  /// 2 produce the bytes 8, 5, 16, 2 before any extension data.
  /// </summary>
  private static void Write(global::soccer.product_info obj, ProtoWriter writer)
    {
      if(((object)obj).GetType() != typeof(global::soccer.product_info))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.product_info), ((object)obj).GetType());

      int tmp2 = obj.id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp2, writer);
      int tmp3 = obj.quantity;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp3, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// Mirrors the writer. A duplicate field 1 or 2 overwrites the earlier value, so the last one in
  /// the stream wins.
  /// </summary>
  private static global::soccer.product_info Read(global::soccer.product_info obj, ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.product_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp24;
              obj.id = tmp24 = reader.ReadInt32();
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.product_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp28;
              obj.quantity = tmp28 = reader.ReadInt32();
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.product_info();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if(obj == null) {
        obj = new global::soccer.product_info();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// Uses the same two-int layout as product_info, with population in place of quantity. The two
  /// messages produce identical bytes for equal numbers, so only the calling context distinguishes
  /// them.
  /// </summary>
  private static void Write(global::soccer.tier_info obj, ProtoWriter writer)
    {
      if(((object)obj).GetType() != typeof(global::soccer.tier_info))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.tier_info), ((object)obj).GetType());

      int tmp2 = obj.id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp2, writer);
      int tmp3 = obj.population;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp3, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// An empty stream with no object passed in yields a new tier_info whose id and population stay
  /// at their constructed values.
  /// </summary>
  private static global::soccer.tier_info Read(global::soccer.tier_info obj, ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.tier_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp24;
              obj.id = tmp24 = reader.ReadInt32();
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.tier_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp28;
              obj.population = tmp28 = reader.ReadInt32();
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.tier_info();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if(obj == null) {
        obj = new global::soccer.tier_info();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// Unlike entry_point in login_context, these strings are skipped only when null. An empty string
  /// is still written as field header 10 or 18 followed by a zero length.
  /// </summary>
  private static void Write(global::soccer.referral_reward_info obj, ProtoWriter writer)
    {
      if(((object)obj).GetType() != typeof(global::soccer.referral_reward_info))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.referral_reward_info), ((object)obj).GetType());

      string tmp2 = obj.referred_user_id;
      if(tmp2 != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(tmp2, writer);
      }

      string tmp3 = obj.referred_display_name;
      if(tmp3 != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(tmp3, writer);
      }

      // coins is written as field 3 on every call, even when it is 0.
      int tmp4 = obj.coins;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp4, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// A string field absent from the stream leaves that member as it was, so merging into an
  /// existing object keeps earlier names.
  /// </summary>
  private static global::soccer.referral_reward_info Read(global::soccer.referral_reward_info obj, ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.referral_reward_info();
                ProtoReader.NoteObject(obj, reader);
              }
              string tmp24;
              if((tmp24 = reader.ReadString()) != null)
                obj.referred_user_id = tmp24;
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.referral_reward_info();
                ProtoReader.NoteObject(obj, reader);
              }
              string tmp28;
              if((tmp28 = reader.ReadString()) != null)
                obj.referred_display_name = tmp28;
              break;
            }
          case 3: {
              if(creating) {
                obj = new global::soccer.referral_reward_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp32;
              obj.coins = tmp32 = reader.ReadInt32();
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.referral_reward_info();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      // Reached for an empty message, where the new object's strings keep their constructed values
      // rather than being set from the stream.
      if(obj == null) {
        obj = new global::soccer.referral_reward_info();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// Writes mission_id, starts_in_s and ends_in_s as fields 1, 2 and 3 on every call. Nothing ties
  /// the two timings together, so an ends_in_s below starts_in_s is written unchanged.
  /// </summary>
  private static void Write(global::soccer.mission_timings obj, ProtoWriter writer)
    {
      if(((object)obj).GetType() != typeof(global::soccer.mission_timings))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.mission_timings), ((object)obj).GetType());

      int tmp2 = obj.mission_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp2, writer);
      int tmp3 = obj.starts_in_s;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp3, writer);
      int tmp4 = obj.ends_in_s;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp4, writer);
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// Reads the three integers back with no range or ordering check, so negative or inverted timings
  /// are stored exactly as received.
  /// </summary>
  private static global::soccer.mission_timings Read(global::soccer.mission_timings obj, ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.mission_timings();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp24;
              obj.mission_id = tmp24 = reader.ReadInt32();
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.mission_timings();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp28;
              obj.starts_in_s = tmp28 = reader.ReadInt32();
              break;
            }
          case 3: {
              if(creating) {
                obj = new global::soccer.mission_timings();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp32;
              obj.ends_in_s = tmp32 = reader.ReadInt32();
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.mission_timings();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if(obj == null) {
        // As in the other readers, an empty message produces a registered default instance rather
        // than null.
        obj = new global::soccer.mission_timings();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

  /// <summary>
  /// origin has a single valid member, login, written as 1, and type uses 1 to 3. delta_amount is
  /// always written, while product_id is written only when it is non-zero.
  /// </summary>
  private static void Write(global::soccer.bonus_info obj, ProtoWriter writer)
    {
      if(((object)obj).GetType() != typeof(global::soccer.bonus_info))
          TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.bonus_info), ((object)obj).GetType());

      global::soccer.bonus_info.origin_enum tmp = obj.origin;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(tmp) {
        case global::soccer.bonus_info.origin_enum.login:
          ProtoWriter.WriteInt32((int)1, writer);
          break;
        // Any origin other than login throws, after the field 1 header is already in the output.
        default:
          ProtoWriter.ThrowEnumException(writer, tmp);
          break;
      }

      global::soccer.bonus_info.type_enum tmp2 = obj.type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      switch(tmp2) {
        case global::soccer.bonus_info.type_enum.Session:
          ProtoWriter.WriteInt32((int)1, writer);
          break;
        case global::soccer.bonus_info.type_enum.Cumulative:
          ProtoWriter.WriteInt32((int)2, writer);
          break;
        case global::soccer.bonus_info.type_enum.CurrentStreak:
          ProtoWriter.WriteInt32((int)3, writer);
          break;
        // A type outside Session, Cumulative and CurrentStreak throws here, leaving fields 1 and 2
        // partly written.
        default:
          ProtoWriter.ThrowEnumException(writer, tmp2);
          break;
      }
      int tmp3 = obj.delta_amount;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(tmp3, writer);
      int tmp4 = obj.product_id;
      // A product_id of 0 produces no field 4, so on reading it stays at the target's existing
      // value. For example, 0 writes nothing here, while 12 writes header 32 ((4 << 3) | 0) and
      // then 12.
      if(tmp4 != default(int))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp4, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }

  /// <summary>
  /// Decodes origin and type through tables that match the writer, and stores delta_amount and
  /// product_id directly without checks.
  /// </summary>
  private static global::soccer.bonus_info Read(global::soccer.bonus_info obj, ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        bool creating = obj == null;
        switch(num) {
          case 1: {
              if(creating) {
                obj = new global::soccer.bonus_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp121 = reader.ReadInt32();
              global::soccer.bonus_info.origin_enum tmp122 = default(global::soccer.bonus_info.origin_enum);
              switch(tmp121) {
                case 1: tmp122 = global::soccer.bonus_info.origin_enum.login; break;
                // Only wire value 1 is accepted for origin, so 0 or 2 throws.
                default: reader.ThrowEnumException(typeof(global::soccer.bonus_info.origin_enum), tmp121); break;
              }
              obj.origin = tmp122;
              break;
            }
          case 2: {
              if(creating) {
                obj = new global::soccer.bonus_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp132 = reader.ReadInt32();
              global::soccer.bonus_info.type_enum tmp133 = default(global::soccer.bonus_info.type_enum);
              switch(tmp132) {
                case 1: tmp133 = global::soccer.bonus_info.type_enum.Session; break;
                case 2: tmp133 = global::soccer.bonus_info.type_enum.Cumulative; break;
                case 3: tmp133 = global::soccer.bonus_info.type_enum.CurrentStreak; break;
                default: reader.ThrowEnumException(typeof(global::soccer.bonus_info.type_enum), tmp132); break;
              }
              obj.type = tmp133;
              break;
            }
          case 3: {
              if(creating) {
                obj = new global::soccer.bonus_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp144;
              obj.delta_amount = tmp144 = reader.ReadInt32();
              break;
            }
          // Field 4 appears only when the writer had a non-zero product_id, so its absence is the
          // normal case for bonuses without a product.
          case 4: {
              if(creating) {
                obj = new global::soccer.bonus_info();
                ProtoReader.NoteObject(obj, reader);
              }
              int tmp148;
              obj.product_id = tmp148 = reader.ReadInt32();
              break;
            }
          default: {
              if(creating) {
                obj = new global::soccer.bonus_info();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if(obj == null) {
        obj = new global::soccer.bonus_info();
        ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

}
