using UnityEngine;

/// <summary>
/// The gifts section: gifts to send to friends, and friends to invite.
/// </summary>
public class UIPlayWithFriendsSendSection : MonoBehaviour
{
	public void Signal_OnSendGiftsRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.ShowSendGiftsPanel();
	}

	public void Signal_OnInviteFriendsRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		PlayWithFriendsManager.Instance.InviteFriendsByNativeSelector();
	}
}
