using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills its Image from one amount to another over a duration.
/// </summary>
public class ImageFillerAnimatorScript : MonoBehaviour
{
	public Image image;
	public float duration = 0.3f;
	public float delay = 0.3f;

	private float from;
	private float to;
	private float startTime;
	private bool animating;

	public void SetFill(float amount)
	{
		// Stops any running fill, so Update does not overwrite this amount.
		animating = false;
		image.fillAmount = amount;
	}

	public void AnimateFillFromTo(float from, float to)
	{
		StartFill(from, to, 0f);
	}

	public void AnimateFillFromToDealyed(float from, float to)
	{
		StartFill(from, to, delay);
	}

	private void StartFill(float from, float to, float wait)
	{
		this.from = from;
		this.to = to;
		// With a wait, the fill holds at from until startTime.
		startTime = Time.time + wait;
		animating = true;
		image.fillAmount = from;
	}

	private void Update()
	{
		if (!animating || Time.time < startTime)
			return;

		// A zero or negative duration jumps straight to the target and avoids a division by zero.
		float t = duration > 0f ? Mathf.Clamp01((Time.time - startTime) / duration) : 1f;
		image.fillAmount = Mathf.Lerp(from, to, t);
		if (t >= 1f)
			animating = false;
	}
}
