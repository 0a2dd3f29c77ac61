/*
 * Holds one timed bag slot's timer values and state. Changing the state refreshes the main page or
 * the reward page, but only the one that is currently active.
 */
using UnityEngine;

public class TimedBag
{
	public enum TimedBagState
	{
		collected = 0,
		waiting,
		ready
	}

	public int timeMax;
	public TimedBagState state;
	public TimedBagData data;
	public int slotId;
	public int expirationTimeReceived;
	public int remainingTimeReceived;

	public void setState(TimedBagState _state)
	{
		state = _state;

		if(UIRoot.Instance.MainPage != null)		
		{
			// Comparing transforms limits the refresh to the page on screen; otherwise nothing is
			// refreshed.
			if (UIRoot.Instance.MainPage.transform == UIManager.Instance.ActivePage.transform)
			{
				UIRoot.Instance.MainPage.timedBagsBar.OnShow();
				UIRoot.Instance.MainPage.SetupElements();
			}
		}		
		if(UIRoot.Instance.RewardPage != null)		
		{
			if (UIRoot.Instance.RewardPage.transform == UIManager.Instance.ActivePage.transform)
			{
				UIRoot.Instance.RewardPage.SetupElements(false);
			}
		}	
	}
}
