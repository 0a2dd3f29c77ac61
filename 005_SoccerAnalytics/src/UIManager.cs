using System;
using System.Collections.Generic;
using UnityEngine;

public class UIManager : Manager<UIManager>
{
	public class OnChangingPageEventArgs : EventArgs
	{
		public string pageName;
	}

	public static UIManager Instance;

	public event EventHandler<OnChangingPageEventArgs> OnChangingPage;

	/// <summary>
	/// Runs apart from TimeManager, so its pause and multiplier only touch UI time.
	/// </summary>
	public TimeSource UITimeSource = new TimeSource();

	private Dictionary<string, UIPage> pages = new Dictionary<string, UIPage>();
	private Dictionary<string, UIPopup> popups = new Dictionary<string, UIPopup>();
	private List<UIPopup> popupStack = new List<UIPopup>();

	public UIPage ActivePage { get; private set; }

	public UIPage PreviousPage { get; private set; }

	public string ActivePageName
	{
		get { return ActivePage != null ? ActivePage.name : string.Empty; }
	}

	public UIPopup FrontPopup
	{
		get { return popupStack.Count > 0 ? popupStack[popupStack.Count - 1] : null; }
	}

	public override void Awake()
	{
		base.Awake();
		Instance = this;

		// Pages and popups are the UIManager's children, found by their GameObject's name.
		foreach (UIPage page in GetComponentsInChildren<UIPage>(true))
		{
			pages[page.name] = page;
			page.gameObject.SetActive(false);
		}
		foreach (UIPopup popup in GetComponentsInChildren<UIPopup>(true))
		{
			popups[popup.name] = popup;
			popup.gameObject.SetActive(false);
		}
	}

	private void Update()
	{
		UITimeSource.Update(Time.deltaTime);
	}

	public UIPage GetPage(string pageName)
	{
		UIPage page;
		pages.TryGetValue(pageName, out page);
		return page;
	}

	public UIPopup GetPopup(string popupName)
	{
		UIPopup popup;
		popups.TryGetValue(popupName, out popup);
		return popup;
	}

	public void GoToPage(string pageName)
	{
		UIPage page = GetPage(pageName);
		if (page == null)
		{
			Debug.LogError("UIManager: no page named " + pageName);
			return;
		}

		// Listeners run before the switch, while ActivePage is still the old page.
		if (OnChangingPage != null)
		{
			OnChangingPageEventArgs args = new OnChangingPageEventArgs();
			args.pageName = pageName;
			OnChangingPage(this, args);
		}

		// Going to the page already active hides it and then shows it again.
		PreviousPage = ActivePage;
		if (ActivePage != null)
			ActivePage.Hide();
		ActivePage = page;
		page.Show();
	}

	public void PushPopup(string popupName)
	{
		UIPopup popup = GetPopup(popupName);
		if (popup == null)
		{
			Debug.LogError("UIManager: no popup named " + popupName);
			return;
		}

		// Removing first moves a popup already on the stack to the front instead of listing it
		// twice.
		popupStack.Remove(popup);
		popupStack.Add(popup);
		// Drawn after its siblings, so it shows on top.
		popup.transform.SetAsLastSibling();
		popup.Show();
	}

	public void PopPopup()
	{
		UIPopup popup = FrontPopup;
		if (popup == null)
			return;

		popupStack.RemoveAt(popupStack.Count - 1);
		popup.Hide();
	}

	/// <summary>
	/// Removes the popup from anywhere in the stack; a name not on the stack does nothing.
	/// </summary>
	public void RemovePopupFromStack(string popupName)
	{
		UIPopup popup = popupStack.Find(p => p.name == popupName);
		if (popup == null)
			return;

		popupStack.Remove(popup);
		popup.Hide();
	}

	// A page under a full screen popup stops taking input until the popup leaves.
	public void PauseCurrentPage()
	{
		if (ActivePage != null)
			ActivePage.SetPaused(true);
	}

	public void ResumeCurrentPage()
	{
		if (ActivePage != null)
			ActivePage.SetPaused(false);
	}
}
