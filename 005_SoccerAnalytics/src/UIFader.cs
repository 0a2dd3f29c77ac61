using System.Collections;
using UnityEngine;

/// <summary>
/// A full screen black layer faded in and out over everything.
/// </summary>
public class UIFader : MonoBehaviour
{
	private static UIFader instance;

	public CanvasGroup canvasGroup;

	private Coroutine fade;

	private void Awake()
	{
		instance = this;
		canvasGroup.alpha = 0f;
		canvasGroup.blocksRaycasts = false;
	}

	/// <summary>
	/// Both calls throw until the fader's Awake has run.
	/// </summary>
	public static void FadeToBlack(float duration, float delay = 0f)
	{
		instance.FadeTo(1f, duration, delay);
	}

	public static void FadeToTransparent(float duration, float delay = 0f)
	{
		instance.FadeTo(0f, duration, delay);
	}

	/// <summary>
	/// A new fade stops the running one and starts from the current alpha, so fades can be reversed
	/// midway.
	/// </summary>
	private void FadeTo(float alpha, float duration, float delay)
	{
		if (fade != null)
			StopCoroutine(fade);
		fade = StartCoroutine(Fade(alpha, duration, delay));
	}

	private IEnumerator Fade(float alpha, float duration, float delay)
	{
		// During the delay the previous fade's raycast blocking still holds.
		if (delay > 0f)
			yield return new WaitForSeconds(delay);

		// The black layer takes the taps while it shows.
		canvasGroup.blocksRaycasts = alpha > 0f;
		float startAlpha = canvasGroup.alpha;
		// A duration of zero or less skips the loop and sets the final alpha at once.
		for (float t = 0f; t < duration; t += Time.deltaTime)
		{
			canvasGroup.alpha = Mathf.Lerp(startAlpha, alpha, t / duration);
			yield return null;
		}
		canvasGroup.alpha = alpha;
		fade = null;
	}
}
