using UnityEngine;

/// <summary>
/// The page where the player picks a reward among several items.
/// </summary>
public class UIRewardPickerPage : MonoBehaviour {
	public enum ProductType
	{
		item
	}
}
