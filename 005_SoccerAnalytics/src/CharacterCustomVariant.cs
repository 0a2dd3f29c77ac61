/*
 * Base for components that register with the sibling CharacterCustomizationHandler in Awake and
 * may override its empty initialization and filter-change callbacks.
 */
using UnityEngine;

[RequireComponent( typeof(CharacterCustomizationHandler) )]
public abstract class CharacterCustomVariant : MonoBehaviour
{
	protected CharacterCustomizationHandler myHandler = null;

	protected virtual void Awake()
	{
		myHandler = GetComponent<CharacterCustomizationHandler>();
		myHandler.AddCharacterCustomVariant(this);
	}
	public virtual void OnInitializationFinished(bool isFirstTimeInit) {}
	public virtual void OnCharacterFilterChanged() {}
}
