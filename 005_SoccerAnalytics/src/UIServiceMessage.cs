/*
 * Shows a popup with a title and message, plays its entry animation, and closes it on a close or
 * back action with a click sound; the exiting flag makes every close request after the first do
 * nothing until the next OnShow.
 */
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

public class UIServiceMessage : MonoBehaviour {

	public Text tfTitle;
	public Text tfMessage;

	public Animator anim;

	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	private bool exiting = false;

	public void OnShow(string _title, string _message){

		tfTitle.text = _title;
		tfMessage.text = _message;

		anim.Play("PopupStart");
		anim.SetBool("entering", true);
		exiting = false;
	}

	protected void OnBackButtonAction(){

		Signal_OnCloseRelease();

	}

	public void Signal_OnCloseRelease(){

		GameAudioManager.Instance.PlaySound("click");

		ClosePopupInternal();
	}

	private void ClosePopupInternal(){

		if (exiting){
			return;
		}
		exiting = true;

		anim.SetBool("entering", false);
	}
}
