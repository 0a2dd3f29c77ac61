/// <summary>
/// The tutorial step that opens the first timed bag: the user is led to the timed bags a new guest
/// holds, and the step is done once one of them is opened.
/// </summary>
public class OpenTimedBagsTutorial : TutorialState
{
	public override void OnEnter()
	{
		if (!UIRoot.Instance.timedBagsPanel.gameObject.activeInHierarchy)
		{
			UIRoot.Instance.ShowTimedBagsPanel();
		}
	}
}
