using UnityEngine;

public class UIPopup : MonoBehaviour
{
	public void Show()
	{
		// Activated first so that OnEnter, and then OnShow, reach the popup's scripts.
		gameObject.SetActive(true);
		gameObject.SendMessage("OnEnter", this, SendMessageOptions.DontRequireReceiver);
		gameObject.SendMessage("OnShow", this, SendMessageOptions.DontRequireReceiver);
	}

	public void Hide()
	{
		gameObject.SendMessage("OnHide", this, SendMessageOptions.DontRequireReceiver);
		gameObject.SendMessage("Signal_OnHide", this, SendMessageOptions.DontRequireReceiver);
		gameObject.SetActive(false);
	}
}
