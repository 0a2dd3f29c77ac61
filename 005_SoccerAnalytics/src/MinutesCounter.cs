/*
 * Shows a countdown in whole minutes and raises Driiin once the countdown reaches zero. SetTime
 * fixes an end time on TimeManager's clock. Update then refreshes the text each frame while the
 * shown count is above zero. Stop clears both the end time and the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class MinutesCounter : MonoBehaviour {

	public Text TextField;

	public event System.EventHandler Driiin;
	
	private int minutes = 0;
	private float finalTime = -1f;

	public void SetTime(float secondsToWait)
	{
		this.finalTime = TimeManager.time + secondsToWait;
		this.UpdateText();
	}

	public void Stop()
	{
		this.finalTime = -1f;
		this.minutes = 0;
	}

	private void Update()
	{
		if (this.minutes > 0)
		{
			this.UpdateText();

			if (this.minutes == 0)
			{
				this.finalTime = -1f;

				if (this.Driiin != null)
				{
					this.Driiin(this, null);
				}
			}
		}
	}

	private int GetCurrentMinutes()
	{
		if (this.finalTime > TimeManager.time)
		{
			// Rounds up, so 61 seconds left shows 2, and any fraction of a minute left shows 1.
			return Mathf.CeilToInt((this.finalTime - TimeManager.time) / 60f);
		}
		else
		{
			return 0;
		}
	}

	private void UpdateText()
	{
		int currentMinutes = this.GetCurrentMinutes();
		
		if (this.minutes != currentMinutes)
		{
			if (currentMinutes != 1)
			{
				this.TextField.text = currentMinutes + " " + LocalizationManager.Instance.GetLocaleString("minutes_word");
			}
			else
			{
				this.TextField.text = "1 " + LocalizationManager.Instance.GetLocaleString("minute_word");
			}

			this.minutes = currentMinutes;
		}
	}
}
