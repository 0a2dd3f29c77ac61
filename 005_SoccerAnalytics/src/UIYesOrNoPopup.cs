/*
 * Shows a localized yes-or-no popup and reports the choice through a callback once its exit
 * animation has finished. Configure sets the texts and the callback, and OnEnter starts the enter
 * animation and subscribes to page changes. A Yes, No or back press, or a page change, starts the
 * exit, and Update then unsubscribes, pops the popup and invokes the callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIYesOrNoPopup : MonoBehaviour
{
	/// <summary>
	/// Receives true only after a Yes press; No, the back button and a page change all leave it
	/// false.
	/// </summary>
	public delegate void YesOrNoResponse(bool isYes);

	public Text tfDescr;

	public Text tfNo;

	public Text tfYes;

	public Text tfTitle;

	public Animator anim;

	private YesOrNoResponse callback;

	private bool exiting;

	private bool confirmed;

	/// <summary>
	/// Hash of the animator state the exit animation ends in; Update compares the current layer 0
	/// state against it to know when closing is done.
	/// </summary>
	public static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	public void UIManager_OnChangingPage(object sender, UIManager.OnChangingPageEventArgs e)
	{
		ClosePopupInternal();
	}

	protected void OnBackButtonAction()
	{
		Signal_BtNoRelease();
	}

	private void OnEnter(UIPopup popup)
	{
		GameAudioManager.Instance.PlaySound("menu_panel");
		anim.Play("PopupEnter", 0, 0.1f);
		anim.SetBool("entering", value: true);
		// Both flags are reset so a reused popup starts undecided and can be closed again.
		exiting = false;
		confirmed = false;
		UIManager.Instance.OnChangingPage += UIManager_OnChangingPage;
	}

	public void Signal_BtYesRelease()
	{
		confirmed = true;
		GameAudioManager.Instance.PlaySound("click");
		ClosePopupInternal();
	}

	public void Signal_BtNoRelease()
	{
		confirmed = false;
		GameAudioManager.Instance.PlaySound("click");
		ClosePopupInternal();
	}

	public void Configure(string titleId, string descrId, string yesId, string noId, YesOrNoResponse callback)
	{
		tfTitle.text = LocalizationManager.Instance.GetLocaleString(titleId);
		tfDescr.text = LocalizationManager.Instance.GetLocaleString(descrId);
		// A null or empty yesId or noId falls back to the menu_yes or menu_no key, while the title
		// and description ids are always looked up.
		if (!string.IsNullOrEmpty(yesId))
		{
			tfYes.text = LocalizationManager.Instance.GetLocaleString(yesId);
		}
		else
		{
			tfYes.text = LocalizationManager.Instance.GetLocaleString("menu_yes");
		}
		if (!string.IsNullOrEmpty(noId))
		{
			tfNo.text = LocalizationManager.Instance.GetLocaleString(noId);
		}
		else
		{
			tfNo.text = LocalizationManager.Instance.GetLocaleString("menu_no");
		}
		this.callback = callback;
	}

	private void ClosePopupInternal()
	{
		// The guard limits the sound and animator change to one run when, for example, a button
		// press and a page change both close the popup.
		if (!exiting)
		{
			GameAudioManager.Instance.PlaySound("menu_panel");
			exiting = true;
			anim.SetBool("entering", value: false);
		}
	}

	private void Update()
	{
		if (exiting && anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
		{
			UIManager.Instance.OnChangingPage -= UIManager_OnChangingPage;
			UIManager.Instance.PopPopup();
			if (callback != null)
			{
				callback(confirmed);
			}
		}
	}
}
