/*
 * Tracks the friend and invitable counts. CanSend turns true once both updates have delivered
 * non-negative counts, in either order.
 */
using UnityEngine;

namespace SoccerAnalytics.EventsData
{
	public class FacebookDetailsData
	{
		public int friendsCount { get; private set; }
		public int invitableCount { get; private set; }

		public bool CanSend { get; private set; }

		public FacebookDetailsData()
		{
			Clear();
		}

		public void Clear()
		{
			friendsCount = -1;
			invitableCount = -1;

			CanSend = false;
		}

		public void OnFacebookFriendsUpdate(int count)
		{
			friendsCount = count;
			// Only Clear sets CanSend back to false, even if a later count is negative.
			if (friendsCount >= 0 && invitableCount >= 0)
				CanSend = true;
		}

		public void OnFacebookInvitableUpdate(int count)
		{
			invitableCount = count;
			if (friendsCount >= 0 && invitableCount >= 0)
				CanSend = true;
		}
	}
}
