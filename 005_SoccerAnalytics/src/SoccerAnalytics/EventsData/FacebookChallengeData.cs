/*
 * Holds the fields of one challenge analytics event. The sending side calls OnChallengeClick, then
 * OnChallengeSend, which sets action to "none". The receiving side fills everything in one
 * OnChallengeReceived call. The On methods never reset the fields the other path set, so call
 * Clear between events.
 */
namespace SoccerAnalytics.EventsData
{
	public class FacebookChallengeData
	{
		public bool isOffgame { get; private set; }
		public bool isSender { get; private set; }
		public bool isPostponed { get; private set; }
		public bool isFreeKicks{ get; private set; }

		public int tier_id { get; private set; }

		public string action { get; private set; }
		public string placement { get; private set; }

		public FacebookChallengeData()
		{
			Clear();
		}

		public void Clear()
		{
			isOffgame = false;
			isSender = false;

			isFreeKicks = false;
			isPostponed = false;
			// Stays -1 until a send or a receive supplies a tier.
			tier_id = -1;

			action = string.Empty;
			placement = string.Empty;
		}

		public void OnChallengeClick(string placement)
		{
			this.placement = placement;
			isSender = true;
		}

		public void OnChallengeSend(bool isFreeKicks, int tier)
		{
			this.isFreeKicks = isFreeKicks;
			
			action = "none";
			tier_id = tier;
		}

		public void OnChallengeReceived(bool isFreeKicks, int tier, bool isOffgame, bool isPostponed, string action)
		{
			this.isFreeKicks = isFreeKicks;

			tier_id = tier;
			this.isOffgame = isOffgame;
			this.isPostponed = isPostponed;
			this.action = action;
		}
	}
}
