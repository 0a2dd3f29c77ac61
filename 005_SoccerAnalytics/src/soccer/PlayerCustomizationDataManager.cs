using System.Collections.Generic;

namespace soccer
{
	/// <summary>
	/// The player's side of customization: dresses the player's characters from
	/// PlayerCustomizationDataHolder and equips items into the player's slots.
	/// </summary>
	public class PlayerCustomizationDataManager : Manager<PlayerCustomizationDataManager>
	{
		/// <summary>
		/// The slot ids of the player's field and goalkeeper outfits.
		/// </summary>
		public enum ActiveSlotsType
		{
			Field_Items = 2,
			GK_Items
		}

		public SlotToCharactersAssociator MyCharacters;

		public override void Awake()
		{
			base.Awake();
			Manager<PlayerCustomizationDataHolder>.Get().OnNewPlayerDataReceivedFromServer += PlayerCustomizationDataManager_OnNewPlayerData;
			Manager<PlayerCustomizationDataHolder>.Get().OnNewPlayerDataRedFromPP += PlayerCustomizationDataManager_OnNewPlayerData;
		}

		/// <summary>
		/// The characters are heard from Start, once the scene has handed them over.
		/// </summary>
		private void Start()
		{
			List<CharacterCustomizationHandler> characterHandlers = MyCharacters.GetAllCustomizationHandlers();
			for (int i = 0; i < characterHandlers.Count; i++)
			{
				characterHandlers[i].OnInitializationFinished += CustomizationHandler_OnInitializationFinished;
			}
		}

		/// <summary>
		/// The ball slot's first item is the ball the player plays with.
		/// </summary>
		void PlayerCustomizationDataManager_OnNewPlayerData(object sender, System.EventArgs e)
		{
			List<int> ball = Manager<PlayerCustomizationDataHolder>.Get().GetDataList((int)PlayerCustomizationDataHolder.DataType.BALL);
			if (ball != null && ball.Count > 0 && Manager<BallsManager>.Get().IsInitialized())
			{
				Manager<BallsManager>.Get().CurrentBall = Manager<BallsManager>.Get().GetBall(ball[0]);
				Manager<BallsCustomizationDataManager>.Get().EquipPlayerBall(Manager<BallsManager>.Get().CurrentBall.ID);
				Soccer.SkillsManager.Instance.UpdatePlayerSkill(Manager<BallsManager>.Get().CurrentBall);
			}
			List<CharacterCustomizationHandler> characterHandlers = MyCharacters.GetAllCustomizationHandlers();
			for (int i = 0; i < characterHandlers.Count; i++)
			{
				if (characterHandlers[i].IsInitialized())
				{
					ApplyData(characterHandlers[i]);
				}
			}
		}

		void CustomizationHandler_OnInitializationFinished(object sender, System.EventArgs e)
		{
			CharacterCustomizationHandler charHandler = sender as CharacterCustomizationHandler;
			if (charHandler != null && Manager<PlayerCustomizationDataHolder>.Get().PlayerDataReady())
			{
				ApplyData(charHandler);
			}
		}

		/// <summary>
		/// Dresses the handler with its first active slot; a handler with no active slot keeps what
		/// it shows.
		/// </summary>
		private void ApplyData(CharacterCustomizationHandler charHandler)
		{
			List<int> handlerSlots = MyCharacters.GetAllSlotsForCustomizationHandler(charHandler);
			for (int i = 0; i < handlerSlots.Count; i++)
			{
				if (Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForPlayer(handlerSlots[i]))
				{
					charHandler.SetCharacter(MyCharacters.GetCharacterForSlotId(handlerSlots[i]));
					List<int> equippedItems = Manager<PlayerCustomizationDataHolder>.Get().GetDataList(handlerSlots[i]);
					List<string> writings = Manager<PlayerCustomizationDataHolder>.Get().GetWritingList(handlerSlots[i]);
					if (equippedItems != null)
					{
						charHandler.SetEquippedItems(equippedItems);
					}
					if (writings != null)
					{
						charHandler.SetWriteInstances(writings);
					}
					return;
				}
			}
		}

		/// <summary>
		/// The gender of the player's active characters: female when any active slot is a female
		/// character.
		/// </summary>
		public CharacterFilterFlag GetActiveGender()
		{
			List<int> femaleSlots = MyCharacters.GetSlotsForCharacter(CharacterFilterFlag.Female);
			return Manager<PlayerCustomizationDataHolder>.Get().GetBestFitSlotForPlayer(femaleSlots) >= 0 ? CharacterFilterFlag.Female : CharacterFilterFlag.Male;
		}

		/// <summary>
		/// The first active slot in the order GetSlotsForCharacter lists them, or -1 when none is
		/// active.
		/// </summary>
		public int GetBestFitActiveSlotForCharacter(CharacterFilterFlag character)
		{
			List<int> relevantSlots = MyCharacters.GetSlotsForCharacter(character);
			for (int i = 0; i < relevantSlots.Count; i++)
			{
				if (Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForPlayer(relevantSlots[i]))
				{
					return relevantSlots[i];
				}
			}
			return -1;
		}

		/// <summary>
		/// With onlyActiveSlot an inactive slot never counts as wearing the item.
		/// </summary>
		public bool IsEquipped(int slotId, int itemId, bool onlyActiveSlot = true)
		{
			if (onlyActiveSlot && !Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForPlayer(slotId))
			{
				return false;
			}
			List<int> equippedItems = Manager<PlayerCustomizationDataHolder>.Get().GetDataList(slotId);
			return equippedItems != null && equippedItems.Contains(itemId);
		}

		/// <summary>
		/// True when any slot of the character wears the item.
		/// </summary>
		public bool IsEquipped(CharacterFilterFlag character, int itemId, bool onlyActiveSlots)
		{
			List<int> relevantSlots = MyCharacters.GetSlotsForCharacter(character);
			for (int i = 0; i < relevantSlots.Count; i++)
			{
				if (IsEquipped(relevantSlots[i], itemId, onlyActiveSlots))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The item must exist, suit the slot's character and not be blocked by an official kit
		/// worn in the slot.
		/// </summary>
		public bool IsEquippable(int slotId, int itemId)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(itemId);
			if (item == null || (item.availableForCharacters & MyCharacters.GetCharacterForSlotId(slotId)) == 0)
			{
				return false;
			}
			return !CantEquipBecauseOfOfficialKit(slotId, itemId);
		}

		/// <summary>
		/// True for an item unavailable with an official kit while the slot wears an official kit
		/// item.
		/// </summary>
		public bool CantEquipBecauseOfOfficialKit(int slotId, int itemId)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(itemId);
			if (item == null || !item.unavailableIfOfficialKitEquipped)
			{
				return false;
			}
			List<int> equippedItems = Manager<PlayerCustomizationDataHolder>.Get().GetDataList(slotId);
			if (equippedItems == null)
			{
				return false;
			}
			for (int i = 0; i < equippedItems.Count; i++)
			{
				CustomizationItemData equipped = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(equippedItems[i]);
				if (equipped != null && equipped.HasOfficialKit())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Equips through the slot's character handler, then stores the handler's outfit for the
		/// slot and sends the player's data. Fails for a slot without a handler, for an item
		/// blocked by an official kit and when the handler refuses the item.
		/// </summary>
		public bool Equip(int slotId, int itemId)
		{
			CharacterCustomizationHandler handler = MyCharacters.GetCustomizationHandlerForSlot(slotId);
			if (handler == null || CantEquipBecauseOfOfficialKit(slotId, itemId) || !handler.Equip(itemId))
			{
				return false;
			}
			Manager<PlayerCustomizationDataHolder>.Get().SetDataList(slotId, handler.GetEquippedItems(), null);
			Manager<PlayerCustomizationDataHolder>.Get().SendPlayerDataToServer();
			return true;
		}

		/// <summary>
		/// Every customization package leaves RAM except those of items the player wears in any
		/// slot.
		/// </summary>
		public void UnloadNonEquippedItemsAssetBundles(bool delayUnloads)
		{
			CustomizationDownloadsManager downloadsManager = CustomizationDownloadsManager.Get();
			downloadsManager.SetAllRequestsLoadInRam(false);

			Dictionary<int, PlayerCustomizationDataHolder.CustomizationDataFormats> allDataBySlot = Manager<PlayerCustomizationDataHolder>.Get().GetAllDataBySlot();
			if (allDataBySlot == null)
			{
				return;
			}
			foreach (KeyValuePair<int, PlayerCustomizationDataHolder.CustomizationDataFormats> slotData in allDataBySlot)
			{
				if (slotData.Value.list == null)
				{
					continue;
				}
				for (int i = 0; i < slotData.Value.list.Count; i++)
				{
					CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(slotData.Value.list[i]);
					if (item != null && !string.IsNullOrEmpty(item.package))
					{
						downloadsManager.SetRequestLoadInRam(item.package, true, delayUnloads);
					}
				}
			}
		}
	}
}
