using SoccerNotification;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A special event's notice: its title, description and logo, hidden after its timeout.
/// </summary>
public class UISpecialEventNotice : Notification
{
	public Text tfTitle;
	public Text tfDescription;
	public Image logo;
	/// <summary>
	/// Seconds shown when the notice asks for no timeout of its own.
	/// </summary>
	public float defaultTimeout = 4f;

	private float hideTime = -1f;

	public override void OnShow(NotificationData notifData)
	{
		SpecialEventNotifData data = (SpecialEventNotifData)notifData;
		tfTitle.text = LocalizationManager.Instance.GetLocaleString(data.titleId);
		tfDescription.text = LocalizationManager.Instance.GetLocaleString(data.descriptionId);
		logo.sprite = data.logo;
		OnChangeTimeOut(defaultTimeout);
		base.OnShow(notifData);
	}

	public override void OnChangeTimeOut(float newTimeout)
	{
		base.OnChangeTimeOut(newTimeout);
		hideTime = TimeManager.time + newTimeout;
	}

	void Update()
	{
		if (hideTime >= 0f && TimeManager.time >= hideTime)
		{
			hideTime = -1f;
			gameObject.SetActive(false);
			OnHide();
		}
	}
}
