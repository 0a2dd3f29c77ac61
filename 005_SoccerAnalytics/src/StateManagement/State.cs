namespace StateManagement
{
	/// <summary>
	/// None is zero, so default(State) and an unset MajorState both read as None.
	/// </summary>
	public enum State
	{
		None,
		Customize_Hub,
		Shop,
		Options,
		Leaderboard,
		LeaderboardInfoLeague,
		UserProfilePanel,
		Social_Inbox,
		Social_Friends,
		Social_Gift,
		OpenBagPage,
		CareerTierPanel,
		CareerUnlockedPopup,
		LuckyShotReadyPopup,
		Ingame_LuckyShot,
		SpecialEventEnterPopup,
		SpecialEventComingSoonPopup,
		SpecialEventProgressPage,
		SpecialEventProgressPage_WithLeaderboard,
		SpecialEventChampionshipInfoPopup,
		SpecialEventVipPassPanel
	}
}
