using soccer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the friends list, showing a friend who plays, an invitable Facebook friend or the
/// invite-many row.
/// </summary>
public class UIFriendItem : MonoBehaviour
{
	public Text tfName;
	public Text tfLevel;
	public Text tfStatus;
	public Text tfGift;
	public GameObject onlineIcon;
	public GameObject friendGo;
	public GameObject invitableGo;
	public GameObject spamInviteGo;
	public ParticleSystem giftSentFx;

	// A row not set up yet shows nobody.
	private FriendsData.UIFriendData uiFriendData = new FriendsData.UIFriendData();

	public static void ResetCompromizeCount()
	{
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

		tfStatus.text = string.Empty;
		tfGift.text = string.Empty;
		if (data.friendInfo != null)
		{
			tfName.text = data.friendInfo.display_name;
			tfLevel.text = data.friendInfo.level.ToString();
			tfGift.text = LocalizationManager.Instance.GetLocaleString(SoccerGifts.Instance.CanSendGiftToUser(data.friendInfo.user_id) ? "friends_send_gift" : "friends_gift_sent");
			ShowOnline(data.friendInfo.is_online);
		}
		else if (data.facebookUser != null)
		{
			tfName.text = data.facebookUser.Name;
			tfLevel.text = string.Empty;
		}
		else
		{
			tfName.text = LocalizationManager.Instance.GetLocaleString("friends_invite_propose_title");
			tfLevel.text = string.Empty;
		}
	}

	private void ShowOnline(bool isOnline)
	{
		onlineIcon.SetActive(isOnline);
		tfStatus.text = LocalizationManager.Instance.GetLocaleString(isOnline ? "friends_online" : "friends_offline");
	}

	/// <summary>
	/// Takes the friend's new online state when the row shows that friend.
	/// </summary>
	public void UpdateStatus(friend_info onlineData)
	{
		if (uiFriendData.friendInfo == null || uiFriendData.friendInfo.user_id != onlineData.user_id)
		{
			return;
		}
		uiFriendData.friendInfo.is_online = onlineData.is_online;
		ShowOnline(onlineData.is_online);
	}

	/// <summary>
	/// An online friend is challenged: the tiers page opens to choose the match.
	/// </summary>
	public void Signal_OnChallengeRelease()
	{
		if (!UIRoot.IsInputValid || uiFriendData.friendInfo == null || !uiFriendData.friendInfo.challengeable)
			return;

		GameAudioManager.Instance.PlaySound("click");
		PlayWithFriendsManager.Instance.ChallengeFriend(uiFriendData.friendInfo);
	}

	public void Signal_OnGiftRelease()
	{
		if (!UIRoot.IsInputValid || uiFriendData.friendInfo == null || !SoccerGifts.Instance.CanSendGiftToUser(uiFriendData.friendInfo.user_id))
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.PlayWithFriendsPage.SendGift(uiFriendData.friendInfo.user_id);
	}

	/// <summary>
	/// An invitable friend's row, or the row that invites many, opens the invite selector.
	/// </summary>
	public void Signal_OnInviteRelease()
	{
		if (!UIRoot.IsInputValid || uiFriendData.friendInfo != null)
			return;

		GameAudioManager.Instance.PlaySound("click");
		PlayWithFriendsManager.Instance.InviteFriendsByNativeSelector();
	}

	public void TriggerGiftSentFx()
	{
		giftSentFx.Play();
	}
}
