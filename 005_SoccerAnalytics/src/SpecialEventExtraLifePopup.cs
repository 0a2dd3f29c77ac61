using UnityEngine;
using UnityEngine.UI;
using Mit_VideoAds.Utils;

/// <summary>
/// Offered when an event match took the run's last life: a video gives one more life, refusing
/// ends the run. The popup closes once the server's status brings the life.
/// </summary>
public class SpecialEventExtraLifePopup : MonoBehaviour
{
	public Animator anim;
	public Text tfTitle;
	public Text tfDesc;
	public GameObject videoBt;

	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	private ActiveEventState activeEvent;
	private bool waitingLife;
	private bool exiting;

	private void OnShow(UIPopup popup)
	{
		activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(true);
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("special_event_extra_life_title");
		tfDesc.text = LocalizationManager.Instance.GetLocaleString("special_event_extra_life_desc");
		videoBt.SetActive(true);
		waitingLife = false;
		exiting = false;

		GameAudioManager.Instance.PlaySound("menu_panel");
		anim.Play("PopupStart");
		anim.SetBool("entering", true);
	}

	public void Signal_OnVideoRelease()
	{
		if (!UIRoot.IsInputValid || exiting || waitingLife)
			return;

		GameAudioManager.Instance.PlaySound("click");
		waitingLife = true;
		SoccerVideoAds.Instance.RequestVideoAds(SoccerVideoAds.cupEventPlacement, OnVideoResult);
	}

	// A video watched to its end is reported by its token: the server's status brings the life.
	private void OnVideoResult(VideoPlayResult result)
	{
		if (result != VideoPlayResult.COMPLETED)
		{
			ExtraLifeFail();
		}
	}

	/// <summary>
	/// The video watched for an extra life got no reward from the server in time.
	/// </summary>
	public void ExtraLifeFail()
	{
		waitingLife = false;
		UIRoot.Instance.RemoveWaitingPanel();
		tfDesc.text = LocalizationManager.Instance.GetLocaleString("special_event_extra_life_failed");
	}

	public void Signal_OnCloseRelease()
	{
		if (exiting || waitingLife)
			return;

		GameAudioManager.Instance.PlaySound("click");
		ServerConnection.Instance.SpecialEventLeaveRequest();
		Close();
	}

	protected void OnBackButtonAction()
	{
		Signal_OnCloseRelease();
	}

	private void Close()
	{
		exiting = true;
		anim.SetBool("entering", false);
	}

	private void Update()
	{
		// The life the video earned came with the event's status.
		if (waitingLife && !exiting && activeEvent != null && activeEvent.currentProgress.lifesRemaining > 0)
		{
			waitingLife = false;
			UIRoot.Instance.RemoveWaitingPanel();
			Close();
		}

		if (exiting && anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
		{
			exiting = false;
			Manager<UIManager>.Get().PopPopup();
		}
	}
}
