using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
	[Fact]
	public void GuestReachesTheMainPageComesBackAsTheSameUserAndLosesTheConnection()
	{
		StartPlayer();
		string userId = PlayerData.Instance.userData.id;
		Assert.StartsWith("guest", userId);
		Assert.Equal(PlayerData.Instance.userData.user_name, UIRoot.Instance.MainPage.tfPlayerName.text);
		Assert.False(UIRoot.Instance.waitConnectionPanelGo.activeSelf);

		EngineHost.Reset();
		// A new boot against the same server logs in again with the stored token and gets the same
		// user.
		BootScene.Load("127.0.0.1:" + server.Port);
		RunUntil(() => PlayerData.Instance.userData.id == userId);

		// With the server gone, the client's next request fails and shows the network error.
		server.Stop();
		RunUntil(() => UIRoot.Instance.networkErrorGo.activeSelf);
		Assert.Equal("The connection to the server failed.", UIRoot.Instance.networkErrorGo.GetComponent<UINetworkError>().tfMessage.text);
	}

	[Fact]
	public void AfterTheSessionExpiresTheSameUserLogsInAgain()
	{
		StartPlayer();
		string userId = PlayerData.Instance.userData.id;
		// A zero lifetime expires the session. The hour is restored before logging in again, so
		// the new session lasts.
		server.SessionLifetime = System.TimeSpan.Zero;
		RunUntil(() => UIRoot.Instance.feedbackMessageGo.activeSelf);
		server.SessionLifetime = System.TimeSpan.FromHours(1);
		Assert.Contains("Session expired", Shown(UIRoot.Instance.feedbackMessageGo.transform));

		Tap("UIRoot/feedbackMessageGo Signal_OnCloseRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
		Assert.Equal(userId, PlayerData.Instance.userData.id);
	}

	[Fact]
	public void AStoredTokenTheServerDoesNotKnowIsDroppedForANewGuest()
	{
		// A guest token the server never issued, as if left from elsewhere.
		PlayerPrefs.SetString(ServerConnection.realmID, "GUEST");
		PlayerPrefs.SetString(ServerConnection.tokenGuestID, "unknown");
		BootScene.Load("127.0.0.1:" + server.Port);
		RunUntil(() => PlayerData.Instance.userData.id != null && PlayerData.Instance.userData.id.StartsWith("guest"));
		string token = PlayerPrefs.GetString(ServerConnection.tokenGuestID);
		Assert.NotEqual("unknown", token);
		// The new guest's token replaces the stored one.
		Assert.Equal(PlayerData.Instance.loginData.authentication_token, token);
	}
}
