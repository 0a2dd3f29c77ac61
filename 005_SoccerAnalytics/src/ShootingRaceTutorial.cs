/// <summary>
/// The first, guided match of the tutorial: a shooting race at the targets, played here.
/// </summary>
public class ShootingRaceTutorial : TutorialState
{
	public override void OnEnter()
	{
		SoccerAnalyticsEvents.Instance.OnShootingRaceTutorialBegin();
		TierData tierData = new TierData();
		tierData.gameplayType = GameManager.GameplayTypes.Tutorial;
		GameManager.Instance.StartGameplay(tierData, 1);
	}

	public override void OnExit()
	{
		// The first match after the tutorial is started by the player.
		FakeServer.Instance.firstMatchAfterTutorial = true;
	}
}
