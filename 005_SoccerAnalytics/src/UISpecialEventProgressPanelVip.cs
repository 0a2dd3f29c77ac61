/*
 * Draws a special-event progress track with an extra row of VIP prize markers and switches its
 * visuals on whether the player holds the event's VIP pass. Setup runs the base setup, destroys
 * and rebuilds the VIP row, and then lets ToggleProgress set each marker's animation state. The
 * stage-to-marker map commonToVipReward is shared by the layout, the progress animation and the
 * unlock sequence. AnimateProgressToState plays lost lives, then newly reached stages and their
 * reward flow. Without the pass, Update bounces the remaining lives and shakes a random VIP prize
 * on timers, and TriggerVipAnimation runs the timed unlock sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISpecialEventProgressPanelVip : UISpecialEventProgressPanel
{
	/// <summary>
	/// Marker edge length for every stage but the last, which gets bigReward's 70;
	/// SetupVipProgressBar writes both as literals.
	/// </summary>
	private const int smallRewardSize = 60;

	private const int bigRewardSize = 70;

	public SpecialEventProgressVipPrizeUI vipPrizeProgressItem;

	public RectTransform vipProgressBar;

	public GameObject vipBtGo;

	public GameObject vipBonusGo;

	public Text tfVipBonus;

	public Image bg;

	public Image gradient;

	public Image vipBarBg;

	public GameObject infiniteLifeGO;

	public GameObject lifesContainerGO;

	public Button[] goVipBt;

	public GameObject bgNormal;

	public GameObject bgVip;

	public UIPulseEffect pulseEffect;

	/// <summary>
	/// VIP markers in creation order, left to right; the values stored in commonToVipReward index
	/// into this list.
	/// </summary>
	protected List<SpecialEventProgressUI> vipProgressItemList;

	public Color vipBarBgColor = Color.white;

	public Color vipBarVipBgColor = Color.white;

	public Color vipTextColor = Color.white;

	public Color vipTextColorOutline = Color.black;

	public Color vipProgressActiveColor = Color.white;

	public Color vipProgressPlaceholderColor = Color.white;

	/// <summary>
	/// Cached in Setup. TriggerVipAnimation sets it without asking the manager, so Update stops the
	/// idle animations at once; ToggleProgress and AnimateProgressInternal query the manager
	/// instead.
	/// </summary>
	protected bool hasVipPass;

	private bool animateLifes = true;

	private bool animateVipPrizes = true;

	/// <summary>
	/// Maps each stage index from 0 to maxProgress-1 to its marker's index in vipProgressItemList,
	/// or to -1 when that stage has no marker.
	/// </summary>
	protected Dictionary<int, int> commonToVipReward = new Dictionary<int, int>();

	/// <summary>
	/// Lives bounce every 5 s plus a random 0 to 2 s, with 0.3 s between single lives.
	/// </summary>
	private float baseTimeBetweenLifeAnimation = 5f;

	private float waitTimeBetweenSingleAnimation = 0.3f;

	private float randomTimeBetweenLifeAnimation = 2f;

	/// <summary>
	/// A random VIP prize shakes every 3 s plus a random 0 to 1.5 s.
	/// </summary>
	private float baseTimeBetweenPrizeAnimation = 3f;

	private float randomTimeBetweenPrizeAnimation = 1.5f;

	/// <summary>
	/// Countdowns run down by Update and reset to the base values in Setup, so the first idle
	/// animation waits exactly the base time.
	/// </summary>
	private float remainingLifeTime;

	private float remainingPrizeTime;

	public override void Setup(bool usePrevProgress = false, bool interactable = true)
	{
		// Stops any pulse started by AnimateVipBt before the panel is rebuilt.
		if (pulseEffect != null)
		{
			pulseEffect.StopAnimation();
		}
		remainingLifeTime = baseTimeBetweenLifeAnimation;
		remainingPrizeTime = baseTimeBetweenPrizeAnimation;
		// The base always gets interactable true; the caller's value only reaches the goVipBt
		// buttons below.
		base.Setup(usePrevProgress, true);
		// Read before the row is built, because SetupVipProgressBar passes !hasVipPass to every
		// marker's Setup.
		hasVipPass = Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId);
		// Destroys the previous markers so repeated Setup calls don't stack duplicate rows.
		ClearUI();
		SetupVipProgressBar();
		vipBtGo.SetActive(!hasVipPass);
		vipBonusGo.SetActive(hasVipPass);
		infiniteLifeGO.SetActive(hasVipPass);
		lifesContainerGO.SetActive(!hasVipPass);
		bgVip.SetActive(hasVipPass);
		bgNormal.SetActive(!hasVipPass);
		// Runs after the VIP row exists, since ToggleProgress returns early while
		// vipProgressItemList is null.
		ToggleProgress();
		if (hasVipPass)
		{
			tfVipBonus.text = LocalizationManager.Instance.GetLocaleString("vip_bonus_label");
			SetGfxForVip();
		}
		else
		{
			SetGfxForNotVip();
			for (int i = 0; i < goVipBt.Length; i++)
			{
				goVipBt[i].interactable = interactable;
			}
		}
	}

	public override void ToggleProgress()
	{
		// Stage id 0 is treated as no progress yet, and nothing runs before SetupVipProgressBar
		// has created the marker list.
		if (currentProgressState == null || currentProgressState.currentStageId == 0 || vipProgressItemList == null)
		{
			return;
		}
		base.ToggleProgress();
		// Without the pass, only the base track is updated and the VIP markers keep their current
		// animation.
		if (!Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
		{
			return;
		}
		int stagePosition = activeEvent.thisEvent.GetStageById(currentProgressState.currentStageId).stagePosition;
		// For stage position 3 of 10 this shows " 3" and "/10".
		currentProgressText.text = " " + stagePosition.ToString();
		maxProgressText.text = "/" + maxProgress.ToString();
		// vipIndex walks vipProgressItemList alongside the stages. It advances only on stages that
		// got a marker, under the same conditions and in the same order as SetupVipProgressBar's
		// pass branch, so the two loops must stay in step.
		int vipIndex = 0;
		for (int i = 0; i < maxProgress; i++)
		{
			if (activeEvent.StageHasAnyVipPrize(stages[i].stagePosition, usePrevProgress))
			{
				// With stagePosition 2, markers on stages 0 and 1 are active, stage 2 cross-fades
				// to "next" over 0.5 s (unless previous progress is shown), and later stages stay
				// deactive. Update(0f) applies each pose immediately instead of on the next frame.
				if (i < stagePosition)
				{
					vipProgressItemList[vipIndex].anim.Play("active");
					vipProgressItemList[vipIndex].anim.Update(0f);
				}
				else if (i == stagePosition && !usePrevProgress)
				{
					vipProgressItemList[vipIndex].anim.Play("deactive");
					vipProgressItemList[vipIndex].anim.Update(0f);
					vipProgressItemList[vipIndex].anim.CrossFade("next", 0.5f);
					vipProgressItemList[vipIndex].anim.Update(0f);
				}
				else
				{
					vipProgressItemList[vipIndex].anim.Play("deactive");
					vipProgressItemList[vipIndex].anim.Update(0f);
				}
				vipIndex++;
			}
			else if (i < stagePosition && activeEvent.StageHasAnyVipPrizePrevious(stages[i].stagePosition, usePrevProgress))
			{
				vipProgressItemList[vipIndex].anim.Play("active");
				vipProgressItemList[vipIndex].anim.Update(0f);
				vipIndex++;
			}
		}
	}

	public override void AnimateProgressToState(ActiveEventProgress nextProgressState, float delay = 0f)
	{
		// A copy is taken before the field is replaced, so the coroutine compares old against new
		// while the panel already holds the target state.
		ActiveEventProgress prevProgressState = new ActiveEventProgress(currentProgressState);
		AnimateProgressCoroutine = StartCoroutine(AnimateProgressInternal(prevProgressState, nextProgressState, delay));
		currentProgressState = nextProgressState;
	}

	/// <summary>
	/// Hides the VIP button, shows the bonus label and turns off both idle animations; nothing in
	/// this class turns them back on.
	/// </summary>
	public void SetForMatchmaking()
	{
		tfVipBonus.text = LocalizationManager.Instance.GetLocaleString("vip_bonus_label");
		tfVipBonus.gameObject.SetActive(true);
		vipBtGo.SetActive(false);
		animateLifes = false;
		animateVipPrizes = false;
	}

	private void SetupVipProgressBar()
	{
		vipProgressItemList = new List<SpecialEventProgressUI>();
		commonToVipReward = new Dictionary<int, int>();
		float barWidth = vipProgressBar.sizeDelta.x;
		float spacing = 5f;
		int totalRewardsWidth = 0;
		int vipRewardsCount = 0;
		bool hasBigReward = false;
		// With missing event data it logs and returns with an empty list and an empty map, so
		// later ContainsKey lookups find no markers.
		if (activeEvent == null || activeEvent.thisEvent == null)
		{
			Debug.LogError("activeEvent or activeEvent.thisEvent is null, prevent from crashing...");
			Debug.LogError("activeEvent null => " + (activeEvent == null));
			if (activeEvent != null)
			{
				Debug.LogError("activeEvent.thisEvent null => " + (activeEvent.thisEvent == null));
			}
			return;
		}
		SpecialEventStageDescription currentStage = activeEvent.thisEvent.GetStageById(currentProgressState.currentStageId);
		int stagePosition = currentStage.stagePosition;
		foreach (SpecialEventStageDescription stage in stages)
		{
			if (activeEvent.StageHasAnyVipPrize(stage.stagePosition, usePrevProgress))
			{
				vipRewardsCount++;
				bool isLastStage = stage.stagePosition == maxProgress - 1;
				hasBigReward = (hasBigReward || isLastStage);
				totalRewardsWidth += ((!isLastStage) ? 60 : 70);
			}
		}
		// posX is a running cursor that advances by each slot's width plus 5 spacing, whether or
		// not a marker is placed. For a first stage with a 60 marker and no normal prize, the
		// marker is centred at x 35 and posX becomes 70.
		float posX = spacing;
		for (int i = 0; i < maxProgress; i++)
		{
			// With the pass, the event's actual VIP prizes decide which stages get a marker;
			// without it, StageHasAnyVipPrizeDefault does.
			bool hasVipPrize = (Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId) ? activeEvent.StageHasAnyVipPrize(stages[i].stagePosition, usePrevProgress) : activeEvent.StageHasAnyVipPrizeDefault(stages[i].stagePosition, usePrevProgress));
			bool hasPrevVipPrize = false;
			// Previous-VIP prizes count only for stages already passed, and only with the pass.
			if (i < stagePosition && Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
			{
				hasPrevVipPrize = activeEvent.StageHasAnyVipPrizePrevious(stages[i].stagePosition, usePrevProgress);
			}
			if (hasVipPrize || hasPrevVipPrize)
			{
				int size = (i == maxProgress - 1) ? 70 : 60;
				SpecialEventProgressVipPrizeUI vipPrizeUI = UnityEngine.Object.Instantiate(vipPrizeProgressItem, vipProgressBar);
				bool hasPrize = activeEvent.StageHasAnyPrize(stages[i].stagePosition, usePrevProgress);
				RectTransform rectTransform = vipPrizeUI.GetComponent<RectTransform>();
				rectTransform.sizeDelta = new Vector2(size, size);
				// A marker on a stage that also has a normal prize copies that prize item's
				// position, so progressItemsList must hold at least maxProgress items.
				if (hasPrize)
				{
					rectTransform.anchoredPosition = progressItemsList[i].GetComponent<RectTransform>().anchoredPosition;
				}
				else
				{
					rectTransform.anchoredPosition = new Vector2(posX + rectTransform.sizeDelta.x / 2f, 0f);
				}
				posX += rectTransform.sizeDelta.x + spacing;
				if (hasPrevVipPrize)
				{
					vipPrizeUI.Setup(activeEvent.GetVipRewardsPrev(i, usePrevProgress), !hasVipPass, hasPrize);
				}
				else
				{
					vipPrizeUI.Setup(activeEvent.GetVipRewards(i, usePrevProgress), !hasVipPass, hasPrize);
				}
				vipProgressItemList.Add(vipPrizeUI);
				// Dictionary.Add throws on a duplicate key, which is why the map is recreated at
				// the top. Each stage index gets exactly one entry here or at the -1 branch.
				commonToVipReward.Add(i, vipProgressItemList.Count - 1);
			}
			else
			{
				// A stage without a marker still moves the cursor by the template progressItem's
				// width.
				posX += progressItem.GetComponent<RectTransform>().sizeDelta.x + spacing;
				commonToVipReward.Add(i, -1);
			}
		}
	}

	private void SetGfxForVip()
	{
		winsText.color = vipTextColor;
		winsText.GetComponent<Outline>().effectColor = vipTextColorOutline;
		maxProgressText.color = vipTextColor;
		maxProgressText.GetComponent<Outline>().effectColor = vipTextColorOutline;
		vipBarBg.color = vipBarVipBgColor;
		// Items before the current stage position switch from their normal to their VIP active
		// graphic. WaitAndUnlockVipPrizes repeats this loop, so both must stay alike.
		int progress = activeEvent.thisEvent.GetStageById(currentProgressState.currentStageId).stagePosition;
		for (int i = 0; i < progressItemsList.Count; i++)
		{
			SpecialEventProgressUI specialEventProgressUI = progressItemsList[i];
			if (specialEventProgressUI.placeholder != null)
			{
				specialEventProgressUI.placeholder.color = vipProgressPlaceholderColor;
			}
			specialEventProgressUI.active.color = vipProgressActiveColor;
			if (i < progress)
			{
				if (specialEventProgressUI.activeVip != null)
				{
					specialEventProgressUI.activeVip.SetActive(true);
				}
				if (specialEventProgressUI.activeNormal != null)
				{
					specialEventProgressUI.activeNormal.SetActive(false);
				}
			}
			// Prize items get a white tint and the gold prize sprite whatever their position.
			SpecialEventProgressPrizeUI specialEventProgressPrizeUI = specialEventProgressUI as SpecialEventProgressPrizeUI;
			if (specialEventProgressPrizeUI != null)
			{
				specialEventProgressPrizeUI.active.color = Color.white;
				specialEventProgressPrizeUI.active.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>("sp_prizeGold");
			}
		}
	}

	private void SetGfxForNotVip()
	{
		vipBarBg.color = vipBarBgColor;
	}

	public void Signal_OnMoreLivesVipRelease()
	{
		HandleVipButtonRelease(SoccerAnalyticsEvents.VipPassPlacement.GetAdditionalAttempts);
	}

	public void Signal_OnVipRelease()
	{
		HandleVipButtonRelease(SoccerAnalyticsEvents.VipPassPlacement.TournamentTrack);
	}

	private void HandleVipButtonRelease(SoccerAnalyticsEvents.VipPassPlacement vipPassPlacement)
	{
		// Opens the purchase panel only when input is allowed and the pass isn't held yet. It
		// first records the analytics placement and whether the reward page is active in
		// VipTournamentHandler.fromRewardPage.
		if (UIRoot.IsInputValid && UIRoot.inputsEnabled && !Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
		{
			VipTournamentHandler.fromRewardPage = UIRoot.Instance.RewardPage.gameObject.activeSelf;
			SoccerAnalyticsEvents.Instance.SetVipPassPurchasePlacement(vipPassPlacement);
			UIRoot.Instance.ShowBecomeVipPanel();
		}
	}

	public void Signal_OnInfoRelease()
	{
		// Responds only while the active page carries a UIWCProgressPage component.
		if (UIRoot.IsInputValid && UIRoot.InputsEnabled && UIManager.Instance.ActivePage.GetComponent<UIWCProgressPage>() != null)
		{
			GameAudioManager.Instance.PlaySound("click", false);
			UIManager.Instance.PushPopup("wcInfoPopup");
		}
	}

	public void ClearUI()
	{
		if (vipProgressItemList != null)
		{
			foreach (SpecialEventProgressUI vipProgressItem in vipProgressItemList)
			{
				// Unity destroys at the end of the frame; clearing the list right away lets new
				// markers be added in the same frame.
				UnityEngine.Object.Destroy(vipProgressItem.gameObject);
			}
			vipProgressItemList.Clear();
		}
	}

	public void TriggerVipAnimation()
	{
		hasVipPass = true;
		// The clip's length sets how long the coroutine waits before unlocking the markers.
		AnimationClip clip = anim.GetClip("SPProgress@Vip");
		StartCoroutine(WaitAndUnlockVipPrizes(clip.length));
	}

	public void AnimateVipBt()
	{
		if (pulseEffect != null)
		{
			pulseEffect.StartAnimation();
		}
	}

	private IEnumerator WaitAndUnlockVipPrizes(float animationLength)
	{
		// Timeline: 0.2 s wait, then the colour change plays; 0.7 s later the bounce sound; 0.5 s
		// later the track is recoloured.
		yield return new WaitForSeconds(0.2f);
		GameAudioManager.Instance.PlaySound("vip_pass_change_color", false);
		PlayAnimation("SPProgress@Vip");
		yield return new WaitForSeconds(0.7f);
		GameAudioManager.Instance.PlaySound("vip_pass_bounce", false);
		yield return new WaitForSeconds(0.5f);
		int progress = activeEvent.thisEvent.GetStageById(currentProgressState.currentStageId).stagePosition;
		for (int i = 0; i < progressItemsList.Count; i++)
		{
			SpecialEventProgressUI specialEventProgressUI = progressItemsList[i];
			if (specialEventProgressUI.placeholder != null)
			{
				specialEventProgressUI.placeholder.color = vipProgressPlaceholderColor;
			}
			specialEventProgressUI.active.color = vipProgressActiveColor;
			if (i < progress)
			{
				if (specialEventProgressUI.activeVip != null)
				{
					specialEventProgressUI.activeVip.SetActive(true);
				}
				if (specialEventProgressUI.activeNormal != null)
				{
					specialEventProgressUI.activeNormal.SetActive(false);
				}
			}
			SpecialEventProgressPrizeUI specialEventProgressPrizeUI = specialEventProgressUI as SpecialEventProgressPrizeUI;
			if (specialEventProgressPrizeUI != null)
			{
				specialEventProgressPrizeUI.active.color = Color.white;
				specialEventProgressPrizeUI.active.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>("sp_prizeGold");
			}
		}
		float firstWaitTime = 0.3f;
		yield return new WaitForSeconds(firstWaitTime);
		GameAudioManager.Instance.PlaySound("vip_pass_infinity", false);
		// Waits out the rest of the clip after the 0.8 s already spent since it started. A 2.0 s
		// clip gives 1.2 s; under 0.85 s this wait is skipped.
		float finalWaitTime = animationLength - firstWaitTime - 0.5f;
		if (finalWaitTime > 0.05f)
		{
			yield return new WaitForSeconds(finalWaitTime);
		}
		if (vipProgressItemList != null)
		{
			for (int j = 0; j < vipProgressItemList.Count; j++)
			{
				SpecialEventProgressVipPrizeUI vipPrizeUI = vipProgressItemList[j] as SpecialEventProgressVipPrizeUI;
				bool alreadyReached = false;
				// Reverse lookup of the stage that owns marker j. Markers on stages before the
				// current position play the collect unlock; the others play the plain unlock.
				foreach (KeyValuePair<int, int> item in commonToVipReward)
				{
					if (item.Value == j)
					{
						if (item.Key < progress)
						{
							alreadyReached = true;
						}
						break;
					}
				}
				if (vipPrizeUI != null)
				{
					if (alreadyReached)
					{
						vipPrizeUI.UnlockCollectAnim();
					}
					else
					{
						vipPrizeUI.UnlockAnim();
					}
				}
			}
			// The unlock sound follows once every marker has started its animation.
			yield return new WaitForSeconds(0.25f);
			GameAudioManager.Instance.PlaySound("vip_pass_unlock", false);
		}
	}

	private IEnumerator AnimateProgressInternal(ActiveEventProgress prevProgressState, ActiveEventProgress nextProgressState, float delay = 0f)
	{
		yield return new WaitForSeconds(delay);
		bool shouldReset = true;
		// Lives are removed from the end of the list. With maxLifes 3 and lives dropping from 3 to
		// 1, i runs 0 to 1 and deactivates items count and count-1, 0.6 s apart.
		int count = lifeItemsList.Count - 1;
		bool lostLife = false;
		if (prevProgressState.lifesRemaining != nextProgressState.lifesRemaining && prevProgressState.lifesRemaining > nextProgressState.lifesRemaining)
		{
			for (int i = maxLifes - (int)prevProgressState.lifesRemaining; i < maxLifes - (int)nextProgressState.lifesRemaining; i++)
			{
				lifeItemsList[count - i].Play("deactivating");
				GameAudioManager.Instance.PlaySound("menu_labelplayer_fadein", 1.2f);
				lostLife = true;
				yield return new WaitForSeconds(0.6f);
			}
		}
		int prevProgress = activeEvent.thisEvent.GetStageById(prevProgressState.currentStageId).stagePosition;
		int currProgress = activeEvent.thisEvent.GetStageById(nextProgressState.currentStageId).stagePosition;
		// Stage advances animate only when no life was lost in this transition.
		if (prevProgress != currProgress && prevProgress < currProgress && !lostLife)
		{
			for (int j = prevProgress; j < currProgress; j++)
			{
				if (Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
				{
					if (progressItemsList[j].activeVip != null)
					{
						progressItemsList[j].activeVip.SetActive(true);
					}
					if (progressItemsList[j].activeNormal != null)
					{
						progressItemsList[j].activeNormal.SetActive(false);
					}
				}
				progressItemsList[j].anim.Play("activating");
				// ContainsKey guards stages missing from the map, which happens when the layout
				// returned early.
				if (commonToVipReward.ContainsKey(j) && commonToVipReward[j] != -1)
				{
					vipProgressItemList[commonToVipReward[j]].anim.Play("activating");
				}
				GameAudioManager.Instance.PlaySound("menu_cup_bar_won", false);
				if (activeEvent.StageHasAnyPrize(stages[j].stagePosition, usePrevProgress))
				{
					GameAudioManager.Instance.PlaySoundDelayed("menu_rew_questionmark_bag", 1f);
				}
				yield return new WaitForSeconds(0.4f);
				// The shown count reaches j+1 0.4 s after the stage starts activating; stages with
				// a prize then wait 0.8 s instead of 0.4 s.
				currentProgressText.text = " " + (j + 1).ToString();
				yield return new WaitForSeconds(activeEvent.StageHasAnyPrize(stages[j].stagePosition, usePrevProgress) ? 0.8f : 0.4f);
				// Hands the rewards to OnRewardsWon, then either pushes the event's collect popup
				// or fills the cup reward page and navigates to it.
				if (activeEvent.StageHasAnyPrize(stages[j].stagePosition, usePrevProgress) && (activeEvent.GetLastCupReward() != null || activeEvent.IsEndless))
				{
					List<SpecialEventReward> rewards = activeEvent.GetRewards(stages[j].stagePosition, true);
					if (UISpecialEventProgressPanel.OnRewardsWon != null)
					{
						UISpecialEventProgressPanel.OnRewardsWon(rewards);
					}
					if (so.showCollectPopup)
					{
						UISpecialEventCupCollectPopup.stageDescription = stages[j];
						string specialEventCollectPopupName = Manager<CustomViewManager>.Get().GetSpecialEventCollectPopupName(activeEvent.thisEvent.customEventTag);
						UIRewardPage.CanUnloadBundles = false;
						if (!string.IsNullOrEmpty(specialEventCollectPopupName))
						{
							Manager<UIManager>.Get().PushPopup(specialEventCollectPopupName);
						}
						UIRoot.Instance.SpecialEventCupReward.SetData(activeEvent.GetLastCupReward(), stages[j].cup, activeEvent.ShouldReceiveCup(j, usePrevProgress), rewards, activeEvent.GetLastVipReward());
						// Keeps the was-playing state from being reset below when the collect
						// popup is shown.
						shouldReset = false;
					}
					else
					{
						UIRoot.Instance.SpecialEventCupReward.SetData(activeEvent.GetLastCupReward(), stages[j].cup, activeEvent.ShouldReceiveCup(j, usePrevProgress), rewards, activeEvent.GetLastVipReward());
						AssetBundleDownloadsManager.ResumeAssetBundles();
						UIManager.Instance.GoToPage("SpecialEventCupRewardPage");
						UIShopPopup.SelectedBagCategory = BagData.BagCategory.premium;
						GameManager.Instance.OnChangingToPage("OpenBagPage", false);
					}
				}
			}
		}
		if (shouldReset)
		{
			Manager<SpecialEventsManager>.Get().GetActiveEvent(false).ResetWasPlayingState();
		}
		// Clears the handle so callers can tell no progress animation is running.
		AnimateProgressCoroutine = null;
	}

	protected void Update()
	{
		// Pressing A starts the VIP unlock sequence.
		if (Input.GetKeyDown(KeyCode.A))
		{
			TriggerVipAnimation();
		}
		if (!hasVipPass && animateLifes)
		{
			if (remainingLifeTime <= 0f)
			{
				StartCoroutine(ActiveLifesAnimation());
				remainingLifeTime = baseTimeBetweenLifeAnimation + UnityEngine.Random.Range(0f, randomTimeBetweenLifeAnimation);
			}
			else
			{
				remainingLifeTime -= Time.deltaTime;
			}
		}
		if (!hasVipPass && animateVipPrizes && vipProgressItemList != null && vipProgressItemList.Count > 0)
		{
			if (remainingPrizeTime <= 0f)
			{
				// The integer Random.Range excludes its maximum, so the index stays within 0 to
				// Count-1.
				int index = UnityEngine.Random.Range(0, vipProgressItemList.Count);
				vipProgressItemList[index].anim.Play("shake");
				remainingPrizeTime = baseTimeBetweenPrizeAnimation + UnityEngine.Random.Range(0f, randomTimeBetweenPrizeAnimation);
			}
			else
			{
				remainingPrizeTime -= Time.deltaTime;
			}
		}
	}

	private IEnumerator ActiveLifesAnimation()
	{
		// Bounces only the remaining lives, from the end of the list, 0.3 s apart. With maxLifes 3
		// and 2 lives left, i is 1 and 2, giving items count-1 and count-2.
		int count = lifeItemsList.Count - 1;
		for (int i = 0; i < maxLifes; i++)
		{
			if (i >= maxLifes - (int)currentProgressState.lifesRemaining)
			{
				lifeItemsList[count - i].Play("life_bounce");
				yield return new WaitForSeconds(waitTimeBetweenSingleAnimation);
			}
		}
	}
}
