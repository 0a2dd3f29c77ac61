/*
 * Parameterless methods that call singleton managers to play a zip sound, flash the UI, or pop a
 * popup and count a match.
 */
using UnityEngine;

public class GenericEvents : MonoBehaviour
{
	private void PlayZipSound()
	{
		GameAudioManager.Instance.PlaySound("menu_open_bag_zip", false);
	}

	private void EquipTokenEffectReveal()
	{
		UIRoot.Instance.PlayFlashEffect();
	}

	private void RewardPositionPlayers()
	{
		Vector3 position = GameObject.Find("PlayerRewardAtkDef/tpPlayer").transform.position;
		Vector3 position2 = GameObject.Find("PlayerRewardAtkDef/tpOpponent").transform.position;
	}

	private void PushRewardPopup()
	{
		UIManager.Instance.PopPopup();
		// Counting is skipped when that instance is null, but the popup is still popped.
		if (SoccerFacebook.Instance != null)
		{
			SoccerFacebook.Instance.IncrementNumberOfMatches();
		}
	}
}
