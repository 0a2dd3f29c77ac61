using Mit_Facebook.Utils;
using soccer;

public class FriendsData
{
	/// <summary>
	/// One row of the friends list: a friend who plays, an invitable Facebook friend, or the row
	/// that invites many at once. Only one of the three is set.
	/// </summary>
	public class UIFriendData
	{
		public friend_info friendInfo;
		public FacebookUser facebookUser;
		public bool isFbSpamInvite;
	}
}
