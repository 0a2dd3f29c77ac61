using UnityEngine;

/// <summary>
/// Keeps its RectTransform beside its anchor, on the chosen side, at a distance of its own width.
/// </summary>
public class RectTransformPositionByDimension : MonoBehaviour
{
	public enum AnchorSide
	{
		Left,
		Right
	}

	public AnchorSide anchorSide;

	private void LateUpdate()
	{
		RectTransform rectTransform = (RectTransform)transform;
		float x = rectTransform.sizeDelta.x * 0.5f;
		rectTransform.anchoredPosition = new Vector2(anchorSide == AnchorSide.Left ? -x : x, rectTransform.anchoredPosition.y);
	}
}
