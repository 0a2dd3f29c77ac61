/*
 * Info popup for the championship event that plays an enter animation. It fills a title, a stage
 * label, a VIP pass section and an optional particle effect. The stage text comes from the event
 * tag first, then from the extra-data package's phase text, which replaces the tag text once that
 * package is available. Closing clears the animator's entering flag. Update then waits for a given
 * animator state and asks the progress page to destroy the popup.
 */
using System;
using GameDataSO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIWCprogressInfo : MonoBehaviour
{
	/// <summary>
	/// Unknown tags start with an empty stage label.
	/// </summary>
	public void OnShow(string nameId, string tag)
	{
		this.titleTf.SetLocalizationId(nameId, true, false);

		if (tag == "world_group_phase")
		{
			this.groupPhaseTf.SetLocalizationId("world_group_phase", true, true);
		}
		else if (tag == "world_final_phase")
		{
			this.groupPhaseTf.SetLocalizationId("world_final_phase", true, true);
		}
		else
		{
			this.groupPhaseTf.text = string.Empty;
		}

		this.anim.Play("PopupStart");
		this.anim.SetBool("entering", true);
		GameAudioManager.Instance.PlaySound("menu_panel", false);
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

		// When the package is in memory, its phase text replaces the tag-based label, even with an
		// empty string. The cup is set only when hasCup is on and an image is assigned.
		if (specialEventsManager.GetExtraDataIfPresent(packageName, out this.extraDataSo))
		{
			string localizationById = this.extraDataSo.GetLocalizationById("phase_text");

			if (!string.IsNullOrEmpty(localizationById))
			{
				this.groupPhaseTf.text = LocalizationManager.Instance.GetLocaleString(localizationById);
			}
			else
			{
				this.groupPhaseTf.text = string.Empty;
			}

			if (this.hasCup && this.cup != null)
			{
				this.cup.sprite = this.extraDataSo.cupSprite;
			}
		}
		else
		{
			specialEventsManager.OnExtraDataLoaded += this.OnExtraDataLoaded;
			SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packageName, true, false);
		}

		ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);

		// With an active VIP-capable event, the VIP section replaces bottomExtension. Otherwise
		// bottomExtension is shown and the VIP section hidden.
		if (activeEvent != null)
		{
			if (Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(activeEvent.thisEventId) && this.vipSectionContainer != null)
			{
				if (!this.vipSectionContainer.activeSelf)
				{
					this.vipSectionContainer.SetActive(true);
				}

				if (this.bottomExtension.activeSelf)
				{
					this.bottomExtension.SetActive(false);
				}

				// For the two listed event ids the badge reads "new". A pass owner's badge text is
				// then replaced by the owned label.
				if (activeEvent != null && (activeEvent.thisEventId == 1017 || activeEvent.thisEventId == 1018))
				{
					if (!this.tfNew.transform.parent.gameObject.activeSelf)
					{
						this.tfNew.transform.parent.gameObject.SetActive(true);
					}

					this.tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new");
				}
				else if (this.tfNew.transform.parent.gameObject.activeSelf)
				{
					this.tfNew.transform.parent.gameObject.SetActive(false);
				}

				// Pass owners see the "you are VIP" description at full scale with the buy button
				// hidden. Others see the pitch text at 0.8 scale with the button shown.
				if (Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
				{
					if (!this.tfNew.transform.parent.gameObject.activeSelf)
					{
						this.tfNew.transform.parent.gameObject.SetActive(true);
					}

					this.tfNew.text = LocalizationManager.Instance.GetLocaleString("vip_pass_owned");
					this.tfVipPassDesc.text = LocalizationManager.Instance.GetLocaleString("you_are_vip");
					this.tfVipPassDesc.rectTransform.localScale = Vector3.one;

					if (this.vipBt.gameObject.activeSelf)
					{
						this.vipBt.SetActive(false);
					}
				}
				else
				{
					this.tfVipPassLabel.text = LocalizationManager.Instance.GetLocaleString("vip_pass_label");
					this.tfVipPassDesc.text = LocalizationManager.Instance.GetLocaleString("vip_pass_desc");
					this.tfVipPassDesc.rectTransform.localScale = Vector3.one * 0.8f;

					if (!this.vipBt.gameObject.activeSelf)
					{
						this.vipBt.SetActive(true);
					}
				}
			}
			else
			{
				if (this.vipSectionContainer.activeSelf)
				{
					this.vipSectionContainer.SetActive(false);
				}

				if (!this.bottomExtension.activeSelf)
				{
					this.bottomExtension.SetActive(true);
				}
			}
		}

		// The ram data lookup is skipped when there is no active event, as in the block above.
		SpecialEventsManager.RamDataResponse<SpecialEventDataSO> eventRamData = activeEvent != null ? Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId, null) : null;

		// The effect is created only once per popup, guarded by eventParticleEffect being null,
		// and only when the event data has an effect and a placeholder exists.
		if (eventRamData != null && eventRamData.data != null && this.uiParticlePlaceholder != null && eventRamData.data.eventUIEffect != null && this.eventParticleEffect == null)
		{
			this.eventParticleEffect = UnityEngine.Object.Instantiate<Transform>(eventRamData.data.eventUIEffect, this.uiParticlePlaceholder).GetComponent<ParticleSystem>();
			this.eventParticleEffect.Play();
		}
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click", false);
		this.ClosePopupInternal();
	}

	/// <summary>
	/// Stores the loaded package, then sets the phase label and cup, but only when the package
	/// matches the current event.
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
			specialEventsManager.OnExtraDataLoaded -= this.OnExtraDataLoaded;
			this.extraDataSo = dataSo;
			string localizationById = this.extraDataSo.GetLocalizationById("phase_text");

			if (!string.IsNullOrEmpty(localizationById))
			{
				this.groupPhaseTf.text = LocalizationManager.Instance.GetLocaleString(localizationById);
			}
			else
			{
				this.groupPhaseTf.text = string.Empty;
			}

			if (this.hasCup && this.cup != null)
			{
				this.cup.sprite = this.extraDataSo.cupSprite;
			}
		}
	}

	/// <summary>
	/// Stops, clears and destroys the event effect.
	/// </summary>
	private void DestroyEventParticles()
	{
		if (this.eventParticleEffect != null)
		{
			this.eventParticleEffect.Stop();
			this.eventParticleEffect.Clear();
			UnityEngine.Object.Destroy(this.eventParticleEffect.gameObject);
		}
	}

	/// <summary>
	/// Returns early when input is blocked or the player already owns the pass. Otherwise it marks
	/// the purchase placement and opens the VIP panel.
	/// </summary>
	public void Signal_OnVipPassRelease()
	{
		if (!UIRoot.IsInputValid)
		{
			return;
		}

		if (!UIRoot.inputsEnabled)
		{
			return;
		}

		if (Manager<SpecialEventsManager>.Get().HasVipPass(Manager<SpecialEventsManager>.Get().GetActiveEvent(false).thisEventId))
		{
			return;
		}

		GameAudioManager.Instance.PlaySound("click", false);
		VipTournamentHandler.fromRewardPage = false;
		SoccerAnalyticsEvents.Instance.SetVipPassPurchasePlacement(SoccerAnalyticsEvents.VipPassPlacement.TournamentTutorial);
		UIRoot.Instance.ShowBecomeVipPanel();
	}

	/// <summary>
	/// The exiting flag makes repeated close requests do nothing after the first.
	/// </summary>
	private void ClosePopupInternal()
	{
		if (this.exiting)
		{
			return;
		}

		this.DestroyEventParticles();
		this.exiting = true;
		this.anim.SetBool("entering", false);
	}

	/// <summary>
	/// Once closing and the base layer reaches the state hashed in pageExitId, the popup asks the
	/// active page to destroy it. If the active page is not the progress page, nothing happens.
	/// </summary>
	private void Update()
	{
		if (this.exiting && this.anim.GetCurrentAnimatorStateInfo(0).fullPathHash == UIWCprogressInfo.pageExitId)
		{
			UIWCProgressPage progressPage = Manager<UIManager>.Get().ActivePage.GetComponent<UIWCProgressPage>();

			if (progressPage != null)
			{
				progressPage.Signal_OnAutoInfoPopupClose();
			}
		}
	}

	[SerializeField]
	private Animator anim;

	[SerializeField]
	private LocalizedText groupPhaseTf;

	[SerializeField]
	private LocalizedText titleTf;

	[SerializeField]
	private GameObject vipSectionContainer;

	[SerializeField]
	private Text tfVipPassDesc;

	[SerializeField]
	private Text tfVipPassLabel;

	[SerializeField]
	private Text tfNew;

	[SerializeField]
	private GameObject vipBt;

	[SerializeField]
	protected GameObject bottomExtension;

	[SerializeField]
	protected bool hasCup;

	[SerializeField]
	private Image cup;

	[SerializeField]
	private Transform uiParticlePlaceholder;

	private bool exiting;

	private SpecialEventExtraDataSO extraDataSo;

	private ParticleSystem eventParticleEffect;

	/// <summary>
	/// Full-path hash of the base-layer state that Update compares against.
	/// </summary>
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
}
