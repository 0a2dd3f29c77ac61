/*
 * Shows an info popup for one leaderboard category. OnShow changes the app state, fills the title
 * and description with localized text, plays a sound and the entry animation. Closing calls Back
 * on the app state manager once and clears "entering"; Update then removes the panel through
 * UIRoot when layer 0 is in the PopupStart state.
 */
using UnityEngine;
using UnityEngine.UI;
using StateManagement;

public class UILeaderboardInfoPanel : MonoBehaviour 
{
	public Text tfTitle;
	public Text tfDescr;
	public Animator anim;
	public UILeaderboardPopup.LeaderboardCategories leaderboardCategory;

	private bool exiting = false;

	public void OnShow(UILeaderboardPopup.LeaderboardCategories leaderboardCategory)
	{
		// The state tag carries the enum name, so Friends gives "InfoPanel_Friends".
		Manager<AppStateManager>.Get().ChangeState(State.Leaderboard, "InfoPanel_" + leaderboardCategory);

		// A category outside these three leaves both texts unchanged from before.
		if (leaderboardCategory == UILeaderboardPopup.LeaderboardCategories.Country)
		{
			tfTitle.text = LocalizationManager.Instance.GetLocaleString("ranking_country_info_title");
			tfDescr.text = LocalizationManager.Instance.GetLocaleString("ranking_info_descr");
		}
		else if(leaderboardCategory == UILeaderboardPopup.LeaderboardCategories.World)
		{
			tfTitle.text = LocalizationManager.Instance.GetLocaleString("ranking_world_info_title");
			tfDescr.text = LocalizationManager.Instance.GetLocaleString("ranking_info_descr");
		}
		else if(leaderboardCategory == UILeaderboardPopup.LeaderboardCategories.Friends)
		{
			tfTitle.text = LocalizationManager.Instance.GetLocaleString("ranking_friends_info_title");
			tfDescr.text = LocalizationManager.Instance.GetLocaleString("ranking_friends_info_descr");
		}

		GameAudioManager.Instance.PlaySound("menu_panel");
		anim.Play("PopupStart");
		anim.SetBool("entering", true);

		// Resetting here lets a reused panel be closed again.
		exiting = false;
	}

	/// <summary>
	/// Matched against layer 0's full state path.
	/// </summary>
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
	
	void Update()
	{
		
		if (exiting)
		{
			if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
			{
				UIRoot.Instance.RemoveLeaderboardInfoPanel();
			}
		}
	}	
	
	protected void OnBackButtonAction()
	{
		Signal_OnCloseRelease();
	}

	public void Signal_OnCloseRelease()
	{
		if (exiting)
			return;

		GameAudioManager.Instance.PlaySound("click");
		ClosePopupInternal();

	}

	private void ClosePopupInternal()
	{	
		if (exiting)
			return;

		Manager<AppStateManager>.Get().Back(false);
		// Set after Back, so later close signals return early.
		exiting = true;
		anim.SetBool("entering", false);
	}
}
