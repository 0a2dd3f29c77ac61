using System;

/// <summary>
/// One slot of a character set: the character it dresses and the handler that shows it. A slot
/// without a handler, such as the ball slot, leaves the reference null.
/// </summary>
[Serializable]
public class SlotToCharacterCustomizationHandler
{
	public int SlotId;
	public CharacterFilterFlag Character;
	public CharacterCustomizationHandler CharacterCustomizationHandlerReference;
}
