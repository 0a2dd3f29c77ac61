using UnityEngine;

public static class CanvasGroupExtensions
{
	/// <summary>
	/// Shows or hides the group; with toggleInteraction it also takes or stops taking input.
	/// </summary>
	public static void ToggleCanvasGroup(this CanvasGroup canvasGroup, bool visible, bool toggleInteraction)
	{
		canvasGroup.alpha = visible ? 1f : 0f;
		if (toggleInteraction)
		{
			canvasGroup.interactable = visible;
			canvasGroup.blocksRaycasts = visible;
		}
	}
}
