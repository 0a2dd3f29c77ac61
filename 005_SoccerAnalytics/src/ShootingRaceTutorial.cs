/// <summary>
/// The first, guided match of the tutorial.
/// </summary>
public class ShootingRaceTutorial : TutorialState
{
}
