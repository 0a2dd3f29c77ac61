/*
 * Encodes and decodes three protobuf message types by hand, using protobuf-net's ProtoReader and
 * ProtoWriter as static members of a partial TypeModel. Each Read overload loops over field
 * headers and dispatches on the field number. If the caller passed null, it creates the target
 * object when the first field arrives, and it recurses into other Read overloads for nested
 * messages, bracketed by StartSubItem and EndSubItem. Each Write overload first rejects
 * subclasses, then emits fields in ascending field-number order and ends by appending stored
 * extension data. Unknown field numbers met while reading are kept as extension data on the
 * object, so Write can emit them again later.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameDTO : TypeModel
{

  /// <summary>
  /// Merges the fields it reads into the given instance, or into a new one if instance is null, and
  /// never returns null. With an existing instance, fields absent from the stream keep their
  /// current values.
  /// </summary>
  private static soccer.achievement_reward_response Read(soccer.achievement_reward_response instance, ProtoBuf.ProtoReader source)
  {
    // Declared outside the loop, so if field 2 appears more than once, each occurrence overwrites
    // the status and the last one wins.
    soccer.achievement_reward_response.status_type statusValue = default(soccer.achievement_reward_response.status_type);
    ProtoBuf.SubItemToken token;
    int field;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop. Any positive number is dispatched, including numbers with no case of their own.
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          // The object is created lazily inside each case. NoteObject registers it with the reader
          // before any field is assigned, so the reader's object tracking sees the same object
          // that is returned.
          if (instance == null)
          {
            soccer.achievement_reward_response newInstance = new soccer.achievement_reward_response();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.id = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            soccer.achievement_reward_response newInstance = new soccer.achievement_reward_response();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // Wire values are mapped to enum members one by one rather than cast: 1, 2 and 3 map to
          // the first three members and 100 maps to ERROR. Any other value, such as 0 or 4, goes
          // to ThrowEnumException instead of producing an unnamed enum value.
          int rawStatus = source.ReadInt32();
          switch (rawStatus)
          {
            case 1:
              statusValue = soccer.achievement_reward_response.status_type.ALREADY_COLLECTED;
              break;
            case 2:
              statusValue = soccer.achievement_reward_response.status_type.NOT_YET_COMPLETED;
              break;
            case 3:
              statusValue = soccer.achievement_reward_response.status_type.INVALID_ID;
              break;
            case 100:
              statusValue = soccer.achievement_reward_response.status_type.ERROR;
              break;
            default:
              source.ThrowEnumException(typeof (soccer.achievement_reward_response.status_type), rawStatus);
              break;
          }
          instance.status = statusValue;
          continue;
        case 3:
          if (instance == null)
          {
            soccer.achievement_reward_response newInstance = new soccer.achievement_reward_response();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // The existing reward is passed into the nested Read, so a second field 3 merges into
          // the same object instead of replacing it. The result is assigned back only when it is
          // non-null.
          soccer.user_info_update reward = instance.reward;
          // StartSubItem reads the length prefix and limits the reader to that many bytes.
          // EndSubItem must get the same token to restore the outer message's limit. Skipping it
          // would leave the outer loop reading inside the wrong bounds.
          token = ProtoReader.StartSubItem(source);
          soccer.user_info_update readReward = GameDTO.Read(reward, source);
          ProtoReader.EndSubItem(token, source);
          if (readReward != null)
            instance.reward = readReward;
          continue;
        default:
          if (instance == null)
          {
            soccer.achievement_reward_response newInstance = new soccer.achievement_reward_response();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // Unknown fields are stored on the instance through its IExtensible interface, so the
          // cast assumes the message type implements it.
          source.AppendExtensionData((ProtoBuf.IExtensible) instance);
          continue;
      }
    // Reached when the stream held no fields at all, for example a zero-length sub-message. A
    // fresh default object is returned so callers never see null.
    if (instance == null)
    {
      soccer.achievement_reward_response newInstance = new soccer.achievement_reward_response();
      ProtoReader.NoteObject(newInstance, source);
      instance = newInstance;
    }
    return instance;
  }

  private static void Write(soccer.referee_request_goalkeeper instance, ProtoBuf.ProtoWriter dest)
  {
    // Compares the exact runtime type, so a subclass instance is rejected rather than written with
    // only its base fields. Calling GetType on a null instance throws, so callers must pass a
    // non-null object.
    if ((object) ((object) instance).GetType() != typeof (soccer.referee_request_goalkeeper))
      TypeModel.ThrowUnexpectedSubtype(typeof (soccer.referee_request_goalkeeper), ((object) instance).GetType());
    // Nested message fields are written only when non-null. A null reference is left out of the
    // output entirely, and reading it back leaves the field at whatever the reader's target holds.
    soccer.goalkeeper_outcome goalkeeperOutcome = instance.goalkeeper_outcome;
    if (goalkeeperOutcome != null)
    {
      // WireType.String marks a length-delimited field. StartSubItem reserves room for the length,
      // the nested Write fills in the body, and EndSubItem writes the final length, so these three
      // calls must stay paired and in this order.
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) goalkeeperOutcome, dest);
      GameDTO.Write(goalkeeperOutcome, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    soccer.vector startPos = instance.start_pos;
    if (startPos != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) startPos, dest);
      GameDTO.Write(startPos, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    soccer.vector endPos = instance.end_pos;
    if (endPos != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) endPos, dest);
      GameDTO.Write(endPos, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    double num1 = instance.duration;
    // A double is written only when it is not equal to 0.0. Because -0.0 == 0.0 is true in C#,
    // negative zero is also skipped, while NaN compares unequal and is written.
    if (num1 != 0.0)
    {
      // Fixed64 stores each double as 8 raw bytes, matching the ReadDouble calls in the reader
      // below.
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num1, dest);
    }
    double num2 = instance.length;
    if (num2 != 0.0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num2, dest);
    }
    soccer.vector ptStart = instance.pt_start;
    if (ptStart != null)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) ptStart, dest);
      GameDTO.Write(ptStart, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    soccer.vector ptEnd = instance.pt_end;
    if (ptEnd != null)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) ptEnd, dest);
      GameDTO.Write(ptEnd, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    double num3 = instance.ball_eta;
    if (num3 != 0.0)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num3, dest);
    }
    double time = instance.time;
    if (time != 0.0)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(time, dest);
    }
    double num4 = instance.extra_time;
    if (num4 != 0.0)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num4, dest);
    }
    double num5 = instance.last_shot_strength;
    if (num5 != 0.0)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.Fixed64, dest);
      ProtoWriter.WriteDouble(num5, dest);
    }
    soccer.vector lastShotFinalTarget = instance.last_shot_final_target;
    if (lastShotFinalTarget != null)
    {
      ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) lastShotFinalTarget, dest);
      GameDTO.Write(lastShotFinalTarget, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    // Int fields use Variant encoding and are skipped when 0. Under standard protobuf varint
    // rules, a negative int32 such as -1 takes 10 bytes on the wire.
    int lastShotPosIndex = instance.last_shot_pos_index;
    if (lastShotPosIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
      ProtoWriter.WriteInt32(lastShotPosIndex, dest);
    }
    int lastShotTrickIndex = instance.last_shot_trick_index;
    if (lastShotTrickIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
      ProtoWriter.WriteInt32(lastShotTrickIndex, dest);
    }
    // Fields 15 and 16 are written the same way as the earlier vector fields: length-delimited and
    // omitted when null.
    soccer.vector goalkeeperPos = instance.goalkeeper_pos;
    if (goalkeeperPos != null)
    {
      ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) goalkeeperPos, dest);
      GameDTO.Write(goalkeeperPos, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    soccer.vector plungeTarget = instance.perfect_plunge_target;
    if (plungeTarget != null)
    {
      ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) plungeTarget, dest);
      GameDTO.Write(plungeTarget, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    int glovesSkill = instance.gloves_skill;
    if (glovesSkill != 0)
    {
      ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
      ProtoWriter.WriteInt32(glovesSkill, dest);
    }
    int oppPowerSkill = instance.opp_power_skill;
    if (oppPowerSkill != 0)
    {
      ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
      ProtoWriter.WriteInt32(oppPowerSkill, dest);
    }
    // Extension data stored during an earlier Read is appended after all known fields, so unknown
    // fields survive a read-then-write round trip.
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Uses the same merge-or-create pattern as the achievement reader, with 18 known fields. Fields
  /// are accepted in any order the stream presents them, even though Write emits them in ascending
  /// order.
  /// </summary>
  private static soccer.referee_request_goalkeeper Read(soccer.referee_request_goalkeeper instance, ProtoBuf.ProtoReader source)
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // The current goalkeeper_outcome is passed in, so the nested reader overwrites only the
          // sub-fields present in the stream and keeps the rest.
          soccer.goalkeeper_outcome goalkeeperOutcome = instance.goalkeeper_outcome;
          token = ProtoReader.StartSubItem(source);
          soccer.goalkeeper_outcome readOutcome = GameDTO.Read(goalkeeperOutcome, source);
          ProtoReader.EndSubItem(token, source);
          if (readOutcome != null)
          {
            instance.goalkeeper_outcome = readOutcome;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // All vector-typed fields (2, 3, 6, 7, 12, 15 and 16) are read through the same nested
          // Read overload, each merging into its current value.
          soccer.vector startPos = instance.start_pos;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readStartPos = GameDTO.Read(startPos, source);
          ProtoReader.EndSubItem(token, source);
          if (readStartPos != null)
          {
            instance.start_pos = readStartPos;
            continue;
          }
          continue;
        case 3:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          soccer.vector endPos = instance.end_pos;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readEndPos = GameDTO.Read(endPos, source);
          ProtoReader.EndSubItem(token, source);
          if (readEndPos != null)
          {
            instance.end_pos = readEndPos;
            continue;
          }
          continue;
        case 4:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // ReadDouble mirrors the Fixed64 write. A field that was skipped on write because it was
          // 0.0 is simply absent here, and the property keeps its current value.
          instance.duration = source.ReadDouble();
          continue;
        case 5:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.length = source.ReadDouble();
          continue;
        case 6:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          soccer.vector ptStart = instance.pt_start;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readPtStart = GameDTO.Read(ptStart, source);
          ProtoReader.EndSubItem(token, source);
          if (readPtStart != null)
          {
            instance.pt_start = readPtStart;
            continue;
          }
          continue;
        case 7:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          soccer.vector ptEnd = instance.pt_end;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readPtEnd = GameDTO.Read(ptEnd, source);
          ProtoReader.EndSubItem(token, source);
          if (readPtEnd != null)
          {
            instance.pt_end = readPtEnd;
            continue;
          }
          continue;
        case 8:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.ball_eta = source.ReadDouble();
          continue;
        case 9:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.time = source.ReadDouble();
          continue;
        case 10:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.extra_time = source.ReadDouble();
          continue;
        case 11:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.last_shot_strength = source.ReadDouble();
          continue;
        case 12:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          soccer.vector lastShotFinalTarget = instance.last_shot_final_target;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readFinalTarget = GameDTO.Read(lastShotFinalTarget, source);
          ProtoReader.EndSubItem(token, source);
          if (readFinalTarget != null)
          {
            instance.last_shot_final_target = readFinalTarget;
            continue;
          }
          continue;
        case 13:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          // ReadInt32 mirrors the Variant write of fields 13, 14, 17 and 18.
          instance.last_shot_pos_index = source.ReadInt32();
          continue;
        case 14:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.last_shot_trick_index = source.ReadInt32();
          continue;
        case 15:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          soccer.vector goalkeeperPos = instance.goalkeeper_pos;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readGoalkeeperPos = GameDTO.Read(goalkeeperPos, source);
          ProtoReader.EndSubItem(token, source);
          if (readGoalkeeperPos != null)
          {
            instance.goalkeeper_pos = readGoalkeeperPos;
            continue;
          }
          continue;
        case 16:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          soccer.vector plungeTarget = instance.perfect_plunge_target;
          token = ProtoReader.StartSubItem(source);
          soccer.vector readPlungeTarget = GameDTO.Read(plungeTarget, source);
          ProtoReader.EndSubItem(token, source);
          if (readPlungeTarget != null)
          {
            instance.perfect_plunge_target = readPlungeTarget;
            continue;
          }
          continue;
        case 17:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.gloves_skill = source.ReadInt32();
          continue;
        case 18:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          instance.opp_power_skill = source.ReadInt32();
          continue;
        // Any field number outside 1 to 18 is kept as extension data rather than dropped.
        default:
          if (instance == null)
          {
            soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
          }
          source.AppendExtensionData((ProtoBuf.IExtensible) instance);
          continue;
      }
    // An empty message still produces a fresh object, so every caller gets a non-null result.
    if (instance == null)
    {
      soccer.referee_request_goalkeeper newInstance = new soccer.referee_request_goalkeeper();
      ProtoReader.NoteObject(newInstance, source);
      instance = newInstance;
    }
    return instance;
  }

  /// <summary>
  /// Unlike the writer above, fields 1 to 12 are written unconditionally, even when their values
  /// are zero or false. Fields 14 to 17, 19, 20 and 22 are written only when they differ from their
  /// defaults.
  /// </summary>
  private static void Write(soccer.cup_event_status_data instance, ProtoBuf.ProtoWriter dest)
  {
    if ((object) ((object) instance).GetType() != typeof (soccer.cup_event_status_data))
      TypeModel.ThrowUnexpectedSubtype(typeof (soccer.cup_event_status_data), ((object) instance).GetType());
    // Each of the first twelve fields always emits a header and a value. For example,
    // current_chapter_id = 0 still produces a field 1 with value 0.
    int chapterId = instance.current_chapter_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(chapterId, dest);
    int stageId = instance.current_stage_id;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(stageId, dest);
    // The second counters (fields 3 to 7) are long values written as Variant with WriteInt64. A
    // negative count would therefore take the full 10-byte varint.
    long toComingSoon = instance.secs_to_coming_soon;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt64(toComingSoon, dest);
    long secsToStart = instance.secs_to_start;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt64(secsToStart, dest);
    long secsToEnd = instance.secs_to_end;
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
    ProtoWriter.WriteInt64(secsToEnd, dest);
    long endSession = instance.secs_to_end_session;
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
    ProtoWriter.WriteInt64(endSession, dest);
    long toLastContinue = instance.secs_to_last_continue;
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
    ProtoWriter.WriteInt64(toLastContinue, dest);
    // Booleans in this always-written block are emitted even when false, as a varint 0 or 1.
    bool ticketAvailable = instance.free_ticket_available;
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
    ProtoWriter.WriteBoolean(ticketAvailable, dest);
    // lives is unsigned and is written with WriteUInt32, so its varint never needs the 10-byte
    // form used for negative signed values.
    uint lives = instance.lives;
    ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(lives, dest);
    bool isPlaying = instance.is_playing;
    ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
    ProtoWriter.WriteBoolean(isPlaying, dest);
    int maxStageId = instance.max_stage_id;
    ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
    ProtoWriter.WriteInt32(maxStageId, dest);
    int previousStageId = instance.previous_stage_id;
    ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
    ProtoWriter.WriteInt32(previousStageId, dest);
    // Repeated int fields are written unpacked, with one header per element. For example,
    // allowed_tier_ids {5, 7} produces two separate field-13 entries. A null or empty list writes
    // nothing.
    List<int> allowedTierIds = instance.allowed_tier_ids;
    if (allowedTierIds != null)
    {
      // The explicit enumerator with Dispose in finally behaves like foreach. If the list is
      // changed during the write, List's enumerator throws InvalidOperationException.
      List<int>.Enumerator enumerator = allowedTierIds.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
          ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // From here on, the int fields are skipped when they are 0, unlike fields 1 to 12.
    int customFee = instance.custom_fee;
    if (customFee != 0)
    {
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
      ProtoWriter.WriteInt32(customFee, dest);
    }
    int customPrize = instance.custom_prize;
    if (customPrize != 0)
    {
      ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
      ProtoWriter.WriteInt32(customPrize, dest);
    }
    int attemptCount = instance.attempt_count;
    if (attemptCount != 0)
    {
      ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
      ProtoWriter.WriteInt32(attemptCount, dest);
    }
    int startLevel = instance.start_level;
    if (startLevel != 0)
    {
      ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
      ProtoWriter.WriteInt32(startLevel, dest);
    }
    // winnings_count (field 18) and vip_winnings_count (field 21) use the same unpacked
    // one-header-per-element layout as field 13. Element order is preserved.
    List<int> winningsCount = instance.winnings_count;
    if (winningsCount != null)
    {
      List<int>.Enumerator enumerator = winningsCount.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
          ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // secs_to_ui_end is skipped only when exactly 0. Negative values are still written.
    long secsToUiEnd = instance.secs_to_ui_end;
    if (secsToUiEnd != 0L)
    {
      ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
      ProtoWriter.WriteInt64(secsToUiEnd, dest);
    }
    // can_refill_life is written only when true. Leaving out false matches the protobuf default,
    // so the decoded value is false either way.
    bool canRefillLife = instance.can_refill_life;
    if (canRefillLife)
    {
      ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(canRefillLife, dest);
    }
    List<int> vipWinningsCount = instance.vip_winnings_count;
    if (vipWinningsCount != null)
    {
      List<int>.Enumerator enumerator = vipWinningsCount.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
          ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // A null or empty dhandle writes nothing. The comparison with "" is ordinary string equality,
    // so a string of only whitespace is still written.
    string dhandle = instance.dhandle;
    if (dhandle != null && !(dhandle == ""))
    {
      ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
      ProtoWriter.WriteString(dhandle, dest);
    }
    // Stored extension data goes last, after field 22, as in the other writer.
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
  }
}
