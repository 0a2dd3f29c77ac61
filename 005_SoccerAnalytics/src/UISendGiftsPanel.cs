using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sends a gift to every friend who can be sent one now.
/// </summary>
public class UISendGiftsPanel : MonoBehaviour
{
	public Text tfTitle;
	public Text tfFriends;

	private List<string> userIds = new List<string>();

	void OnEnable()
	{
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("gifting_send_gifts_btn_label");
		List<string> names = new List<string>();
		// Rebuilt on each enable, so the list matches the friends who can receive a gift now.
		userIds.Clear();
		foreach (soccer.friend_info friend in PlayWithFriendsManager.Instance.GetFriendsList())
		{
			if (SoccerGifts.Instance.CanSendGiftToUser(friend.user_id))
			{
				userIds.Add(friend.user_id);
				names.Add(friend.display_name);
			}
		}
		tfFriends.text = names.Count > 0 ? string.Join(", ", names.ToArray()) : LocalizationManager.Instance.GetLocaleString("gifting_no_friends_to_send");
	}

	public void Signal_OnSendRelease()
	{
		// Sending is ignored while a blocking panel is up; closing is not.
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		if (userIds.Count > 0)
		{
			// A copy is handed over, so when the next OnEnable clears userIds the copy is left
			// untouched.
			SoccerGifts.Instance.SendGifts(new List<string>(userIds));
		}
		UIRoot.Instance.RemoveSendGiftsPanel();
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.RemoveSendGiftsPanel();
	}
}
