using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the time left, counting down; onEnded runs when it reaches zero.
/// </summary>
public class CountdownShower : MonoBehaviour
{
	public Text tfTime;

	private float remainingTime;
	private Action onEnded;

	public void SetRemainigTime(float seconds, Action onEnded = null)
	{
		remainingTime = Mathf.Max(0f, seconds);
		this.onEnded = onEnded;
		tfTime.text = UIRoot.SecondsToTimeString(remainingTime);
	}

	private void Update()
	{
		if (remainingTime <= 0f)
			return;

		remainingTime = Mathf.Max(0f, remainingTime - Time.deltaTime);
		tfTime.text = UIRoot.SecondsToTimeString(remainingTime);
		if (remainingTime <= 0f && onEnded != null)
			onEnded();
	}
}
