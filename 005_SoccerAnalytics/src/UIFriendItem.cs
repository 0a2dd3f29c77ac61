using soccer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the friends list, showing a friend who plays, an invitable Facebook friend or the
/// invite-many row.
/// </summary>
public class UIFriendItem : MonoBehaviour
{
	/// <summary>
	/// Rows whose avatar could not be loaded since the page was last shown.
	/// </summary>
	private static int compromizeCount = 0;

	public Text tfName;
	public Text tfLevel;
	public GameObject onlineIcon;
	public GameObject friendGo;
	public GameObject invitableGo;
	public GameObject spamInviteGo;
	public ParticleSystem giftSentFx;

	private FriendsData.UIFriendData uiFriendData;

	public static void ResetCompromizeCount()
	{
		compromizeCount = 0;
	}

	public FriendsData.UIFriendData GetUIFriendData()
	{
		return uiFriendData;
	}

	public void Setup(FriendsData.UIFriendData data)
	{
		uiFriendData = data;

		friendGo.SetActive(data.friendInfo != null);
		invitableGo.SetActive(data.facebookUser != null);
		spamInviteGo.SetActive(data.isFbSpamInvite);

		if (data.friendInfo != null)
		{
			tfName.text = data.friendInfo.display_name;
			tfLevel.text = data.friendInfo.level.ToString();
			onlineIcon.SetActive(data.friendInfo.is_online);
		}
		else if (data.facebookUser != null)
		{
			tfName.text = data.facebookUser.Name;
		}
	}

	/// <summary>
	/// Takes the friend's new online state when the row shows that friend.
	/// </summary>
	public void UpdateStatus(friend_info onlineData)
	{
		if (uiFriendData == null || uiFriendData.friendInfo == null || uiFriendData.friendInfo.user_id != onlineData.user_id)
		{
			return;
		}
		uiFriendData.friendInfo.is_online = onlineData.is_online;
		onlineIcon.SetActive(onlineData.is_online);
	}

	public void TriggerGiftSentFx()
	{
		giftSentFx.Play();
	}
}
