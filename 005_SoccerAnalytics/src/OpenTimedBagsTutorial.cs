/// <summary>
/// The tutorial step that opens the first timed bag.
/// </summary>
public class OpenTimedBagsTutorial : TutorialState
{
}
