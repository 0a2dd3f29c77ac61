using UnityEngine;

public class UIPage : MonoBehaviour
{
	public void Show()
	{
		SetPaused(false);
		// Activated before OnShow is sent, since SendMessage does not reach inactive objects.
		gameObject.SetActive(true);
		gameObject.SendMessage("OnShow", this, SendMessageOptions.DontRequireReceiver);
	}

	public void Hide()
	{
		// Both hide messages go out while the object is still active, for the same reason.
		gameObject.SendMessage("OnHide", this, SendMessageOptions.DontRequireReceiver);
		gameObject.SendMessage("Signal_OnHide", this, SendMessageOptions.DontRequireReceiver);
		gameObject.SetActive(false);
	}

	public void SetPaused(bool paused)
	{
		CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
		if (canvasGroup != null)
			canvasGroup.interactable = !paused;
	}
}
