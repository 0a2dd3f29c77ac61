using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a number on its Text and counts it up or down to a new value.
/// </summary>
public class AnimatedTextUpdater : MonoBehaviour
{
	public Text text;
	public float duration = 1f;

	private int fromValue;
	private int toValue;
	private float startTime;
	private bool animating;

	public void SetIntegerCounter(int value)
	{
		animating = false;
		fromValue = toValue = value;
		text.text = value.ToString();
	}

	public void AnimateIntegerCounter(int value, float delay)
	{
		fromValue = toValue;
		toValue = value;
		startTime = Time.time + delay;
		animating = true;
	}

	private void Update()
	{
		if (!animating || Time.time < startTime)
			return;

		float t = duration > 0f ? Mathf.Clamp01((Time.time - startTime) / duration) : 1f;
		text.text = Mathf.RoundToInt(Mathf.Lerp(fromValue, toValue, t)).ToString();
		if (t >= 1f)
			animating = false;
	}
}
