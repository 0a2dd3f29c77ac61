using UnityEngine;

/// <summary>
/// The customization panel listing the player's balls.
/// </summary>
public class UIBallsPanel : MonoBehaviour {
	public static bool exiting = false;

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
			}
		}
	}

	public void ShowPerkFeedback(Vector3 startPosition, BallJsonData.BallCategory category)
	{
		throw new System.NotImplementedException();
	}

	public void SetupCategoryDescription()
	{
		throw new System.NotImplementedException();
	}
}
