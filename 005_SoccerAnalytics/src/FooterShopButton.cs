using UnityEngine;

/// <summary>
/// The footer's shop button, with the reward balloon and exclamation mark it shows.
/// </summary>
public class FooterShopButton : MonoBehaviour
{
	public FooterBarBalloonRewards balloonRewards;

	public void Setup()
	{
		balloonRewards.OnUpdatingFeedbacks();
	}
}
