/*
 * Answers lookups over a serialized table of associations, each linking a slot id, a character
 * flag and a customization handler; every query is a linear scan of Associations.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlotToCharactersAssociator : MonoBehaviour
{
	public SlotToCharacterCustomizationHandler[] Associations;
	private List<CharacterCustomizationHandler> allCustomizationHandlers;

	public List<CharacterCustomizationHandler> GetAllCustomizationHandlers()
	{
		// Built once and cached, so later changes to Associations are not reflected. It holds the
		// distinct non-null handlers in order of first appearance.
		if (allCustomizationHandlers != null)
		{
			return allCustomizationHandlers;
		}
		allCustomizationHandlers = new List<CharacterCustomizationHandler>();
		for (int i = 0; i < Associations.Length; i++)
		{
			if (Associations[i].CharacterCustomizationHandlerReference != null && !allCustomizationHandlers.Contains(Associations[i].CharacterCustomizationHandlerReference))
			{
				allCustomizationHandlers.Add(Associations[i].CharacterCustomizationHandlerReference);
			}
		}
		return allCustomizationHandlers;
	}

	public List<int> GetAllSlotsForCustomizationHandler(CharacterCustomizationHandler customizationHandler)
	{
		List<int> list = new List<int>();
		for (int i = 0; i < Associations.Length; i++)
		{
			if (Associations[i].CharacterCustomizationHandlerReference == customizationHandler)
			{
				list.Add(Associations[i].SlotId);
			}
		}
		return list;
	}

	public CharacterFilterFlag GetCharacterForSlotId(int slotId)
	{
		for (int i = 0; i < Associations.Length; i++)
		{
			// For duplicate slot ids, the first matching entry wins; an unknown slot yields
			// CharacterFilterFlag.None.
			if (Associations[i].SlotId == slotId)
			{
				return Associations[i].Character;
			}
		}
		return CharacterFilterFlag.None;
	}

	public CharacterCustomizationHandler GetCustomizationHandlerForSlot(int slotId)
	{
		for (int i = 0; i < Associations.Length; i++)
		{
			if (Associations[i].SlotId == slotId)
			{
				return Associations[i].CharacterCustomizationHandlerReference;
			}
		}
		return null;
	}

	public List<int> GetSlotsForCharacter(CharacterFilterFlag character)
	{
		List<int> list = new List<int>();
		for (int i = 0; i < Associations.Length; i++)
		{
			// Matches on any shared flag bit, so passing several flags combined returns the slots
			// for any of them, in table order.
			if ((Associations[i].Character & character) != 0)
			{
				list.Add(Associations[i].SlotId);
			}
		}
		return list;
	}
}
