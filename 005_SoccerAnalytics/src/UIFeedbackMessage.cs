using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The feedback message panel: a title and a message in a box whose height is a share of the
/// screen. Closing removes the panel, then runs the callback it was shown with.
/// </summary>
public class UIFeedbackMessage : MonoBehaviour
{
	public Text tfTitle;
	public Text tfMessage;
	public RectTransform box;

	private Action onClose;

	public void Setup(string title, string message, float height, Action onClose)
	{
		tfTitle.text = title;
		tfMessage.text = message;
		box.anchorMin = new Vector2(0f, 0.5f - height * 0.5f);
		box.anchorMax = new Vector2(1f, 0.5f + height * 0.5f);
		this.onClose = onClose;
	}

	protected void OnBackButtonAction()
	{
		Signal_OnCloseRelease();
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.RemoveFeedbackMessage();
		if (onClose != null)
			onClose();
	}
}
