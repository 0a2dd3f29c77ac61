using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The customization panel listing the player's balls, and the bonus each category of balls
/// gives.
/// </summary>
public class UIBallsPanel : MonoBehaviour {
	public static bool exiting = false;

	public Text tfTitle;
	public Text tfCategoryDescription;
	public Text tfPerkFeedback;
	public Transform ballsContainer;
	public UIBallItem ballItemPrefab;

	/// <summary>
	/// One card for each ball, in id order; a ball asked for comes first.
	/// </summary>
	void OnShow(int showBallAtBeginning)
	{
		exiting = false;
		// The hub's move to this panel is over.
		UIHubPage.goingToCustomizePanel = false;
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("menu_balls");
		tfPerkFeedback.gameObject.SetActive(false);
		for (int i = ballsContainer.childCount - 1; i >= 0; i--)
		{
			ballsContainer.GetChild(i).gameObject.SetActive(false);
			Destroy(ballsContainer.GetChild(i).gameObject);
		}

		List<BallObj> balls = Manager<BallsManager>.Get().GetBallList();
		balls.Sort((a, b) => a.ID == showBallAtBeginning ? -1 : b.ID == showBallAtBeginning ? 1 : a.ID.CompareTo(b.ID));
		foreach (BallObj ball in balls)
		{
			UIBallItem item = Instantiate(ballItemPrefab, ballsContainer);
			item.name = "Ball" + ball.ID;
			item.gameObject.SetActive(true);
			item.Setup(ball);
		}
		OnEquipBall();
		SetupCategoryDescription();
	}

	/// <summary>
	/// After an upgrade answer the cards show the balls as they are now.
	/// </summary>
	void UpdateInterface()
	{
		foreach (UIBallItem item in GetComponentsInChildren<UIBallItem>())
		{
			item.SetupStatus();
		}
		OnEquipBall();
		SetupCategoryDescription();
	}

	/// <summary>
	/// Moves the equipped label to the ball just equipped.
	/// </summary>
	public void OnEquipBall()
	{
		BallObj currentBall = Manager<BallsManager>.Get().CurrentBall;
		UIBallItem[] items = GetComponentsInChildren<UIBallItem>();
		for (int i = 0; i < items.Length; i++)
		{
			if (items[i].ballObj != null)
			{
				items[i].ShowEquippedLabel(items[i].ballObj == currentBall);
				items[i].tfEquippedLabel.gameObject.SetActive(items[i].ballObj == currentBall);
			}
		}
	}

	/// <summary>
	/// The bonus of the upgraded ball's category shows where the ball's perk starts.
	/// </summary>
	public void ShowPerkFeedback(Vector3 startPosition, BallJsonData.BallCategory category)
	{
		tfPerkFeedback.text = string.Empty;
		foreach (BallCategoryBonus bonus in BallsBonuses.Get().categoryBonuses)
		{
			if (bonus.Category == category)
			{
				tfPerkFeedback.text = BonusDescription(bonus);
			}
		}
		tfPerkFeedback.transform.position = startPosition;
		tfPerkFeedback.gameObject.SetActive(tfPerkFeedback.text.Length > 0);
	}

	/// <summary>
	/// One line for each category bonus: what it gives now, from the balls collected of the
	/// category.
	/// </summary>
	public void SetupCategoryDescription()
	{
		List<string> lines = new List<string>();
		foreach (BallCategoryBonus bonus in BallsBonuses.Get().categoryBonuses)
		{
			lines.Add(BonusDescription(bonus));
		}
		tfCategoryDescription.text = string.Join("\n", lines.ToArray());
	}

	private static string BonusDescription(BallCategoryBonus bonus)
	{
		return string.Format(LocalizationManager.Instance.GetLocaleString("balls_bonus_description"),
			LocalizationManager.Instance.GetLocaleString("ball_category_" + bonus.Category),
			BallsBonuses.Get().GetCategoryBonus(bonus),
			LocalizationManager.Instance.GetLocaleString("ball_bonus_" + bonus.prize),
			Manager<BallsManager>.Get().GetCollectedBallsOfCategory(bonus.Category).Count);
	}

	public void Signal_OnCloseRelease()
	{
		if (exiting)
			return;

		GameAudioManager.Instance.PlaySound("click", false);
		UIRoot.Instance.RemoveBallsPanel();
		UIRoot.Instance.HubPage.EnableElementsAfterPanel();
	}
}
