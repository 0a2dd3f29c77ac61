using UnityEngine;

/// <summary>
/// Declares no fields, so assets of this type carry no data of their own.
/// </summary>
public class CharacterCustomizationModelExtra1SO : ScriptableObject
{
}
