/*
 * Applies the opponent's customization, held by PlayerCustomizationDataHolder, to the character
 * handlers and ball slots reachable through MyCharacters. ApplyData pushes the data to every
 * initialized handler at Awake and whenever the holder reports new opponent data. Handlers that
 * finish initializing later pull their own slot's data in the OnInitializationFinished callback.
 * For each handler or character, only the first slot the holder reports as active for the opponent
 * is used. Equip writes changes back to the holder, so later ApplyData calls reapply them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace soccer
{
	public class OpponentCustomizationDataManager : Manager<OpponentCustomizationDataManager>
	{
		public SlotToCharactersAssociator	MyCharacters;

		public Transform		outOfViewTrans;

		/// <summary>
		/// Keeps PreloadCustomizationDefaults to one running coroutine at a time; the coroutine
		/// resets it to null when it ends.
		/// </summary>
		private Coroutine		preloadCustomizationDefaultsCoroutine = null;

		public override void Awake ()
		{
			base.Awake ();
			// Subscribing before ApplyData matters: handlers that ApplyData skips because they are
			// not yet initialized still get their data when they finish.
			List<CharacterCustomizationHandler>	characterHandlers = MyCharacters.GetAllCustomizationHandlers ();
			for (int i=0; i < characterHandlers.Count; i++)
			{
				characterHandlers[i].OnInitializationFinished += CustomizationHandler_OnInitializationFinished;
			}
			// Returns early if opponent data is not ready yet; the server event subscribed below
			// runs it again later.
			ApplyData ();

			Manager<PlayerCustomizationDataHolder>.Get().OnNewOpponentDataReceivedFromServer += OpponentCustomizationDataManager_OnNewOpponentDataReceivedFromServer;
		}

		void OpponentCustomizationDataManager_OnNewOpponentDataReceivedFromServer (object sender, System.EventArgs e)
		{
			ApplyData ();
		}

		void CustomizationHandler_OnInitializationFinished (object sender, System.EventArgs e)
		{
			CharacterCustomizationHandler	charHandler = sender as CharacterCustomizationHandler;
			if (charHandler == null)
			{
				return;
			}
			// Fallbacks are turned off for every handler that finishes initializing, even when no
			// opponent data is ready.
			charHandler.EnableTempFallbacks = false;

			// Unlike ApplyData, only item ids are applied here; writing lists are not.
			if (Manager<PlayerCustomizationDataHolder>.Get ().OpponentDataReady ())
			{
				List<int> relevantSlots = MyCharacters.GetAllSlotsForCustomizationHandler (charHandler);

				for (int i=0; i < relevantSlots.Count; i++)
				{
					if (Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (relevantSlots[i]))
					{
						charHandler.SetCharacter (MyCharacters.GetCharacterForSlotId (relevantSlots[i]));
						List<int> equippedItems = Manager<PlayerCustomizationDataHolder>.Get().GetOpponentDataList (relevantSlots[i]);
						if (equippedItems != null)
						{
							charHandler.SetEquippedItems (equippedItems);
						}
						// Only the first active slot counts: with slots [3, 5] both active, slot
						// 3's character and items are used.
						break;
					}
				}
			}
		}

		public void PreloadCustomizationDefaults ()
		{
			if (preloadCustomizationDefaultsCoroutine == null)
			{
				preloadCustomizationDefaultsCoroutine = StartCoroutine (PreloadCustomizationDefaultsCoroutine ());
			}
		}

		IEnumerator PreloadCustomizationDefaultsCoroutine ()
		{
			// Waits one second before touching any handler.
			yield return new WaitForSeconds (1f);
			List<CharacterCustomizationHandler>	characterHandlers = MyCharacters.GetAllCustomizationHandlers ();
			for (int i=0; i < characterHandlers.Count; i++)
			{
				// Each handler is moved to outOfViewTrans before it is activated and told to
				// preload its default items.
				characterHandlers[i].transform.position = outOfViewTrans.position;
				characterHandlers[i].gameObject.SetActive (true);
				characterHandlers[i].PreloadDefaultItems ();
			}
			preloadCustomizationDefaultsCoroutine = null;
		}

		public void ApplyData()
		{
			if (!Manager<PlayerCustomizationDataHolder>.Get().OpponentDataReady())
			{
				return;
			}

			List<int>	details = null;

			// Slots looked up with a null handler are treated as the ball. The first active one
			// supplies its first item id as the opponent ball.
			List<int> relevantSlots = MyCharacters.GetAllSlotsForCustomizationHandler (null);
			for (int i=0; i < relevantSlots.Count; i++)
			{
				if (Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (relevantSlots[i]))
				{
					details = Manager<PlayerCustomizationDataHolder>.Get().GetOpponentDataList (relevantSlots[i]);
					// A null or empty list leaves the ball unchanged, but the loop still stops at
					// this first active slot.
					if (details != null && details.Count > 0)
					{
						Manager<BallsCustomizationDataManager>.Get().EquipOpponentBall (details[0]);
					}
					break;
				}
			}



			List<CharacterCustomizationHandler>	characterHandlers = MyCharacters.GetAllCustomizationHandlers ();
			for (int i=0; i < characterHandlers.Count; i++)
			{
				// Uninitialized handlers are skipped here; they receive their data through
				// CustomizationHandler_OnInitializationFinished.
				if (!characterHandlers[i].IsInitialized ())
				{
					continue;
				}
				int activeSlot = -1;

				List<int> handlerSlots = MyCharacters.GetAllSlotsForCustomizationHandler (characterHandlers[i]);
				for (int j=0; j < handlerSlots.Count; j++)
				{
					if (Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (handlerSlots[j]))
					{
						activeSlot = handlerSlots[j];
						break;
					}
				}
				if (activeSlot < 0)
				{
					continue;
				}
				
				characterHandlers[i].SetCharacter (MyCharacters.GetCharacterForSlotId (activeSlot));

				
				List<int>	equippedItems = Manager<PlayerCustomizationDataHolder>.Get().GetOpponentDataList (activeSlot);
				List<string>		writings = Manager<PlayerCustomizationDataHolder>.Get().GetOpponentWritingList (activeSlot);

				// Four cases are handled: items with writings, items only, writings only, or
				// neither. With neither, the handler only gets its character set.
				if (equippedItems != null)
				{
					if (writings != null)
					{
						// The writings are passed by ref through the filter before use, so the
						// filter may change or replace the list.
						Manager<CharacterCustomizationManager>.Get().FilterStringsForWriting (ref writings);
						characterHandlers[i].SetEquippedItemsAndWriteInstances (equippedItems, writings);
					}
					else
					{
						characterHandlers[i].SetEquippedItems (equippedItems);
					}
				}
				else
				{
					if (writings != null)
					{
						Manager<CharacterCustomizationManager>.Get().FilterStringsForWriting (ref writings);
						characterHandlers[i].SetWriteInstances (writings);
					}
				}
			}


		}

		/// <summary>
		/// Does nothing for a slot the opponent has not activated. A slot with no handler is the
		/// ball: a one-item list is stored only if EquipOpponentBall accepts the id. Otherwise,
		/// after a successful equip, the handler's whole equipped list is stored back.
		/// </summary>
		public void Equip (int slotId, int equipId)
		{
			if (!Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (slotId))
			{
				return;
			}
			CharacterCustomizationHandler	handler = MyCharacters.GetCustomizationHandlerForSlot (slotId);
			if (handler == null)
			{
				if (Manager<BallsCustomizationDataManager>.Get().EquipOpponentBall (equipId))
				{
					List<int> newDetails = new List<int>();
					newDetails.Add (equipId);
					Manager<PlayerCustomizationDataHolder>.Get().SetOpponentDataList (slotId,newDetails);
				}
			}
			else if (handler.Equip (equipId))
			{
				Manager<PlayerCustomizationDataHolder>.Get().SetOpponentDataList (slotId,handler.GetEquippedItems ());
			}
		}


		/// <summary>
		/// Returns false when the character has no active slot.
		/// </summary>
		public bool HasOfficialKit (CharacterFilterFlag character)
		{
			int slotId = GetBestFitActiveSlotForCharacter (character);
			if (slotId < 0)
			{
				return false;
			}
			return HasOfficialKit (slotId);
		}

		/// <summary>
		/// Returns false for an inactive slot or a slot without a handler, such as the ball.
		/// </summary>
		public bool HasOfficialKit (int slotId)
		{
			if (!Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (slotId))
			{
				return false;
			}
			CharacterCustomizationHandler	handler = MyCharacters.GetCustomizationHandlerForSlot (slotId);
			if (handler == null)
			{
				return false;
			}
			return handler.IsAnyOfficialKitEquipped ();
		}

		/// <summary>
		/// Returns null in the same cases where HasOfficialKit returns false.
		/// </summary>
		public List<int> GetOfficialKitEquippedItems (CharacterFilterFlag character)
		{
			int slotId = GetBestFitActiveSlotForCharacter (character);
			if (slotId < 0)
			{
				return null;
			}
			return GetOfficialKitEquippedItems (slotId);
		}

		public List<int> GetOfficialKitEquippedItems (int slotId)
		{
			if (!Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (slotId))
			{
				return null;
			}
			CharacterCustomizationHandler	handler = MyCharacters.GetCustomizationHandlerForSlot (slotId);
			if (handler == null)
			{
				return null;
			}
			return handler.GetOfficialKitEquippedItems ();
		}

		//unequip all characters items
		public void UnequipAll()
		{
			// Applies to every handler, initialized or not. This method does not itself update the
			// holder's stored lists.
			List<CharacterCustomizationHandler>	characterHandlers = MyCharacters.GetAllCustomizationHandlers ();
			for (int i=0; i < characterHandlers.Count; i++)
			{
				characterHandlers[i].UnequipAll (true,true);
			}
		} 

		//returns true if all equipped items for all characters are loaded
		//opponent specific
		public bool AreAllEquippedItemsLoaded()
		{
			// Returns false while any handler is still uninitialized. With an empty handler list
			// it returns true.
			List<CharacterCustomizationHandler>	characterHandlers = MyCharacters.GetAllCustomizationHandlers ();
			for (int i=0; i < characterHandlers.Count; i++)
			{
				if (!characterHandlers[i].IsInitialized () || !characterHandlers[i].AreEquippedItemsLoaded ())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the first active slot, in the order GetSlotsForCharacter gives, or -1 if none is
		/// active.
		/// </summary>
		public int GetBestFitActiveSlotForCharacter (CharacterFilterFlag character)
		{
			List<int> relevantSlots = MyCharacters.GetSlotsForCharacter (character);
			int toReturn = -1;
			for (int i=0; i < relevantSlots.Count; i++)
			{
				if (Manager<PlayerCustomizationDataHolder>.Get().IsSlotActiveForOpponent (relevantSlots[i]))
				{
					toReturn = relevantSlots[i];
					break;
				}
			}
			return toReturn;
		}

		public CharacterCustomizationHandler GetBestFitActiveCustomizationHandlerForCharacter (CharacterFilterFlag character)
		{
			int slotId = GetBestFitActiveSlotForCharacter (character);
			if (slotId < 0)
			{
				return null;
			}
			// May still return null when the best-fit slot has no handler.
			return MyCharacters.GetCustomizationHandlerForSlot (slotId);
		}
	}
}
