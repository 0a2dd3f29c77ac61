using UnityEngine;

/// <summary>
/// Brings its RectTransform in from an offset with an elastic overshoot, and back out.
/// </summary>
public class UIElasticInAndOut : MonoBehaviour
{
	public Vector2 outOffset = new Vector2(0f, -100f);
	public float duration = 0.6f;

	private Vector2 inPosition;
	private bool positionKnown;
	private float time;
	private bool animating;

	private RectTransform RectTransform
	{
		get { return (RectTransform)transform; }
	}

	private void KnowPosition()
	{
		if (!positionKnown)
		{
			inPosition = RectTransform.anchoredPosition;
			positionKnown = true;
		}
	}

	/// <summary>
	/// Places the object at once where it rests in, or out at its offset.
	/// </summary>
	public void ResetPosition(bool atIn)
	{
		KnowPosition();
		animating = false;
		RectTransform.anchoredPosition = atIn ? inPosition : inPosition + outOffset;
	}

	public void StartAnimation()
	{
		ResetPosition(false);
		time = 0f;
		animating = true;
	}

	public void StopAnimation()
	{
		ResetPosition(true);
	}

	private void Update()
	{
		if (!animating)
			return;

		time += Time.deltaTime;
		float t = Mathf.Clamp01(time / duration);
		// Elastic ease out: overshoots and settles on the resting position.
		float elastic = t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t) * Mathf.Cos(t * 20f);
		RectTransform.anchoredPosition = inPosition + outOffset * (1f - elastic);
		if (t >= 1f)
			animating = false;
	}
}
