using UnityEngine;
using com.miniclip.analytics;

/// <summary>
/// Handles the device's back key. The game says what a press does, when presses are taken, and
/// what the quit confirmation reads.
/// </summary>
public abstract class BackButtonManager : MonoBehaviour
{
	protected static BackButtonManager instance;

	protected void Awake()
	{
		instance = this;
	}

	private void Update()
	{
		// ShouldSkipUpdate answers whether this frame's update may run.
		if (!ShouldSkipUpdate())
			return;

		if (Input.GetKeyDown(KeyCode.Escape) && !InputAreDisabled())
			HandleBackKeyPressed();
	}

	/// <summary>
	/// Asks the player, with the platform's dialog, whether to quit the game: inputs stay
	/// disabled while it shows, and OnQuitChosen runs before the app quits.
	/// </summary>
	protected void QuitGame()
	{
		SetInputDisabled(true);
		AlertViewBindings.AlertBox(string.Empty, GetQuitConfirmText(), GetQuitNoText(), new string[] { GetQuitYesText() });
		NativeDispatcher.Instance.RegisterEvent("alertButtonClicked", OnQuitAlertClicked);
	}

	// The button is matched by its title: the yes button quits, any other closes the dialog.
	private void OnQuitAlertClicked(string clickedButton)
	{
		NativeDispatcher.Instance.RemoveEvent("alertButtonClicked");
		SetInputDisabled(false);
		if (clickedButton.Equals(GetQuitYesText()))
		{
			OnQuitChosen();
			Application.Quit();
		}
	}

	protected abstract void HandleBackKeyPressed();

	protected abstract bool InputAreDisabled();

	protected abstract bool ShouldSkipUpdate();

	protected abstract void SetInputDisabled(bool isDisabled);

	protected abstract string GetQuitConfirmText();

	protected abstract string GetQuitYesText();

	protected abstract string GetQuitNoText();

	protected abstract void OnQuitChosen();
}
