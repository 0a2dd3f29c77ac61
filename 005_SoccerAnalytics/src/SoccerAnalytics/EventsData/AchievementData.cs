namespace SoccerAnalytics.EventsData
{
	/// <summary>
	/// An achievement completed or collected, with its reward; isCollected tells the two apart.
	/// </summary>
	public class AchievementData
	{
		public string achievementId { get; private set; }
		public int rewardAmount { get; private set; }
		public bool isHardCurrency { get; private set; }
		public bool isCollected { get; private set; }

		public AchievementData()
		{
			Clear();
		}

		public void Clear()
		{
			achievementId = string.Empty;
			rewardAmount = 0;
			isHardCurrency = false;
			isCollected = false;
		}

		/// <summary>
		/// Both setters overwrite all four fields, so nothing from an earlier event on the same
		/// instance carries into the next one.
		/// </summary>
		public void OnAchieve(string achievementId, int rewardAmount, bool isHardCurrency)
		{
			this.achievementId = achievementId;
			this.rewardAmount = rewardAmount;
			this.isHardCurrency = isHardCurrency;
			isCollected = false;
		}

		public void OnCollect(string achievementId, int rewardAmount, bool isHardCurrency)
		{
			this.achievementId = achievementId;
			this.rewardAmount = rewardAmount;
			this.isHardCurrency = isHardCurrency;
			isCollected = true;
		}
	}
}
