using UnityEngine;

public class CustomizationItemSO : ScriptableObject
{
	/// <summary>
	/// The values are the customization slots: the ball is slot 1 and the striker slot 2.
	/// </summary>
	public enum Category
	{
		Ball = 1,
		PlayerCharacter
	}
}
