using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Soccer;
using soccer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CustomizationTests : GameTest
{
	/// <summary>
	/// Item objects are named "Item" plus the product id, so Substring(4) turns "Item4010" into
	/// 4010.
	/// </summary>
	const string Items = "UIRoot/CustomizePage/itemsContainer/";

	/// <summary>
	/// Starts a fresh player, then goes main page, customize hub, and the hub panel picked by the
	/// signal.
	/// </summary>
	void OpenHubPanel(string signal)
	{
		// The customize page opens over several frames, so the category tap waits until it is the
		// active page.
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnCustomizeRelease");
		Tap("UIRoot/HubPage " + signal);
	}

	void OpenKits()
	{
		OpenHubPanel("Signal_OnKitsRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "CustomizePage");
		Tap("UIRoot/CustomizePage/categoriesContainer/Category_kits Signal_OnPressed");
	}

	/// <summary>
	/// Empty labels are dropped so that the arrays compare only the text actually shown.
	/// </summary>
	static string[] Texts(string path)
	{
		return GameObject.Find(path).GetComponentsInChildren<Text>().Select(t => t.text).Where(t => t.Length > 0).ToArray();
	}

	void Restart()
	{
		EngineHost.Reset();
		StartPlayer();
	}

	[Fact]
	public void TheCustomizePageListsTheCategoriesAndTheOwnedItems()
	{
		OpenKits();
		Assert.Equal(new[] { "Player", "Kits" }, Texts("UIRoot/CustomizePage/categoriesContainer"));
		// The striker's owned shirts: the gold one is not owned, the keeper's is not a striker's.
		Assert.Equal(new[] { "Red shirt", "Blue shirt" }, Texts("UIRoot/CustomizePage/itemsContainer").Where(t => t != "EQUIPPED"));
		// Exactly one owned shirt carries the equipped mark.
		Assert.Single(Texts("UIRoot/CustomizePage/itemsContainer"), "EQUIPPED");
	}

	[Fact]
	public void AnEquippedKitStaysEquippedAfterARestart()
	{
		OpenKits();
		// Picks whichever shirt is not equipped, so the tap always changes the outfit whatever the
		// starting state.
		string other = GameObject.Find(Items + "Item4010").GetComponent<UICustomizationItemData>().tfEquipped.gameObject.activeSelf ? "Item4011" : "Item4010";
		Tap(Items + other + " Signal_OnItemClicked");
		Assert.Equal(new[] { other == "Item4010" ? "Red shirt" : "Blue shirt", "EQUIPPED" }, Texts(Items + other));

		// The outfit is read before the restart, to compare with what the restarted game loads.
		string outfit = PlayerCustomizationDataHolder.Get().GetDataCSV(2);
		Assert.Contains(int.Parse(other.Substring(4)), PlayerCustomizationDataHolder.Get().GetDataList(2));

		Restart();
		Assert.Equal(outfit, PlayerCustomizationDataHolder.Get().GetDataCSV(2));
	}

	[Fact]
	public void TheBallsPanelListsBallsWithTheirBonusesAndKeepsTheSelectedBall()
	{
		OpenHubPanel("Signal_OnBallsRelease");
		RunUntil(() => UIRoot.Instance.ballsPanel.activeSelf);
		Assert.Equal("Common balls: +1 % coins (1 collected)\nPremium balls: +0 % xp (0 collected)", UIRoot.Instance.ballsPanel.GetComponent<UIBallsPanel>().tfCategoryDescription.text);
		Assert.Contains("Classic", Texts("UIRoot/ballsPanel/ballsContainer/Ball5000"));
		Assert.Contains("EQUIPPED", Texts("UIRoot/ballsPanel/ballsContainer/Ball5000"));

		Tap("UIRoot/ballsPanel/ballsContainer/Ball5001 Signal_OnEquipRelease");
		Assert.Equal(new[] { "Street", "EQUIPPED" }, Texts("UIRoot/ballsPanel/ballsContainer/Ball5001").Where(t => t == "Street" || t == "EQUIPPED"));
		Assert.DoesNotContain("EQUIPPED", Texts("UIRoot/ballsPanel/ballsContainer/Ball5000"));

		Restart();
		Assert.Equal(5001, Manager<BallsManager>.Get().CurrentBall.ID);
	}

	[Fact]
	public void ASkillUpgradeChargesItsCostAndOneTheBalanceCannotPayIsRefused()
	{
		OpenHubPanel("Signal_OnSkillsRelease");
		RunUntil(() => UIRoot.Instance.skillsPanel.activeSelf);
		const string power = "UIRoot/skillsPanel/strikerSkills/skillItem1Placeholder/SkillItem";
		// Level 1 with a cost of 200. The balance starts at 1000, so one upgrade leaves 800 and
		// the next level costs 400.
		Assert.Equal(new[] { "Power", "1", "0", "200" }, Texts(power));

		// Console output is captured so the analytics line logged by the upgrade can be checked.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Tap(power + " Signal_OnUpgradeRelease");
		RunUntil(() => Texts(power)[1] == "2");
		Assert.Equal("400", Texts(power)[3]);
		Assert.Equal(800ul, PlayerData.Instance.userData.softCurrency.Value);

		// Gloves cost 30 cash; a new player has 20.
		Tap("UIRoot/skillsPanel/goalkeeperSkills/skillItem2Placeholder/SkillItem Signal_OnUpgradeRelease");
		Assert.Equal("Not enough money for this upgrade.", UIRoot.Instance.skillsPanel.GetComponent<UISkillsPanel>().tfFeedback.text);
		Assert.Equal(1, SkillsManager.Instance.GetSkill(1003).Level);
		Console.SetOut(console);
		// Only the paid upgrade logs. The refused gloves upgrade must add no second line.
		string[] upgrades = log.ToString().Split('\n').Where(l => l.Contains("Goliath event upgrade")).ToArray();
		Assert.Single(upgrades);
		Assert.Contains(" type=stat", upgrades[0]);
		Assert.Contains(" id=1000", upgrades[0]);
		Assert.Contains(" amount=200", upgrades[0]);

		// After the restart the level and the balance come back as they were saved, not as a new
		// player's.
		Restart();
		Assert.Equal(2, SkillsManager.Instance.GetSkill(1000).Level);
		Assert.Equal(800ul, PlayerData.Instance.userData.softCurrency.Value);
	}

	[Fact]
	public void TheProfilePanelShowsTheUsersNameAndLevel()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnUserClick");
		Assert.Equal(new[] { PlayerData.Instance.userData.user_name, "1" }, Texts("UIRoot/UserProfilePanel"));
	}

	[Fact]
	public void TheOpponentIsDressedFromTheCatalogue()
	{
		// A short bot timer lets the match start without waiting for a real opponent.
		server.BotTimerMs = 100;
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnPlayRelease");
		Tap("UIRoot/TiersPage/Tier1 Signal_OnPressed");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");

		CharacterCustomizationManager catalogue = Manager<CharacterCustomizationManager>.Get();
		Assert.True(PlayerData.ProductIsBall(Manager<BallsCustomizationDataManager>.Get().OpponentEquippedBall));
		CharacterCustomizationHandler keeper = GameObject.Find("OpponentCharacters/Goalkeeper").GetComponent<CharacterCustomizationHandler>();
		List<CustomizationItemData> worn = keeper.GetEquippedItems().Select(catalogue.GetCustomizationItem).ToList();
		Assert.NotEmpty(worn);
		// Every worn item must be allowed for a male goalkeeper and obtainable from bags.
		Assert.All(worn, item => Assert.True((item.availableForCharacters & CharacterFilterFlag.MaleGoalkeeper) != 0 && item.foundInBags));
		// No two worn items share a type: one item per slot.
		Assert.Equal(worn.Count, worn.Select(item => item.type).Distinct().Count());
	}

	[Fact]
	public void WritingKeepsWhatAShirtCanPrint()
	{
		// Upper case, letters, digits and spaces are kept, and text is cut to 11 characters. So
		// "Guest_12 #9" gives "GUEST12 9", and null gives "".
		var writings = new List<string> { "Guest_12 #9", "a very long name indeed", null };
		new GameObject().AddComponent<CharacterCustomizationManager>().FilterStringsForWriting(ref writings);
		Assert.Equal(new[] { "GUEST12 9", "A VERY LONG", "" }, writings);
	}

}
