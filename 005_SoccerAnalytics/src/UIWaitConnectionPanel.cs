using UnityEngine;
using UnityEngine.UI;
using soccer;

/// <summary>
/// Covers the screen while the client connects to the server, or to Facebook first.
/// </summary>
public class UIWaitConnectionPanel : MonoBehaviour
{
	public Text tfMessage;

	public void Setup(bool facebookLogin)
	{
		tfMessage.text = LocalizationManager.Instance.GetLocaleString(facebookLogin ? "feedback_connecting_facebook" : "feedback_connecting");
	}

	public void OnConnectionToServerDone()
	{
		UIRoot.Instance.RemoveWaitConnectionPanel();
	}

	// Every retry was used up: the panel gives way to the network error.
	public void OnConnectionFailed()
	{
		UIRoot.Instance.RemoveWaitConnectionPanel();
		UIRoot.Instance.ShowNetworkError(UINetworkError.NetworkErrorTypes.CONNECTION_FAILED);
	}

	public void OnClientDisconnectReceived(disconnect.reason_enum reason)
	{
		UIRoot.Instance.RemoveWaitConnectionPanel();
	}

	public void OnFacebookLoginError()
	{
		UIRoot.Instance.RemoveWaitConnectionPanel();
	}
}
