using soccer;

/// <summary>
/// The video ads set up by the server's session state: the progressive prizes, the timed bag and
/// cup event videos with their cooldowns, and the pacing of interstitials. A placement the
/// session state leaves out is disabled.
/// </summary>
public class VideoAdsConfiguration
{
	/// <summary>
	/// Cooldowns run on server time: the video was last watched at timestamp (unix seconds) and is
	/// ready again cooldown seconds later.
	/// </summary>
	public class CooldownConfig
	{
		private video_cooldown data;

		public bool IsEnabled
		{
			get { return data != null; }
		}

		public bool IsReady
		{
			get { return GetResetTime() == 0; }
		}

		public void OnDataReceived(video_cooldown data)
		{
			this.data = data;
		}

		/// <summary>
		/// Seconds until the video is ready again, 0 once it is.
		/// </summary>
		public int GetResetTime()
		{
			return data == null ? 0 : GetRemainingSeconds(data.timestamp, data.cooldown);
		}
	}

	/// <summary>
	/// A row of prizes won one video after another; prize_index is the next one.
	/// </summary>
	public class ProgressivePrizeConfig
	{
		public video_progressive Data { get; private set; }

		public video_progressive PrevData { get; private set; }

		public bool CanResetCooldown { get; set; }

		public bool IsEnabled
		{
			get { return Data != null; }
		}

		public void OnDataReceived(video_progressive data)
		{
			PrevData = Data;
			Data = data;
		}

		public bool IsCompleted()
		{
			return Data != null && Data.prize_index > Data.prize_list.Count;
		}

		public int GetResetTime()
		{
			return Data == null ? 0 : GetRemainingSeconds(Data.timestamp, Data.cooldown);
		}
	}

	/// <summary>
	/// An interstitial may show once num_sessions_to_skip sessions have passed, after a match of
	/// the session, every match_rate matches, up to max_per_session times a session.
	/// </summary>
	public class InterstitialConfig
	{
		private video_interstitial data;
		private int shownInThisSession;
		private int matchesSinceLastInterstitial;

		public bool IsEnabled
		{
			get { return data != null; }
		}

		public bool InterstitialWasShownAfterLastMatch { get; private set; }

		public bool InterstitialWasShownAfterLastSessionState { get; private set; }

		public void OnDataReceived(video_interstitial data)
		{
			this.data = data;
			shownInThisSession = 0;
			InterstitialWasShownAfterLastSessionState = false;
		}

		public bool CanShowInterstitial(int sessionsCounter, int matchesPlayedInThisSession)
		{
			return data != null
				&& sessionsCounter >= data.num_sessions_to_skip
				&& matchesPlayedInThisSession > 0
				&& shownInThisSession < data.max_per_session
				&& matchesSinceLastInterstitial >= data.match_rate;
		}

		public void OnInterstitialShown()
		{
			shownInThisSession++;
			matchesSinceLastInterstitial = 0;
			InterstitialWasShownAfterLastMatch = true;
			InterstitialWasShownAfterLastSessionState = true;
		}

		public void OnNewGameStarted()
		{
			InterstitialWasShownAfterLastMatch = false;
		}

		public void OnMatchPlayed()
		{
			matchesSinceLastInterstitial++;
		}
	}

	public ProgressivePrizeConfig progressivePrizeConfig = new ProgressivePrizeConfig();
	public CooldownConfig timedBagConfig = new CooldownConfig();
	public CooldownConfig cupEventConfig = new CooldownConfig();
	public InterstitialConfig interstitialConfig = new InterstitialConfig();

	/// <summary>
	/// True when any rewarded video placement is enabled.
	/// </summary>
	public bool VideoAdsAreEnabled
	{
		get { return progressivePrizeConfig.IsEnabled || timedBagConfig.IsEnabled || cupEventConfig.IsEnabled; }
	}

	public bool JustInterstitialsAreEnabled
	{
		get { return interstitialConfig.IsEnabled && !VideoAdsAreEnabled; }
	}

	public void OnDataFromSessionStateReceived(video_ads data)
	{
		progressivePrizeConfig.OnDataReceived(data != null ? data.video_progressive_reward_data : null);
		timedBagConfig.OnDataReceived(data != null ? data.video_open_timed_bag_data : null);
		cupEventConfig.OnDataReceived(data != null ? data.video_cup_event_data : null);
		interstitialConfig.OnDataReceived(data != null ? data.video_interstitial_data : null);
	}

	private static int GetRemainingSeconds(int timestamp, int cooldown)
	{
		double serverNowSeconds = PlayerData.Instance.currentServerUnixTimestamp / 1000.0;
		double remaining = timestamp + cooldown - serverNowSeconds;
		return remaining > 0 ? (int)System.Math.Ceiling(remaining) : 0;
	}
}
