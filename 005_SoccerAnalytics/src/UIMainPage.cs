using System;
using UnityEngine;

/// <summary>
/// The main page, where a session starts: career, lucky shot and the timed bags.
/// </summary>
public class UIMainPage : MonoBehaviour
{
	/// <summary>
	/// The row of timed bag slots on the main page.
	/// </summary>
	public class TimedBagsBar : MonoBehaviour
	{
		public UITimedBagItem[] items = new UITimedBagItem[0];

		public void OnShow()
		{
			TimedBagManager timedBagManager = Manager<TimedBagManager>.Get();
			for (int i = 0; i < items.Length; i++)
				items[i].Setup(i < timedBagManager.BagsSlots.Count ? timedBagManager.BagsSlots[i] : null);
		}
	}

	private static int pageEnterId = Animator.StringToHash("Base Layer.PageEnter");

	public Animator anim;
	public TimedBagsBar timedBagsBar;

	// Cleared when another user logs in, so the page sets itself up again for that user.
	private bool isInitialized;

	public bool IsPageEnterAnimDone()
	{
		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);
		return stateInfo.fullPathHash != pageEnterId || stateInfo.normalizedTime >= 1f;
	}

	public void ResetIsInitialized()
	{
		isInitialized = false;
	}

	public void SetupElements()
	{
		throw new NotImplementedException();
	}

	public void RefreshButtons()
	{
		throw new NotImplementedException();
	}

	public void PlayCareerClick()
	{
		throw new NotImplementedException();
	}

	public void OnLuckyShot()
	{
		throw new NotImplementedException();
	}
}
