/*
 * Keeps the local player's and one opponent's per-slot customization in memory: equipment ids as
 * an int CSV plus parsed list, optional fallback id pairs, and back-writing text as a string CSV
 * plus list. Player data is loaded either from a server session state or from PlayerPrefs under
 * keys prefixed with the user id, while fallbacks always come from PlayerPrefs.
 * SendPlayerDataToServer writes the same keys back and then pushes every slot to the server. The
 * dictionaries stay null until a Read method runs. Setters only change slots that already exist,
 * and each load raises its event once it finishes.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using DALTETEC.Core;
using UnityEngine;

namespace soccer
{
	public class PlayerCustomizationDataHolder : Manager<PlayerCustomizationDataHolder>
	{
		/// <summary>
		/// Holds one slot's equipment in two forms. Each SetData overload rewrites both csv and
		/// list so they describe the same data, but csv keeps the caller's original text.
		/// </summary>
		public class CustomizationDataFormats
		{
			/// <summary>
			/// A value of -1 marks an instance built with a non-positive id; its csv and list are
			/// then null.
			/// </summary>
			public int slotId;

			public string csv;

			public List<int> list;

			/// <summary>
			/// Pairs parsed from "a&gt;b" entries; null until SetFallback runs, and
			/// SendPlayerDataToServer skips the slot's fallback while fallbackCsv is null.
			/// </summary>
			public List<Tuple<int, int>> fallbackList;

			public string fallbackCsv;

			public CustomizationDataFormats()
			{
				slotId = -1;
				csv = null;
				list = null;
				fallbackList = null;
				fallbackCsv = null;
			}

			/// <summary>
			/// A positive id gives an empty but usable list and csv; any other id leaves the
			/// instance invalid with null data.
			/// </summary>
			public CustomizationDataFormats(int id)
			{
				if (id > 0)
				{
					slotId = id;
					csv = string.Empty;
					list = new List<int>();
					fallbackList = null;
					fallbackCsv = null;
				}
				else
				{
					slotId = -1;
					csv = null;
					list = null;
					fallbackList = null;
					fallbackCsv = null;
				}
			}

			/// <summary>
			/// Entries that fail to parse are dropped from list but stay in csv, so "1, x,3" yields
			/// the list [1,3] and keeps the csv "1, x,3".
			/// </summary>
			public CustomizationDataFormats(int id, string csv)
			{
				if (id > 0)
				{
					slotId = id;
					this.csv = csv;
					list = ConvertCsv(csv);
					fallbackList = null;
					fallbackCsv = null;
				}
				else
				{
					slotId = -1;
					this.csv = null;
					list = null;
					fallbackList = null;
					fallbackCsv = null;
				}
			}

			/// <summary>
			/// The caller's list is stored by reference, so later changes made through that
			/// reference update list but not csv.
			/// </summary>
			public CustomizationDataFormats(int id, List<int> list)
			{
				if (id > 0)
				{
					slotId = id;
					csv = ConvertList(list);
					this.list = list;
					fallbackList = null;
					fallbackCsv = null;
				}
				else
				{
					slotId = -1;
					csv = null;
					list = null;
					fallbackList = null;
					fallbackCsv = null;
				}
			}

			/// <summary>
			/// Replaces the equipment only; any fallback already set is kept.
			/// </summary>
			public void SetData(string csv)
			{
				this.csv = csv;
				list = ConvertCsv(csv);
			}

			public void SetData(List<int> list)
			{
				csv = ConvertList(list);
				this.list = list;
			}

			/// <summary>
			/// Requires list to be non-null. A position inside the list replaces that entry; any
			/// position at or past the end appends, so pos 10 on a 3-item list adds at index 3. A
			/// negative pos changes nothing, but csv is still rebuilt in the normalized "a,b,c"
			/// form.
			/// </summary>
			public void SetData(int pos, int data)
			{
				if (pos >= 0 && pos < list.Count)
				{
					list.RemoveAt(pos);
					list.Insert(pos, data);
				}
				else if (pos >= list.Count)
				{
					list.Add(data);
				}
				csv = ConvertList(list);
			}

			/// <summary>
			/// A null string leaves both fallbackCsv and fallbackList null, so the slot's fallback
			/// stops being saved.
			/// </summary>
			public void SetFallback(string fallbackCSV)
			{
				fallbackCsv = fallbackCSV;
				fallbackList = ConvertTupleCsv(fallbackCSV);
			}

			public void SetFallback(List<Tuple<int, int>> fallbackList)
			{
				fallbackCsv = ConvertTupleList(fallbackList);
				this.fallbackList = fallbackList;
			}

			/// <summary>
			/// Splits on commas and trims each entry; "" or null-free text with no numbers gives an
			/// empty list, while null gives null.
			/// </summary>
			public List<int> ConvertCsv(string csv)
			{
				if (csv == null)
				{
					return null;
				}
				string[] entries = csv.Split(',');
				List<int> list = new List<int>();
				foreach (string text in entries)
				{
					int result;
					if (int.TryParse(text.Trim(), out result))
					{
						list.Add(result);
					}
				}
				return list;
			}

			/// <summary>
			/// Rebuilds the CSV with no spaces, e.g. [1, 105, 600] becomes "1,105,600"; an empty
			/// list gives "".
			/// </summary>
			public string ConvertList(List<int> list)
			{
				if (list == null)
				{
					return null;
				}
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0)
					{
						stringBuilder.Append(",");
					}
					stringBuilder.Append(list[i].ToString());
				}
				return stringBuilder.ToString();
			}

			/// <summary>
			/// Each comma-separated entry is split on '&gt;' and kept only when its first two parts
			/// are ints, e.g. "3&gt;7, 4&gt;9, x" gives [(3,7),(4,9)]; in "3&gt;7&gt;9" the third
			/// part is ignored.
			/// </summary>
			public List<Tuple<int, int>> ConvertTupleCsv(string csv)
			{
				if (csv == null)
				{
					return null;
				}
				string[] entries = csv.Split(',');
				List<Tuple<int, int>> list = new List<Tuple<int, int>>();
				foreach (string text in entries)
				{
					string[] parts = text.Split('>');
					int result;
					int result2;
					if (parts.Length >= 2 && int.TryParse(parts[0].Trim(), out result) && int.TryParse(parts[1].Trim(), out result2))
					{
						list.Add(new Tuple<int, int>(result, result2));
					}
				}
				return list;
			}

			/// <summary>
			/// Inverse of ConvertTupleCsv: [(3,7),(4,9)] becomes "3&gt;7,4&gt;9".
			/// </summary>
			public string ConvertTupleList(List<Tuple<int, int>> list)
			{
				if (list == null)
				{
					return null;
				}
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0)
					{
						stringBuilder.Append(",");
					}
					stringBuilder.Append(list[i].First + ">" + list[i].Second);
				}
				return stringBuilder.ToString();
			}

			/// <summary>
			/// Debug text such as "2: 1,105; fb: 3&gt;7".
			/// </summary>
			public override string ToString()
			{
				return slotId + ": " + csv + "; fb: " + fallbackCsv;
			}
		}

		/// <summary>
		/// String counterpart of CustomizationDataFormats for back-writing, with the same id rules
		/// and the same csv/list pairing, but without fallbacks.
		/// </summary>
		public class WritingDataFormats
		{
			public int slotId;

			public string csv;

			public List<string> list;

			public WritingDataFormats()
			{
				slotId = -1;
				csv = null;
				list = null;
			}

			/// <summary>
			/// A positive id gives an empty list; any other id leaves slotId -1 with null data.
			/// </summary>
			public WritingDataFormats(int id)
			{
				if (id > 0)
				{
					slotId = id;
					csv = string.Empty;
					list = new List<string>();
				}
				else
				{
					slotId = -1;
					csv = null;
					list = null;
				}
			}

			public WritingDataFormats(int id, string csv)
			{
				if (id > 0)
				{
					slotId = id;
					this.csv = csv;
					list = ConvertCsv(csv);
				}
				else
				{
					slotId = -1;
					this.csv = null;
					list = null;
				}
			}

			public WritingDataFormats(int id, List<string> list)
			{
				if (id > 0)
				{
					slotId = id;
					csv = ConvertList(list);
					this.list = list;
				}
				else
				{
					slotId = -1;
					csv = null;
					list = null;
				}
			}

			public void SetData(string csv)
			{
				this.csv = csv;
				list = ConvertCsv(csv);
			}

			public void SetData(List<string> list)
			{
				csv = ConvertList(list);
				this.list = list;
			}

			/// <summary>
			/// Same position rules as the int version: replace when in range, append at or past the
			/// end, ignore a negative pos. It also requires a non-null list.
			/// </summary>
			public void SetData(int pos, string data)
			{
				if (pos >= 0 && pos < list.Count)
				{
					list.RemoveAt(pos);
					list.Insert(pos, data);
				}
				else if (pos >= list.Count)
				{
					list.Add(data);
				}
				csv = ConvertList(list);
			}

			/// <summary>
			/// Entries are trimmed but never dropped, so "a, ,b" gives ["a","","b"] and "" gives a
			/// single empty entry, unlike the int version.
			/// </summary>
			public List<string> ConvertCsv(string csv)
			{
				if (csv == null)
				{
					return null;
				}
				string[] entries = csv.Split(',');
				List<string> list = new List<string>();
				foreach (string s in entries)
				{
					list.Add(s.Trim());
				}
				return list;
			}

			/// <summary>
			/// Entries are joined with ",", so an entry that contains a comma comes back as two
			/// entries when it is parsed again.
			/// </summary>
			public string ConvertList(List<string> list)
			{
				if (list == null)
				{
					return null;
				}
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0)
					{
						stringBuilder.Append(",");
					}
					stringBuilder.Append(list[i]);
				}
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Slot ids with a fixed meaning: slot 1 holds the ball.
		/// </summary>
		public enum DataType
		{
			BALL = 1
		}

		/// <summary>
		/// Format for PlayerPrefs keys: user id, then the suffix, e.g. user "abc" and the equipment
		/// suffix give "abc_pp_pcdh_equipment".
		/// </summary>
		public static readonly string ppKey = "{0}_{1}";

		public static readonly string PLAYER_PREF_EQUIPMENT_KEY = "pp_pcdh_equipment";

		public static readonly string PLAYER_PREF_ACTIVE_SLOTS = "pp_pcdh_slots";

		public static readonly string PLAYER_PREF_FALLBACK_KEY = "pp_pcdh_fallback";

		public static readonly string PLAYER_PREF_WRITING_KEY = "pp_pcdh_writing";

		/// <summary>
		/// Slot ids in use for the player; the Is/GetBestFit/Change methods create an empty list
		/// here if it is still null.
		/// </summary>
		private List<int> activeSlots;

		/// <summary>
		/// Null until a Read method runs; PlayerDataReady reports exactly that. Keys are slot ids.
		/// </summary>
		private Dictionary<int, CustomizationDataFormats> allDataBySlot;

		private Dictionary<int, WritingDataFormats> allWritingBySlot;

		/// <summary>
		/// Opponent data comes only from ReadOpponentDataFromServer and is never written to
		/// PlayerPrefs or the server.
		/// </summary>
		private List<int> opponentActiveSlots;

		private Dictionary<int, CustomizationDataFormats> allOpponentDataBySlot;

		private Dictionary<int, WritingDataFormats> allOpponentWritingBySlot;

		/// <summary>
		/// Raised with null event args at the end of ReadPlayerDataFromPrefs.
		/// </summary>
		public event System.EventHandler OnNewPlayerDataRedFromPP;

		public event System.EventHandler OnNewPlayerDataReceivedFromServer;

		public event System.EventHandler OnNewOpponentDataReceivedFromServer;

		/// <summary>
		/// Normalizes the server session, then builds equipment, fallbacks and writing in that
		/// order. It edits data.equipped_items in place before storing it. On a first login it
		/// pushes the result straight back with SendPlayerDataToServer.
		/// </summary>
		public void ReadPlayerDataFromServer(session_state data)
		{
			// Replaced before any parsing, so PlayerDataReady turns true even when equipped_items
			// is null and the dictionary stays empty.
			allDataBySlot = new Dictionary<int, CustomizationDataFormats>();
			string userId = PlayerData.Instance.userData.id;
			// Without a signed-in id, the prefs-based id is used so that fallback keys match those
			// ReadPlayerDataFromPrefs and SendPlayerDataToServer use.
			if (string.IsNullOrEmpty(userId))
			{
				userId = PlayerData.Instance.GetPPUserDataId();
			}
			if (data.equipped_items != null)
			{
				for (int i = 0; i < data.equipped_items.Count; i++)
				{
					// On a first login slot 1 always gets this fixed value, and every other slot
					// is regenerated below even when it already has data.
					if (data.equipped_items[i].slot_id == 1 && data.is_first_login_ever)
					{
						data.equipped_items[i].equipped_items = "5000";
					}
					else if (string.IsNullOrEmpty(data.equipped_items[i].equipped_items) || data.is_first_login_ever)
					{
						// Empty slots, and every slot on a first login, get a random set built for
						// the character bound to that slot id.
						data.equipped_items[i].equipped_items = Manager<CharacterCustomizationManager>.Get().GenerateRandomEquipmentSetCSV(Manager<PlayerCustomizationDataManager>.Get().MyCharacters.GetCharacterForSlotId(data.equipped_items[i].slot_id), 0, false);
					}
				}
				// Active slots are updated only when equipped_items is present; otherwise the
				// previous activeSlots list is kept.
				string slotsCSV = data.equipment_selected_slots;
				activeSlots = slotsCSV.GetIntsFromCSV(',');
				// When a slot id appears twice, the later entry wins through SetData.
				for (int j = 0; j < data.equipped_items.Count; j++)
				{
					if (!allDataBySlot.ContainsKey(data.equipped_items[j].slot_id))
					{
						allDataBySlot.Add(data.equipped_items[j].slot_id, new CustomizationDataFormats(data.equipped_items[j].slot_id, data.equipped_items[j].equipped_items));
					}
					else
					{
						allDataBySlot[data.equipped_items[j].slot_id].SetData(data.equipped_items[j].equipped_items);
					}
				}
			}
			// Fallbacks are not part of the session, so they are read from PlayerPrefs and applied
			// only to slots the server sent.
			string fallbackData = PlayerPrefs.GetString(string.Format(ppKey, userId, PLAYER_PREF_FALLBACK_KEY));
			if (!string.IsNullOrEmpty(fallbackData))
			{
				List<Tuple<int, string>> fallbacks = DeserializeEquipmentData(fallbackData);
				for (int k = 0; k < fallbacks.Count; k++)
				{
					if (allDataBySlot.ContainsKey(fallbacks[k].First))
					{
						allDataBySlot[fallbacks[k].First].SetFallback(fallbacks[k].Second);
					}
				}
			}
			allWritingBySlot = new Dictionary<int, WritingDataFormats>();
			if (data.back_writing != null)
			{
				for (int l = 0; l < data.back_writing.Count; l++)
				{
					if (!allWritingBySlot.ContainsKey(data.back_writing[l].slot_id))
					{
						allWritingBySlot.Add(data.back_writing[l].slot_id, new WritingDataFormats(data.back_writing[l].slot_id, data.back_writing[l].equipped_items));
					}
					else
					{
						allWritingBySlot[data.back_writing[l].slot_id].SetData(data.back_writing[l].equipped_items);
					}
				}
			}
			// Raised before the first-login upload, so listeners see the generated sets before
			// they are saved.
			if (this.OnNewPlayerDataReceivedFromServer != null)
			{
				this.OnNewPlayerDataReceivedFromServer(this, null);
			}
			if (data.is_first_login_ever)
			{
				SendPlayerDataToServer();
			}
		}

		/// <summary>
		/// Loads active slots, equipment, fallbacks and writing from PlayerPrefs for the current
		/// user id. With no stored equipment and useDefaultsIfNoData set, it installs a fixed
		/// default set instead.
		/// </summary>
		public void ReadPlayerDataFromPrefs(bool useDefaultsIfNoData = true)
		{
			allDataBySlot = new Dictionary<int, CustomizationDataFormats>();
			string userId = PlayerData.Instance.userData.id;
			if (string.IsNullOrEmpty(userId))
			{
				userId = PlayerData.Instance.GetPPUserDataId();
			}
			// A missing key reads as "", whatever GetIntsFromCSV then returns for it.
			string slotsCsv = PlayerPrefs.GetString(string.Format(ppKey, userId, PLAYER_PREF_ACTIVE_SLOTS));
			activeSlots = slotsCsv.GetIntsFromCSV(',');
			string equipmentData = PlayerPrefs.GetString(string.Format(ppKey, userId, PLAYER_PREF_EQUIPMENT_KEY));
			// Empty stored equipment also counts as missing, because SerializeEquipmentData writes
			// "" for an empty list.
			if (!string.IsNullOrEmpty(equipmentData))
			{
				List<Tuple<int, string>> equipment = DeserializeEquipmentData(equipmentData);
				for (int i = 0; i < equipment.Count; i++)
				{
					if (!allDataBySlot.ContainsKey(equipment[i].First))
					{
						allDataBySlot.Add(equipment[i].First, new CustomizationDataFormats(equipment[i].First, equipment[i].Second));
					}
					else
					{
						allDataBySlot[equipment[i].First].SetData(equipment[i].Second);
					}
				}
			}
			else if (useDefaultsIfNoData)
			{
				// The defaults replace the active slots read above: slots 1 to 3 become active,
				// while slots 1 to 5 all get data.
				activeSlots = new List<int>();
				activeSlots.Add(1);
				activeSlots.Add(2);
				activeSlots.Add(3);
				allDataBySlot.Add(1, new CustomizationDataFormats(1, "5000"));
				allDataBySlot.Add(2, new CustomizationDataFormats(2, "1,105,600,800,902,1102"));
				allDataBySlot.Add(3, new CustomizationDataFormats(3, "3,100,502,807,903,1105,1400,2000"));
				allDataBySlot.Add(4, new CustomizationDataFormats(4, "8,235,600,800,1102,902"));
				allDataBySlot.Add(5, new CustomizationDataFormats(5, "7,237,502,807,1105,903,1400"));
			}
			// Applied after equipment, so fallbacks only reach slots that exist, whether loaded or
			// default.
			string fallbackData = PlayerPrefs.GetString(string.Format(ppKey, userId, PLAYER_PREF_FALLBACK_KEY));
			if (!string.IsNullOrEmpty(fallbackData))
			{
				List<Tuple<int, string>> fallbacks = DeserializeEquipmentData(fallbackData);
				for (int j = 0; j < fallbacks.Count; j++)
				{
					if (allDataBySlot.ContainsKey(fallbacks[j].First))
					{
						allDataBySlot[fallbacks[j].First].SetFallback(fallbacks[j].Second);
					}
				}
			}
			// Writing is read regardless of which equipment branch ran.
			allWritingBySlot = new Dictionary<int, WritingDataFormats>();
			string writingData = PlayerPrefs.GetString(string.Format(ppKey, userId, PLAYER_PREF_WRITING_KEY));
			if (!string.IsNullOrEmpty(writingData))
			{
				List<Tuple<int, string>> writings = DeserializeEquipmentData(writingData);
				for (int k = 0; k < writings.Count; k++)
				{
					if (!allWritingBySlot.ContainsKey(writings[k].First))
					{
						allWritingBySlot.Add(writings[k].First, new WritingDataFormats(writings[k].First, writings[k].Second));
					}
					else
					{
						allWritingBySlot[writings[k].First].SetData(writings[k].Second);
					}
				}
			}
			if (this.OnNewPlayerDataRedFromPP != null)
			{
				this.OnNewPlayerDataRedFromPP(this, null);
			}
		}

		/// <summary>
		/// Rebuilds the opponent's active slots, equipment and writing from server payloads; no
		/// fallbacks are kept for the opponent. opponentData must be non-null, while writingData
		/// may be null.
		/// </summary>
		public void ReadOpponentDataFromServer(string opponentActiveSlots, player_customization opponentData, player_customization writingData)
		{
			this.opponentActiveSlots = opponentActiveSlots.GetIntsFromCSV(',');
			allOpponentDataBySlot = new Dictionary<int, CustomizationDataFormats>();
			if (opponentData.equipped_items != null)
			{
				for (int i = 0; i < opponentData.equipped_items.Count; i++)
				{
					if (!allOpponentDataBySlot.ContainsKey(opponentData.equipped_items[i].slot_id))
					{
						allOpponentDataBySlot.Add(opponentData.equipped_items[i].slot_id, new CustomizationDataFormats(opponentData.equipped_items[i].slot_id, opponentData.equipped_items[i].equipped_items));
					}
					else
					{
						allOpponentDataBySlot[opponentData.equipped_items[i].slot_id].SetData(opponentData.equipped_items[i].equipped_items);
					}
				}
			}
			allOpponentWritingBySlot = new Dictionary<int, WritingDataFormats>();
			if (writingData != null && writingData.equipped_items != null)
			{
				for (int j = 0; j < writingData.equipped_items.Count; j++)
				{
					if (!allOpponentWritingBySlot.ContainsKey(writingData.equipped_items[j].slot_id))
					{
						// Writing text is trimmed before it is split, so leading or trailing
						// spaces never reach the first or last entry.
						allOpponentWritingBySlot.Add(writingData.equipped_items[j].slot_id, new WritingDataFormats(writingData.equipped_items[j].slot_id, writingData.equipped_items[j].equipped_items.Trim()));
					}
					else
					{
						allOpponentWritingBySlot[writingData.equipped_items[j].slot_id].SetData(writingData.equipped_items[j].equipped_items.Trim());
					}
				}
			}
			if (this.OnNewOpponentDataReceivedFromServer != null)
			{
				this.OnNewOpponentDataReceivedFromServer(this, null);
			}
		}

		/// <summary>
		/// Requires both player dictionaries to be loaded. It saves active slots, equipment,
		/// fallbacks and writing to PlayerPrefs, then sends one update per equipment slot to the
		/// server.
		/// </summary>
		public void SendPlayerDataToServer()
		{
			string slotsCsv = ListExtensions.CreateCSV(activeSlots, ',');
			List<Tuple<int, string>> equipment = new List<Tuple<int, string>>();
			List<Tuple<int, string>> writings = new List<Tuple<int, string>>();
			List<Tuple<int, string>> fallbacks = new List<Tuple<int, string>>();
			List<equipment_update> equipmentUpdates = new List<equipment_update>();
			// Only slots present in allDataBySlot are written, so a writing slot that has no
			// equipment entry is left out of both PlayerPrefs and the server update.
			foreach (KeyValuePair<int, CustomizationDataFormats> item in allDataBySlot)
			{
				equipment.Add(new Tuple<int, string>(item.Key, item.Value.csv));
				equipment_update equipment_update = new equipment_update
				{
					equipped_items_slot = item.Key,
					equipped_items_data = item.Value.csv
				};
				if (allWritingBySlot.ContainsKey(item.Key))
				{
					writings.Add(new Tuple<int, string>(item.Key, allWritingBySlot[item.Key].csv));
					equipment_update.equipped_backwriting_data = allWritingBySlot[item.Key].csv;
				}
				if (item.Value.fallbackCsv != null)
				{
					fallbacks.Add(new Tuple<int, string>(item.Key, item.Value.fallbackCsv));
				}
				equipmentUpdates.Add(equipment_update);
			}
			string userId = PlayerData.Instance.userData.id;
			if (string.IsNullOrEmpty(userId))
			{
				userId = PlayerData.Instance.GetPPUserDataId();
			}
			// Each key is overwritten every time, so a slot missing from this pass disappears from
			// PlayerPrefs.
			PlayerPrefs.SetString(string.Format(ppKey, userId, PLAYER_PREF_ACTIVE_SLOTS), slotsCsv);
			PlayerPrefs.SetString(string.Format(ppKey, userId, PLAYER_PREF_EQUIPMENT_KEY), SerializeEquipmentData(equipment));
			PlayerPrefs.SetString(string.Format(ppKey, userId, PLAYER_PREF_FALLBACK_KEY), SerializeEquipmentData(fallbacks));
			PlayerPrefs.SetString(string.Format(ppKey, userId, PLAYER_PREF_WRITING_KEY), SerializeEquipmentData(writings));
			// PlayerPrefs are flushed before the server call, so the local copy exists even if
			// sending fails.
			PlayerPrefs.Save();
			ServerConnection.Instance.SendAllSlotsData(slotsCsv, equipmentUpdates);
		}

		/// <summary>
		/// Encodes pairs as id::"value"; e.g. [(2,"1,105"),(3,"7")] becomes 2::"1,105";3::"7"; and
		/// an empty or null list becomes "".
		/// </summary>
		private string SerializeEquipmentData(List<Tuple<int, string>> data)
		{
			if (data == null || data.Count == 0)
			{
				return string.Empty;
			}
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < data.Count; i++)
			{
				stringBuilder.Append(data[i].First);
				stringBuilder.Append("::\"");
				stringBuilder.Append(data[i].Second);
				stringBuilder.Append("\";");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Reverses SerializeEquipmentData. Text that does not match is skipped, and empty input
		/// gives an empty list.
		/// </summary>
		private List<Tuple<int, string>> DeserializeEquipmentData(string serializedData)
		{
			List<Tuple<int, string>> list = new List<Tuple<int, string>>();
			if (string.IsNullOrEmpty(serializedData))
			{
				return list;
			}
			// The lazy group ends a value at the first quote followed by a semicolon, so each
			// value may hold commas and '>' but not that two-character sequence.
			Regex regex = new Regex("(\\d+)::\"(.*?)\";");
			int result;
			foreach (Match item in regex.Matches(serializedData))
			{
				if (item.Groups.Count == 3 && int.TryParse(item.Groups[1].Value, out result))
				{
					list.Add(new Tuple<int, string>(result, item.Groups[2].Value));
				}
			}
			return list;
		}

		public bool PlayerDataReady()
		{
			return allDataBySlot != null;
		}

		public bool OpponentDataReady()
		{
			return allOpponentDataBySlot != null;
		}

		/// <summary>
		/// Returns the live dictionary, so changes made through it bypass the setters below.
		/// </summary>
		public Dictionary<int, CustomizationDataFormats> GetAllDataBySlot()
		{
			return allDataBySlot;
		}

		public string GetDataCSV(int slotId)
		{
			if (allDataBySlot != null && allDataBySlot.ContainsKey(slotId))
			{
				return allDataBySlot[slotId].csv;
			}
			return null;
		}

		public List<int> GetDataList(int slotId)
		{
			if (allDataBySlot != null && allDataBySlot.ContainsKey(slotId))
			{
				return allDataBySlot[slotId].list;
			}
			return null;
		}

		public List<Tuple<int, int>> GetDataFallbacks(int slotId)
		{
			if (allDataBySlot != null && allDataBySlot.ContainsKey(slotId))
			{
				return allDataBySlot[slotId].fallbackList;
			}
			return null;
		}

		/// <summary>
		/// Replaces pc.equipped_items with one entry per loaded slot and returns true. When nothing
		/// is loaded it leaves pc untouched and returns false. pc.equipped_items must be non-null.
		/// </summary>
		public bool FillInPlayerCustomization(ref player_customization pc)
		{
			if (allDataBySlot != null)
			{
				pc.equipped_items.Clear();
				foreach (KeyValuePair<int, CustomizationDataFormats> item in allDataBySlot)
				{
					customization_info customization_info = new customization_info();
					customization_info.slot_id = item.Key;
					customization_info.equipped_items = item.Value.csv;
					pc.equipped_items.Add(customization_info);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same as FillInPlayerCustomization but for back-writing; it also clears the existing
		/// entries.
		/// </summary>
		public bool FillInPlayerBackwriting(ref player_customization pc)
		{
			if (allWritingBySlot != null)
			{
				pc.equipped_items.Clear();
				foreach (KeyValuePair<int, WritingDataFormats> item in allWritingBySlot)
				{
					customization_info customization_info = new customization_info();
					customization_info.slot_id = item.Key;
					customization_info.equipped_items = item.Value.csv;
					pc.equipped_items.Add(customization_info);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unknown slots and unloaded data are ignored without notice; no new slot is ever created
		/// here.
		/// </summary>
		public void SetDataCSV(int slotId, string csv)
		{
			if (allDataBySlot != null && allDataBySlot.ContainsKey(slotId))
			{
				allDataBySlot[slotId].SetData(csv);
			}
		}

		/// <summary>
		/// A null fallbacks argument keeps the slot's current fallback rather than clearing it.
		/// </summary>
		public void SetDataList(int slotId, List<int> list, List<Tuple<int, int>> fallbacks)
		{
			if (allDataBySlot != null && allDataBySlot.ContainsKey(slotId))
			{
				allDataBySlot[slotId].SetData(list);
				if (fallbacks != null)
				{
					allDataBySlot[slotId].SetFallback(fallbacks);
				}
			}
		}

		/// <summary>
		/// Removals run before additions, so a slot listed in both arrays ends up active.
		/// List.Remove drops only the first occurrence of an id.
		/// </summary>
		public void ChangeActiveSlots(int[] turnOff, int[] turnOn)
		{
			if (activeSlots == null)
			{
				activeSlots = new List<int>();
			}
			for (int i = 0; i < turnOff.Length; i++)
			{
				activeSlots.Remove(turnOff[i]);
			}
			for (int j = 0; j < turnOn.Length; j++)
			{
				activeSlots.InsertIfNotPresent(turnOn[j]);
			}
		}

		/// <summary>
		/// Replaces the whole set with the given slots.
		/// </summary>
		public void SetActiveSlots(int[] slots)
		{
			if (activeSlots == null)
			{
				activeSlots = new List<int>();
			}
			else
			{
				activeSlots.Clear();
			}
			for (int i = 0; i < slots.Length; i++)
			{
				activeSlots.InsertIfNotPresent(slots[i]);
			}
		}

		public List<int> GetActiveSlotsForPlayer()
		{
			return activeSlots;
		}

		/// <summary>
		/// Creates an empty list when none exists, so a later GetActiveSlotsForPlayer returns that
		/// list instead of null.
		/// </summary>
		public bool IsSlotActiveForPlayer(int slotId)
		{
			if (activeSlots == null)
			{
				activeSlots = new List<int>();
			}
			return activeSlots.Contains(slotId);
		}

		/// <summary>
		/// Returns the highest id among slots that is active, or -1 when none is. For example, with
		/// active [1,3] and slots [2,3,1] the result is 3.
		/// </summary>
		public int GetBestFitSlotForPlayer(List<int> slots)
		{
			if (activeSlots == null)
			{
				activeSlots = new List<int>();
			}
			int result = -1;
			for (int i = 0; i < slots.Count; i++)
			{
				if (activeSlots.Contains(slots[i]) && slots[i] > result)
				{
					result = slots[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Opponent mirror of ChangeActiveSlots, with the same remove-then-add order.
		/// </summary>
		public void ChangeActiveSlotsForOpponent(int[] turnOff, int[] turnOn)
		{
			if (opponentActiveSlots == null)
			{
				opponentActiveSlots = new List<int>();
			}
			for (int i = 0; i < turnOff.Length; i++)
			{
				opponentActiveSlots.Remove(turnOff[i]);
			}
			for (int j = 0; j < turnOn.Length; j++)
			{
				opponentActiveSlots.InsertIfNotPresent(turnOn[j]);
			}
		}

		public void SetActiveSlotsForOpponent(int[] slots)
		{
			if (opponentActiveSlots == null)
			{
				opponentActiveSlots = new List<int>();
			}
			else
			{
				opponentActiveSlots.Clear();
			}
			for (int i = 0; i < slots.Length; i++)
			{
				opponentActiveSlots.InsertIfNotPresent(slots[i]);
			}
		}

		public List<int> GetActiveSlotsForOpponent()
		{
			return opponentActiveSlots;
		}

		public bool IsSlotActiveForOpponent(int slotId)
		{
			if (opponentActiveSlots == null)
			{
				opponentActiveSlots = new List<int>();
			}
			return opponentActiveSlots.Contains(slotId);
		}

		/// <summary>
		/// Opponent mirror of GetBestFitSlotForPlayer, also returning -1 when no listed slot is
		/// active.
		/// </summary>
		public int GetBestFitSlotForOpponent(List<int> slots)
		{
			if (opponentActiveSlots == null)
			{
				opponentActiveSlots = new List<int>();
			}
			int result = -1;
			for (int i = 0; i < slots.Count; i++)
			{
				if (opponentActiveSlots.Contains(slots[i]) && slots[i] > result)
				{
					result = slots[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the live writing dictionary, or null before any load.
		/// </summary>
		public Dictionary<int, WritingDataFormats> GetAllWritingBySlot()
		{
			return allWritingBySlot;
		}

		public List<string> GetWritingList(int slotId)
		{
			if (allWritingBySlot != null && allWritingBySlot.ContainsKey(slotId))
			{
				return allWritingBySlot[slotId].list;
			}
			return null;
		}

		public string GetWritingCsv(int slotId)
		{
			if (allWritingBySlot != null && allWritingBySlot.ContainsKey(slotId))
			{
				return allWritingBySlot[slotId].csv;
			}
			return null;
		}

		/// <summary>
		/// The list is stored by reference and csv is rebuilt from it; unknown slots are ignored.
		/// </summary>
		public void SetWritingList(int slotId, List<string> list)
		{
			if (allWritingBySlot != null && allWritingBySlot.ContainsKey(slotId))
			{
				allWritingBySlot[slotId].SetData(list);
			}
		}

		public void SetWritingCSV(int slotId, string csv)
		{
			if (allWritingBySlot != null && allWritingBySlot.ContainsKey(slotId))
			{
				allWritingBySlot[slotId].SetData(csv);
			}
		}

		/// <summary>
		/// Opponent accessors below follow the same rules as the player ones: null before a load,
		/// and unknown slots ignored or returning null.
		/// </summary>
		public Dictionary<int, CustomizationDataFormats> GetAllOpponentDataBySlot()
		{
			return allOpponentDataBySlot;
		}

		public string GetOpponentDataCSV(int slotId)
		{
			if (allOpponentDataBySlot != null && allOpponentDataBySlot.ContainsKey(slotId))
			{
				return allOpponentDataBySlot[slotId].csv;
			}
			return null;
		}

		public List<int> GetOpponentDataList(int slotId)
		{
			if (allOpponentDataBySlot != null && allOpponentDataBySlot.ContainsKey(slotId))
			{
				return allOpponentDataBySlot[slotId].list;
			}
			return null;
		}

		public void SetOpponentDataCSV(int slotId, string csv)
		{
			if (allOpponentDataBySlot != null && allOpponentDataBySlot.ContainsKey(slotId))
			{
				allOpponentDataBySlot[slotId].SetData(csv);
			}
		}

		public void SetOpponentDataList(int slotId, List<int> list)
		{
			if (allOpponentDataBySlot != null && allOpponentDataBySlot.ContainsKey(slotId))
			{
				allOpponentDataBySlot[slotId].SetData(list);
			}
		}

		public Dictionary<int, WritingDataFormats> GetAllOpponentWritingBySlot()
		{
			return allOpponentWritingBySlot;
		}

		public List<string> GetOpponentWritingList(int slotId)
		{
			if (allOpponentWritingBySlot != null && allOpponentWritingBySlot.ContainsKey(slotId))
			{
				return allOpponentWritingBySlot[slotId].list;
			}
			return null;
		}

		public string GetOpponentWritingCsv(int slotId)
		{
			if (allOpponentWritingBySlot != null && allOpponentWritingBySlot.ContainsKey(slotId))
			{
				return allOpponentWritingBySlot[slotId].csv;
			}
			return null;
		}

		public void SetOpponentWritingList(int slotId, List<string> list)
		{
			if (allOpponentWritingBySlot != null && allOpponentWritingBySlot.ContainsKey(slotId))
			{
				allOpponentWritingBySlot[slotId].SetData(list);
			}
		}

		public void SetOpponentWritingCSV(int slotId, string csv)
		{
			if (allOpponentWritingBySlot != null && allOpponentWritingBySlot.ContainsKey(slotId))
			{
				allOpponentWritingBySlot[slotId].SetData(csv);
			}
		}
	}
}
