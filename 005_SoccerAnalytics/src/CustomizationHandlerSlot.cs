using System;
using UnityEngine;

/// <summary>
/// Serializable pairing of a slot id with a customization handler and its initialized flag.
/// </summary>
[Serializable]
public class CustomizationHandlerSlot
{
	public int slotId;

	public CharacterCustomizationHandler customizationHandler;

	public bool handlerInitialized;
}
