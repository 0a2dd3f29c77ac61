using UnityEngine;

/// <summary>
/// Makes its object pulse: it grows by scaleAmount, shrinks back and rests, pulses times (or
/// until stopped, when pulses is 0 or less).
/// </summary>
public class UIPulseEffect : MonoBehaviour
{
	public Vector3 scaleAmount = new Vector3(0.1f, 0.1f, 0f);
	public int pulses;
	public float growTime = 0.5f;
	public float shrinkTime = 0.5f;
	public float restTime;
	public PulseEffectEasingTypes easing;

	private Vector3 baseScale;
	private float time;
	private bool playing;

	public void SetValues(Vector3 scaleAmount, int pulses, float growTime, float shrinkTime, float restTime, PulseEffectEasingTypes easing)
	{
		this.scaleAmount = scaleAmount;
		this.pulses = pulses;
		this.growTime = growTime;
		this.shrinkTime = shrinkTime;
		this.restTime = restTime;
		this.easing = easing;
	}

	public void StartAnimation()
	{
		// The base is taken only when idle, so restarting mid-pulse doesn't keep an enlarged scale
		// as the new base.
		if (!playing)
			baseScale = transform.localScale;
		time = 0f;
		playing = true;
	}

	public void StopAnimation()
	{
		if (playing)
			transform.localScale = baseScale;
		playing = false;
	}

	private void Update()
	{
		if (!playing)
			return;

		time += Time.deltaTime;
		float period = growTime + shrinkTime + restTime;
		// With pulses above 0, the effect stops after that many whole periods and restores the
		// base scale.
		if (pulses > 0 && time >= period * pulses)
		{
			StopAnimation();
			return;
		}

		// A zero period would make % give NaN. Example: grow 0.5, shrink 0.5, rest 0 and time 0.75
		// give t 0.75 and amount 0.5.
		float t = period > 0f ? time % period : 0f;
		float amount;
		if (t < growTime)
			amount = t / growTime;
		else if (t < growTime + shrinkTime)
			amount = 1f - (t - growTime) / shrinkTime;
		else
			amount = 0f;
		transform.localScale = baseScale + scaleAmount * amount;
	}
}
