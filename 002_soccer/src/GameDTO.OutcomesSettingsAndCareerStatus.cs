/*
 * Serializes and deserializes several soccer message types to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader as static Write and Read overloads on the
 * partial GameDTO TypeModel. Each Write first checks that the instance is exactly the expected
 * type. It then emits the known fields in ascending field-number order, recurses into nested
 * vectors, settings and stages inside length-prefixed sub-items, and finally appends any preserved
 * unknown fields. Each Read loops over field headers until the current message ends, creating the
 * object lazily so that it never returns null. Every recursive Read is bracketed by StartSubItem
 * and EndSubItem so the reader stays aligned to the enclosing length.
 */
using System;
using System.Xml.Schema;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using soccer;
public sealed partial class GameDTO : TypeModel {

    /// <summary>
    /// Decodes an update_client_state whose only known field is 1, a repeated target message. An
    /// instance passed in is filled in place, and a null instance makes the method build one.
    /// Unknown fields are kept as extension data rather than dropped.
    /// </summary>
    static global::soccer.update_client_state Read(global::soccer.update_client_state instance, global::ProtoBuf.ProtoReader source)
    {
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is what
      // stops the loop. Each case ends with continue so the next header is fetched.
      while (source.ReadFieldHeader() > 0) 
        switch (source.FieldNumber)
        {
          case 1:
              // The object is created only once a field actually arrives, and NoteObject registers
              // it with the reader for reference tracking. The same block repeats in every case
              // because any field may come first.
              if (instance == null)
              {
                  global::soccer.update_client_state o = new global::soccer.update_client_state();
                  ProtoBuf.ProtoReader.NoteObject(o, source);
                  instance = o;
              }
              // Reuses the existing state list when one is present, so merging another message
              // into the same instance appends its targets after those already held.
              global::System.Collections.Generic.List<global::soccer.target> list = instance.state ?? new List<global::soccer.target>();
              // The field number is remembered so the loop below can keep consuming consecutive
              // entries of the same repeated field without going back through the switch.
              int num = source.FieldNumber;
              do
              {
                  // Each element is a length-prefixed sub-message. The token from StartSubItem
                  // bounds the nested Read so that it stops at the element's end.
                  ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                  // Passing null asks the target overload to build a fresh element rather than
                  // merge into an existing one.
                  global::soccer.target target1 = Read((global::soccer.target) null, source);
                  // EndSubItem restores the outer length limit. If it were left out, the reader
                  // would stay confined to the element and the next header would be misread.
                  ProtoBuf.ProtoReader.EndSubItem(token1, source);
                  list.Add(target1);
              } while (source.TryReadFieldHeader(num));
              continue;
          default:
            if (instance == null)
            {
              global::soccer.update_client_state o = new global::soccer.update_client_state();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // Any unrecognised field number lands here. Its raw bytes are stored on the instance
            // so a later Write can emit them again through AppendExtensionData.
            source.AppendExtensionData(instance);
            continue;
        }
      // Reached when the message had no fields at all, such as an empty sub-item. A default object
      // is created so callers never get null back.
      if (instance == null)
      {
        global::soccer.update_client_state o = new global::soccer.update_client_state();
        ProtoBuf.ProtoReader.NoteObject(o, source);
        instance = o;
      }
      return instance;
    }

    /// <summary>
    /// Encodes a goalkeeper_outcome with fields 1 to 24 in ascending order. Fields 2, 3, 4, 6, 7
    /// and 8 are written every time, even when false or zero. The later doubles and ints are
    /// skipped when zero, and the nested vectors and player_id are skipped when null.
    /// </summary>
    static void Write(global::soccer.goalkeeper_outcome instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
      // before anything is written to dest.
      if (instance.GetType() != typeof (global::soccer.goalkeeper_outcome))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.goalkeeper_outcome), ((object) instance).GetType());
      if (instance.target != null)
      {
        // Nested vectors use wire type String, the length-delimited form. StartSubItem reserves
        // the length prefix, the vector overload writes the vector's fields, and EndSubItem fills
        // in the length.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.target, dest);
        Write(instance.target, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      // Field 2 is written unconditionally, so a false ball_saved still costs a header byte and a
      // zero byte on the wire.
      bool flag = instance.ball_saved;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(flag, dest);
      double num1 = instance.timestamp;
      // Doubles use Fixed64, which always takes eight bytes after the header whatever the value.
      ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num1, dest);
      int num2 = instance.animation_id;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
      if (instance.delta_movement != null)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.delta_movement, dest);
        Write(instance.delta_movement, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      double num3 = instance.speed;
      ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num3, dest);
      bool flag1 = instance.mirrored;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(flag1, dest);
      int num4 = instance.hitbox_id;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num4, dest);
      // A null or empty player_id writes nothing, so a reader sees both cases the same way and
      // leaves player_id unchanged.
      if (instance.player_id != null && instance.player_id != "")
      {
        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
        ProtoWriter.WriteString(instance.player_id, dest);
      }
      if (instance.start_pos != null)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.start_pos, dest);
        Write(instance.start_pos, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      if (instance.end_pos != null)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.end_pos, dest);
        Write(instance.end_pos, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      // From here on, zero doubles are omitted. Because -0.0 compares equal to 0.0 it is omitted
      // too, while NaN compares unequal and is written. Example: duration 0.0 with length 2.5
      // produces only field 13 of the pair.
      if (instance.duration != 0.0)
      {
        double num5 = instance.duration;
        ProtoWriter.WriteFieldHeader(12, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(num5, dest);
      }
      if (instance.length != 0.0)
      {
        double num5 = instance.length;
        ProtoWriter.WriteFieldHeader(13, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(num5, dest);
      }
      // pt_start and pt_end follow the same null-skip pattern as the other vectors, each under its
      // own field number.
      if (instance.pt_start != null)
      {
        ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.pt_start, dest);
        Write(instance.pt_start, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      if (instance.pt_end != null)
      {
        ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.pt_end, dest);
        Write(instance.pt_end, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      if (instance.ball_eta != 0.0)
      {
        double num5 = instance.ball_eta;
        ProtoWriter.WriteFieldHeader(16, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(num5, dest);
      }
      if (instance.time != 0.0)
      {
        double num5 = instance.time;
        ProtoWriter.WriteFieldHeader(17, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(num5, dest);
      }
      if (instance.extra_time != 0.0)
      {
        double num5 = instance.extra_time;
        ProtoWriter.WriteFieldHeader(18, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(num5, dest);
      }
      if (instance.last_shot_strength != 0.0)
      {
        double num5 = instance.last_shot_strength;
        ProtoWriter.WriteFieldHeader(19, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(num5, dest);
      }
      if (instance.last_shot_final_target != null)
      {
        ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.last_shot_final_target, dest);
        Write(instance.last_shot_final_target, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      // Integer zero is omitted in the same way. A negative index is still written, and as a
      // protobuf Int32 varint it takes ten bytes.
      if (instance.last_shot_pos_index != 0)
      {
        int num5 = instance.last_shot_pos_index;
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
      }
      if (instance.last_shot_trick_index != 0)
      {
        int num5 = instance.last_shot_trick_index;
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
      }
      if (instance.goalkeeper_pos != null)
      {
        ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.goalkeeper_pos, dest);
        Write(instance.goalkeeper_pos, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      if (instance.perfect_plunge_target != null)
      {
        ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(instance.perfect_plunge_target, dest);
        Write(instance.perfect_plunge_target, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
      // Appends any unknown fields captured by an earlier Read after all known fields, so a decode
      // and re-encode keeps them.
      ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a goalkeeper_outcome in whatever field order the stream gives. A scalar field that
    /// appears twice keeps the last value, and an absent field leaves the instance's current value
    /// untouched.
    /// </summary>
    static global::soccer.goalkeeper_outcome Read(global::soccer.goalkeeper_outcome instance, global::ProtoBuf.ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
          case 1:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // The existing target is passed to the vector overload so that nested fields merge
            // into it when one is present. The result replaces the field only when it is non-null.
            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector1 = Read(instance.target, source);
            ProtoBuf.ProtoReader.EndSubItem(token1, source);
            global::soccer.vector vector2 = vector1;
            if (vector2 == null)
              continue;
            instance.target = vector2;
            continue;
          case 2:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // Reads a varint and treats it as a boolean, matching the Variant header that Write
            // emits for field 2.
            instance.ball_saved = source.ReadBoolean();
            continue;
          case 3:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // Field 3 is read as an eight-byte double, matching the Fixed64 header that Write
            // emits.
            instance.timestamp = source.ReadDouble();
            continue;
          case 4:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.animation_id = source.ReadInt32();
            continue;
          case 5:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector3 = Read(instance.delta_movement, source);
            ProtoBuf.ProtoReader.EndSubItem(token2, source);
            global::soccer.vector vector4 = vector3;
            if (vector4 == null)
              continue;
            instance.delta_movement = vector4;
            continue;
          case 6:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.speed = source.ReadDouble();
            continue;
          case 7:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.mirrored = source.ReadBoolean();
            continue;
          case 8:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.hitbox_id = source.ReadInt32();
            continue;
          case 9:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // A null result from ReadString leaves player_id unchanged. Otherwise the decoded text
            // replaces it, including an empty string.
            string str1 = source.ReadString();
            if (str1 != null)
            {
              instance.player_id = str1;
              continue;
            }
            continue;
          case 10:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector5 = Read(instance.start_pos, source);
            ProtoBuf.ProtoReader.EndSubItem(token3, source);
            global::soccer.vector vector6 = vector5;
            if (vector6 == null)
              continue;
            instance.start_pos = vector6;
            continue;
          case 11:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector7 = Read(instance.end_pos, source);
            ProtoBuf.ProtoReader.EndSubItem(token4, source);
            global::soccer.vector vector8 = vector7;
            if (vector8 == null)
              continue;
            instance.end_pos = vector8;
            continue;
          case 12:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // Doubles that Write skipped at zero never reach these cases, so the instance keeps
            // its prior value. For a newly created object, that is the field's default.
            instance.duration = source.ReadDouble();
            continue;
          case 13:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.length = source.ReadDouble();
            continue;
          case 14:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector9 = Read(instance.pt_start, source);
            ProtoBuf.ProtoReader.EndSubItem(token5, source);
            global::soccer.vector vector10 = vector9;
            if (vector10 == null)
              continue;
            instance.pt_start = vector10;
            continue;
          case 15:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector11 = Read(instance.pt_end, source);
            ProtoBuf.ProtoReader.EndSubItem(token6, source);
            global::soccer.vector vector12 = vector11;
            if (vector12 == null)
              continue;
            instance.pt_end = vector12;
            continue;
          case 16:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.ball_eta = source.ReadDouble();
            continue;
          case 17:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.time = source.ReadDouble();
            continue;
          case 18:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.extra_time = source.ReadDouble();
            continue;
          case 19:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.last_shot_strength = source.ReadDouble();
            continue;
          case 20:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector13 = Read(instance.last_shot_final_target, source);
            ProtoBuf.ProtoReader.EndSubItem(token7, source);
            global::soccer.vector vector14 = vector13;
            if (vector14 == null)
              continue;
            instance.last_shot_final_target = vector14;
            continue;
          case 21:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.last_shot_pos_index = source.ReadInt32();
            continue;
          case 22:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.last_shot_trick_index = source.ReadInt32();
            continue;
          case 23:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector15 = Read(instance.goalkeeper_pos, source);
            ProtoBuf.ProtoReader.EndSubItem(token8, source);
            global::soccer.vector vector16 = vector15;
            if (vector16 == null)
              continue;
            instance.goalkeeper_pos = vector16;
            continue;
          case 24:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(source);
            global::soccer.vector vector17 = Read(instance.perfect_plunge_target, source);
            ProtoBuf.ProtoReader.EndSubItem(token9, source);
            global::soccer.vector vector18 = vector17;
            if (vector18 == null)
              continue;
            instance.perfect_plunge_target = vector18;
            continue;
          // Unknown field numbers, including any above 24, are preserved as extension data.
          default:
            if (instance == null)
            {
              global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            source.AppendExtensionData(instance);
            continue;
        }
      }
      // An empty message still yields a new goalkeeper_outcome with default values.
      if (instance == null)
      {
        global::soccer.goalkeeper_outcome o = new global::soccer.goalkeeper_outcome();
        ProtoBuf.ProtoReader.NoteObject(o, source);
        instance = o;
      }
      return instance;
    }

    /// <summary>
    /// Encodes lucky_ball as a single boolean field 1, always present, followed by any preserved
    /// unknown fields. Example: is_player false yields two bytes, the header 0x08 and a zero.
    /// </summary>
    static void Write(global::soccer.lucky_ball instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof (global::soccer.lucky_ball))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.lucky_ball), ((object) instance).GetType());
      bool flag = instance.is_player;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(flag, dest);
      ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes the single is_player field. If the field occurs more than once, the last occurrence
    /// wins; other fields are kept as extension data.
    /// </summary>
    static global::soccer.lucky_ball Read(global::soccer.lucky_ball instance, global::ProtoBuf.ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
          case 1:
            if (instance == null)
            {
              global::soccer.lucky_ball o = new global::soccer.lucky_ball();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.is_player = source.ReadBoolean();
            continue;
          default:
            if (instance == null)
            {
              global::soccer.lucky_ball o = new global::soccer.lucky_ball();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            source.AppendExtensionData(instance);
            continue;
        }
      }
      if (instance == null)
      {
        global::soccer.lucky_ball o = new global::soccer.lucky_ball();
        ProtoBuf.ProtoReader.NoteObject(o, source);
        instance = o;
      }
      return instance;
    }

    /// <summary>
    /// Encodes friend_online as two optional strings, user_id as field 1 and display_name as field
    /// 2.
    /// </summary>
    static void Write(global::soccer.friend_online instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof (global::soccer.friend_online))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.friend_online), ((object) instance).GetType());
      // Both null and empty strings are skipped, so a reader cannot tell an empty value from a
      // missing one.
      if (instance.user_id != null && instance.user_id != "")
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(instance.user_id, dest);
      }
      if (instance.display_name != null && instance.display_name != "")
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(instance.display_name, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes the two string fields. A string field that occurs twice keeps the later value.
    /// </summary>
    static global::soccer.friend_online Read(global::soccer.friend_online instance, global::ProtoBuf.ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
          case 1:
            if (instance == null)
            {
              global::soccer.friend_online o = new global::soccer.friend_online();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // Only a non-null result is assigned, so the prior user_id survives when the reader
            // returns null.
            string str1 = source.ReadString();
            if (str1 != null)
            {
              instance.user_id = str1;
              continue;
            }
            continue;
          case 2:
            if (instance == null)
            {
              global::soccer.friend_online o = new global::soccer.friend_online();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            string str2 = source.ReadString();
            if (str2 != null)
            {
              instance.display_name = str2;
              continue;
            }
            continue;
          default:
            if (instance == null)
            {
              global::soccer.friend_online o = new global::soccer.friend_online();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            source.AppendExtensionData(instance);
            continue;
        }
      }
      if (instance == null)
      {
        global::soccer.friend_online o = new global::soccer.friend_online();
        ProtoBuf.ProtoReader.NoteObject(o, source);
        instance = o;
      }
      return instance;
    }

    /// <summary>
    /// Encodes the settings list as repeated field 1, one length-delimited setting per element in
    /// list order. A null list writes nothing, and an empty list writes no entries either, so the
    /// two look the same to a reader.
    /// </summary>
    static void Write(global::soccer.update_settings_request instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof (global::soccer.update_settings_request))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.update_settings_request), ((object) instance).GetType());
      if (instance.settings != null)
      {
        List<global::soccer.setting> list = instance.settings;
        if (list != null)
        {
          // Each element gets its own header, so the field is not packed. The setting overload
          // runs between StartSubItem and EndSubItem to produce each element's length prefix.
          using (List<global::soccer.setting>.Enumerator enumerator = list.GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              global::soccer.setting data = enumerator.Current;
              ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(data, dest);
              Write(data, dest);
              ProtoWriter.EndSubItem(token, dest);
            }
          }
        }
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes update_settings_request, collecting repeated field 1 into settings and keeping other
    /// fields as extension data.
    /// </summary>
    static global::soccer.update_settings_request Read(global::soccer.update_settings_request instance, global::ProtoBuf.ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0) 
        switch (source.FieldNumber)
        {
          case 1:
              if (instance == null)
              {
                  global::soccer.update_settings_request o = new global::soccer.update_settings_request();
                  ProtoBuf.ProtoReader.NoteObject(o, source);
                  instance = o;
              }
              // Starts from the existing settings list when present, so elements already in it
              // stay in front of the decoded ones.
              global::System.Collections.Generic.List<global::soccer.setting> list = instance.settings ?? new List<global::soccer.setting>();
              int num = source.FieldNumber;
              do
              {
                  ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                  // Each element is decoded into a new setting, since null is passed as the
                  // starting instance.
                  global::soccer.setting setting1 = Read((global::soccer.setting) null, source);
                  ProtoBuf.ProtoReader.EndSubItem(token1, source);
                  global::soccer.setting setting2 = setting1;
                  list.Add(setting2);
              } while (source.TryReadFieldHeader(num));
              continue;
          default:
            if (instance == null)
            {
              global::soccer.update_settings_request o = new global::soccer.update_settings_request();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            source.AppendExtensionData(instance);
            continue;
        }
      if (instance == null)
      {
        global::soccer.update_settings_request o = new global::soccer.update_settings_request();
        ProtoBuf.ProtoReader.NoteObject(o, source);
        instance = o;
      }
      return instance;
    }

    /// <summary>
    /// Encodes career_status_data. The four scalar fields are always written, then the stages list
    /// as repeated field 5 in list order, then any preserved unknown fields.
    /// </summary>
    static void Write(global::soccer.career_status_data instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof (global::soccer.career_status_data))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.career_status_data), ((object) instance).GetType());
      // lives and max_lives go out as unsigned varints, so values below 128 take one byte after
      // the header.
      uint num1 = instance.lives;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(num1, dest);
      uint num2 = instance.max_lives;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(num2, dest);
      // The two second counters are signed Int32 varints. A negative value such as -1 takes ten
      // bytes, because protobuf sign-extends negative Int32 values to 64 bits.
      int num3 = instance.secs_to_next_free_life;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num3, dest);
      int num4 = instance.secs_to_infinite_match_end;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num4, dest);
      // A null stages list and an empty one both produce no field 5 entries.
      if (instance.stages != null)
      {
        List<global::soccer.career_stage> list = instance.stages;
        if (list != null)
        {
          using (List<global::soccer.career_stage>.Enumerator enumerator = list.GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              global::soccer.career_stage data = enumerator.Current;
              ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(data, dest);
              Write(data, dest);
              ProtoWriter.EndSubItem(token, dest);
            }
          }
        }
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes career_status_data. Scalars take the last value seen for their field, stages
    /// accumulate, and unknown fields are preserved.
    /// </summary>
    static global::soccer.career_status_data Read(global::soccer.career_status_data instance, global::ProtoBuf.ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0) 
        switch (source.FieldNumber)
        {
          case 1:
            if (instance == null)
            {
              global::soccer.career_status_data o = new global::soccer.career_status_data();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // ReadUInt32 matches the unsigned varint that Write uses for fields 1 and 2.
            instance.lives = source.ReadUInt32();
            continue;
          case 2:
            if (instance == null)
            {
              global::soccer.career_status_data o = new global::soccer.career_status_data();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.max_lives = source.ReadUInt32();
            continue;
          case 3:
            if (instance == null)
            {
              global::soccer.career_status_data o = new global::soccer.career_status_data();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            // Read as a signed Int32, so a ten-byte negative varint from Write comes back as the
            // same negative number.
            instance.secs_to_next_free_life = source.ReadInt32();
            continue;
          case 4:
            if (instance == null)
            {
              global::soccer.career_status_data o = new global::soccer.career_status_data();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            instance.secs_to_infinite_match_end = source.ReadInt32();
            continue;
          case 5:
              if (instance == null)
              {
                  global::soccer.career_status_data o = new global::soccer.career_status_data();
                  ProtoBuf.ProtoReader.NoteObject(o, source);
                  instance = o;
              }
              // Uses the existing stages list when one is present, so stages from an earlier read
              // into this instance come first.
              global::System.Collections.Generic.List<global::soccer.career_stage> list = instance.stages ?? new System.Collections.Generic.List<global::soccer.career_stage>();
              int num = source.FieldNumber;
              do
              {
                  ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                  // Each stage is a fresh career_stage decoded from its own bounded sub-item.
                  global::soccer.career_stage career_stage1 = Read((global::soccer.career_stage) null, source);
                  ProtoBuf.ProtoReader.EndSubItem(token1, source);
                  global::soccer.career_stage career_stage2 = career_stage1;
                  list.Add(career_stage2);
              } while (source.TryReadFieldHeader(num));
              continue;
          default:
            if (instance == null)
            {
              global::soccer.career_status_data o = new global::soccer.career_status_data();
              ProtoBuf.ProtoReader.NoteObject(o, source);
              instance = o;
            }
            source.AppendExtensionData(instance);
            continue;
        }
      // An empty message yields a default career_status_data rather than null.
      if (instance == null)
      {
        global::soccer.career_status_data o = new global::soccer.career_status_data();
        ProtoBuf.ProtoReader.NoteObject(o, source);
        instance = o;
      }
      return instance;
    }

    /// <summary>
    /// Encodes career_sp_request as one always-present Int32 field 1 holding career_stage, followed
    /// by any preserved unknown fields. Example: career_stage 3 gives the header byte 0x08 and then
    /// the byte 0x03.
    /// </summary>
    static void Write(global::soccer.career_sp_request instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof (global::soccer.career_sp_request))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.career_sp_request), ((object) instance).GetType());
      int num = instance.career_stage;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num, dest);
      ProtoWriter.AppendExtensionData(instance, dest);
    }
}


#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 0612
#pragma warning restore 0618
