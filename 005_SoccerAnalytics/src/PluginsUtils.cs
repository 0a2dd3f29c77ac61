using UnityEngine;

/// <summary>
/// Calls into the native side of the app.
/// </summary>
public static class PluginsUtils
{
	public static bool IsDevelopmentBuild()
	{
#if DEVELOPMENT_BUILD
		return true;
#else
		return false;
#endif
	}

	public static float GetNativeRealtimeSinceStartup()
	{
		return Time.realtimeSinceStartup;
	}

	public static string GetVersionString()
	{
		return ServerConnection.CLIENT_VERSION.ToString();
	}

	// This platform has no push notification service, so no device token.
	public static string GetRemoteNotificationToken()
	{
		return string.Empty;
	}

	// Touches reach the game through Input here; there is no native touch recorder to run.
	public static void StartRegisterTouch()
	{
	}

	public static void StopRegisterTouch()
	{
	}
}
