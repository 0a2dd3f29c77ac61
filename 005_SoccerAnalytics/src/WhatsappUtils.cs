using UnityEngine;

/// <summary>
/// Shares a text through WhatsApp's URL scheme.
/// </summary>
public static class WhatsappUtils
{
	private const string WHATSAPP_URL_SCHEME = "whatsapp://";

	/// <summary>
	/// There is no native check here: the app counts as installed on a handheld device and as
	/// missing elsewhere.
	/// </summary>
	public static bool IsAppInstalled
	{
		get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
	}

	public static void OpenApp(string text)
	{
		Application.OpenURL(WHATSAPP_URL_SCHEME + "send?text=" + System.Uri.EscapeDataString(text));
	}
}
