using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class LoginTests : EngineTest
{
	// Frames on the simulated clock, with a little real time for the network thread between them.
	static void RunUntil(Func<bool> condition)
	{
		for (int i = 0; i < 600 && !condition(); i++)
		{
			EngineHost.Step(0.1f);
			Thread.Sleep(5);
		}
		Assert.True(condition());
	}

	[Fact]
	public void GuestReachesTheMainPageComesBackAsTheSameUserAndLosesTheConnection()
	{
		var server = new GameServer(0);
		server.Start();
		try
		{
			BootScene.Load("127.0.0.1:" + server.Port);
			RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
			string userId = PlayerData.Instance.userData.id;
			Assert.StartsWith("guest", userId);
			Assert.Equal(PlayerData.Instance.userData.user_name, UIRoot.Instance.MainPage.tfPlayerName.text);
			Assert.False(UIRoot.Instance.waitConnectionPanelGo.activeSelf);

			EngineHost.Reset();
			BootScene.Load("127.0.0.1:" + server.Port);
			RunUntil(() => PlayerData.Instance.userData.id == userId);

			server.Stop();
			RunUntil(() => UIRoot.Instance.networkErrorGo.activeSelf);
			Assert.Equal("The connection to the server failed.", UIRoot.Instance.networkErrorGo.GetComponent<UINetworkError>().tfMessage.text);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AStoredTokenTheServerDoesNotKnowIsDroppedForANewGuest()
	{
		var server = new GameServer(0);
		server.Start();
		try
		{
			PlayerPrefs.SetString(ServerConnection.realmID, "GUEST");
			PlayerPrefs.SetString(ServerConnection.tokenGuestID, "unknown");
			BootScene.Load("127.0.0.1:" + server.Port);
			RunUntil(() => PlayerData.Instance.userData.id != null && PlayerData.Instance.userData.id.StartsWith("guest"));
			string token = PlayerPrefs.GetString(ServerConnection.tokenGuestID);
			Assert.NotEqual("unknown", token);
			Assert.Equal(PlayerData.Instance.loginData.authentication_token, token);
		}
		finally
		{
			server.Stop();
		}
	}
}
