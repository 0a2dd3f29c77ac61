/*
 * Start popup for a championship event that fills a stage label and a cup image. Two known event
 * tags map directly to localization ids. Any other tag takes its phase text and cup from the
 * event's extra-data package, which is loaded on demand when it is not yet in memory.
 */
using GameDataSO;
using UnityEngine;
using UnityEngine.UI;

public class UIWCStartPopup : UISpecialEventStartPopup
{
	/// <summary>
	/// Runs after the base show and reads the event's custom tag.
	/// </summary>
	protected override void OnShow(UIPopup popup)
	{
		base.OnShow(popup);
		string customEventTag = this.activeEvent.thisEvent.customEventTag;

		if (customEventTag == "world_group_phase")
		{
			this.stageLabel.SetLocalizationId("world_group_phase", true, true);
		}
		else if (customEventTag == "world_final_phase")
		{
			this.stageLabel.SetLocalizationId("world_final_phase", true, true);
		}
		else
		{
			// The package lookup prefers the active event over the visible one. A load is
			// requested only when the data is not already in memory.
			SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
			string packageName = string.Empty;

			if (specialEventsManager.HasActiveEvent())
			{
				packageName = specialEventsManager.GetActiveEvent(false).thisEvent.extraDataPackageName;
			}
			else if (specialEventsManager.HasVisibleEvent())
			{
				packageName = specialEventsManager.GetVisibleEvent().thisEvent.extraDataPackageName;
			}

			if (specialEventsManager.GetExtraDataIfPresent(packageName, out SpecialEventExtraDataSO so))
			{
				string localizationById = so.GetLocalizationById("phase_text");

				if (!string.IsNullOrEmpty(localizationById))
				{
					this.stageLabel.text = LocalizationManager.Instance.GetLocaleString(localizationById);
				}
				else
				{
					this.stageLabel.text = string.Empty;
				}

				this.cup.sprite = so.cupSprite;
			}
			else
			{
				specialEventsManager.OnExtraDataLoaded += this.OnExtraDataLoaded;
				SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packageName, true, false);
			}
		}
	}

	/// <summary>
	/// Applies the phase text and cup only for the package of the current event, then stops
	/// listening.
	/// </summary>
	private void OnExtraDataLoaded(string pckName, SpecialEventExtraDataSO dataSo)
	{
		SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
		string text = string.Empty;

		if (specialEventsManager.HasActiveEvent())
		{
			text = specialEventsManager.GetActiveEvent(false).thisEvent.extraDataPackageName;
		}
		else if (specialEventsManager.HasVisibleEvent())
		{
			text = specialEventsManager.GetVisibleEvent().thisEvent.extraDataPackageName;
		}

		if (pckName == text)
		{
			string localizationById = dataSo.GetLocalizationById("phase_text");

			if (!string.IsNullOrEmpty(localizationById))
			{
				this.stageLabel.text = LocalizationManager.Instance.GetLocaleString(localizationById);
			}
			else
			{
				this.stageLabel.text = string.Empty;
			}

			this.cup.sprite = dataSo.cupSprite;
			specialEventsManager.OnExtraDataLoaded -= this.OnExtraDataLoaded;
		}
	}

	/// <summary>
	/// The back button closes the popup in the same way as its close button.
	/// </summary>
	protected void OnBackButtonAction()
	{
		this.Signal_OnCloseRelease();
	}

	[SerializeField]
	private LocalizedText stageLabel;

	[SerializeField]
	private Image cup;
}
