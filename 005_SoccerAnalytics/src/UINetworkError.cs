using UnityEngine;
using UnityEngine.UI;

public class UINetworkError : MonoBehaviour
{
	public enum NetworkErrorTypes
	{
		NO_NETWORK,
		CONNECTION_FAILED
	}

	public Text tfMessage;

	public void Setup(NetworkErrorTypes errorType)
	{
		// Any type other than NO_NETWORK, CONNECTION_FAILED included, gets the connection-failed
		// text.
		tfMessage.text = LocalizationManager.Instance.GetLocaleString(errorType == NetworkErrorTypes.NO_NETWORK ? "feedback_no_network" : "feedback_connection_failed");
	}

	protected void OnBackButtonAction()
	{
		Signal_OnCloseRelease();
	}

	public void Signal_OnCloseRelease()
	{
		UIRoot.Instance.RemoveNetworkErrorPanel();
	}
}
