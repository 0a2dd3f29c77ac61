/*
 * Tutorial state that, on entry, opens the main page when neither it nor the open-bag menu is
 * active; its other hooks do nothing.
 */
using UnityEngine.UI;

public class FreeKicksTutorialMain : TutorialState
{
	public FreeKicksTutorialMain()
	{
	}

	public override void OnEnter()
	{
		bool activeInHierarchy = UIRoot.Instance.MainPage.gameObject.activeInHierarchy;
		bool activeInHierarchy2 = UIRoot.Instance.OpenBagMenu.gameObject.activeInHierarchy;
		// activeInHierarchy is false when any parent is inactive, so a page under a hidden parent
		// counts as closed.
		if (!activeInHierarchy && !activeInHierarchy2)
		{
			UIManager.Instance.GoToPage("MainPage");
		}
	}

	public override void OnExit()
	{
	}

	public override void OnInterrupt()
	{
	}

	public override void OnStep(int step)
	{
	}
}
