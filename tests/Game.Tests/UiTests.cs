using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests : GameTest
{
	static Text MainPageLabel(string name)
	{
		return UIRoot.Instance.MainPage.transform.Find(name).GetComponent<Text>();
	}

	void Restart()
	{
		EngineHost.Reset();
		StartPlayer();
	}

	[Fact]
	public void TheSecondLanguageChangesTheMainPageAndStaysAfterARestart()
	{
		StartPlayer();
		Assert.Equal("Play", MainPageLabel("playLabel").text);
		Tap("UIRoot/MainPage Signal_OnOptionsRelease");
		Tap("UIRoot/OptionsPopup Signal_OnLanguageRelease");
		Assert.Equal(new[] { "System language", "English", "Português" }, UIRoot.Instance.languagePanel.languageItems.Select(item => item.tfLabel.text));

		Tap("UIRoot/languagePanel/scroller/scrollerContent/language_pt Signal_OnClick");
		Tap("UIRoot/languagePanel Signal_OnConfirmRelease");
		// The labels are read only after the panel has closed.
		RunUntil(() => !UIRoot.Instance.languagePanel.gameObject.activeSelf);
		Assert.Equal("Jogar", MainPageLabel("playLabel").text);
		Assert.Equal("Remate da sorte grátis!", MainPageLabel("luckyShotFreeGo").text);
		// Opened again, the panel lists each language once, in the language chosen.
		Tap("UIRoot/OptionsPopup Signal_OnLanguageRelease");
		// Only active rows are counted here, so rows left over from the first opening would show
		// up as duplicates.
		UILanguageItem[] rows = UIRoot.Instance.languagePanel.scrollerContentRectTransform.GetComponentsInChildren<UILanguageItem>(false);
		Assert.Equal(new[] { "Idioma do sistema", "English", "Português" }, rows.Select(item => item.tfLabel.text));

		Restart();
		// This is a different label from those checked before, so it shows the language was
		// restored from saved settings.
		Assert.Equal("Opções", MainPageLabel("optionsLabel").text);
	}

	[Fact]
	public void TheCreditsShowTheirTextAndTheBackKeyClosesThem()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnOptionsRelease");
		Tap("UIRoot/OptionsPopup Signal_OnCreditsRelease");
		string credits = UIRoot.Instance.creditsPanel.tfCredits.text;
		Assert.Contains("The soccer team", credits);
		Assert.Contains("Special thanks", credits);

		Tap("back");
		RunUntil(() => !UIRoot.Instance.creditsPanel.gameObject.activeSelf);
		// Back closes only the credits, leaving the options popup in front.
		Assert.Equal("OptionsPopup", UIManager.Instance.FrontPopup.name);
	}

	[Fact]
	public void TheBackKeyOnTheMainPageAsksToQuitStaysWhenDeclinedAndQuitsWhenConfirmed()
	{
		StartPlayer();
		Tap("back");
		// Gives the quit alert a frame to open; inputs stay disabled while it shows.
		Frames(1, 0.1f);
		Assert.False(UIRoot.InputsEnabled);

		Tap("alert No");
		Assert.True(UIRoot.InputsEnabled);
		Assert.False(EngineHost.QuitRequested);

		Tap("back");
		Frames(1, 0.1f);
		Tap("alert Yes");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void TheSettingsAreKeptAcrossARestartAndSoundOffPlaysNothing()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnOptionsRelease");
		// A non-null result here shows that the toggle below is what silences the sound.
		Assert.NotNull(GameAudioManager.Instance.PlaySound("click"));
		Tap("UIRoot/OptionsPopup Signal_OnSoundRelease");
		Tap("UIRoot/OptionsPopup Signal_OnFriendsOnlineStatusRelease");
		Assert.Null(GameAudioManager.Instance.PlaySound("click"));

		Restart();
		Assert.False(GameAudioManager.Instance.SoundsEnabled);
		Assert.False(GameManager.ReceiveFriendsOnlineStatusEnabled);
		// This setting was never toggled, so it must keep its value.
		Assert.True(GameManager.SendMyOnlineStatusEnabled);
	}

	[Fact]
	public void AnOpponentsAvatarIsFetchedAndCachedAndAnUnknownOneFallsBackToTheDefault()
	{
		StartPlayer();
		string firstUser = PlayerData.Instance.userData.id;
		RunUntil(() => PlayerData.Instance.avatarReceived);
		// Deleting the stored guest token makes the restart sign in without reusing the first
		// guest's token, so firstUser can then be treated as an opponent.
		PlayerPrefs.DeleteKey(ServerConnection.tokenGuestID);
		Restart();
		Assert.NotNull(DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>("shop_card_stroke_bag01"));

		var opponents = Manager<OtherUserDataStorage>.Get();
		int size;
		string url = ServerConnection.Instance.GetAvatarUrl(firstUser, out size, ServerConnection.AvatarUrlSizeTier.Default);
		opponents.SetRealOpponent(firstUser, null, "Guest 1", null, 1);
		opponents.DownloadUserSprite();
		RunUntil(() => opponents.GetUserSprite() != null);
		// A real user's avatar goes to the temporary category, keyed by its URL.
		Assert.True(SpriteCacheManager.Instance.SpriteIsCached(url, SpriteCacheManager.TEMPORARY_CATEGORY));

		opponents.SetRealOpponent("nobody", null, "Nobody", null, 1);
		opponents.DownloadUserSprite();
		RunUntil(() => opponents.GetUserSprite() != null);
		// An unknown user gets the default avatar from the permanent category and no temporary
		// entry of its own.
		Assert.True(SpriteCacheManager.Instance.SpriteIsCached(ServerConnection.Instance.GetDefaultAvatarUrl(), SpriteCacheManager.PERMANENT_CATEGORY));
		Assert.False(SpriteCacheManager.Instance.SpriteIsCached(ServerConnection.Instance.GetAvatarUrl("nobody", out size, ServerConnection.AvatarUrlSizeTier.Default), SpriteCacheManager.TEMPORARY_CATEGORY));
	}
}
