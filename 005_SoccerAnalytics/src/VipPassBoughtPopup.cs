/*
 * Shows the prizes granted by a bought VIP pass, credits them when the player collects, and then
 * either opens the bag page or closes itself with a staged animation. Setup sorts won items into
 * coin and cash totals and bag categories, and OnShow builds the prize rows through the base class
 * and opens the popup. A collect tap or the back button runs a single coroutine that pays out,
 * waits and navigates. OnDisable destroys the rows and clears the totals for the next showing.
 */
using System.Collections;
using System.Collections.Generic;
using StateManagement;
using UnityEngine;

public class VipPassBoughtPopup : VipPassPrizesGenerator
{
	[SerializeField]
	private Animator anim;

	[SerializeField]
	private Transform particlesSpawnPoint;

	[SerializeField]
	private RectTransform panelTransform;

	[SerializeField]
	private ParticleSystem fxCollect;

	private const byte COINS_PARTICLES_QUANTITY = 6;

	private const byte CASH_PARTICLES_QUANTITY = 5;

	private const float WAIT_SECONDS_AFTER_COLLECT_TAP = 0.7f;

	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	private bool exiting;

	private int cashWonQuantity;

	private int coinsWonQuantity;

	private List<BagData.BagCategory> bagsWonCategories;

	private Coroutine activeCoroutine;

	private float ySizeForOnePrize = 600f;

	private float ySizeForMultiplePrizes = 764f;

	public bool CashWon => cashWonQuantity > 0;

	public bool CoinsWon => coinsWonQuantity > 0;

	public bool BagsWon
	{
		get
		{
			if (bagsWonCategories != null)
			{
				return bagsWonCategories.Count > 0;
			}
			return false;
		}
	}

	/// <summary>
	/// Items that are null or match no known product kind are skipped, and a bag id that returns no
	/// BagData adds no category. Coin and cash totals add up across calls until OnDisable runs
	/// Reset.
	/// </summary>
	public void Setup(List<soccer.item_won> products)
	{
		bagsWonCategories = new List<BagData.BagCategory>();
		for (int i = 0; i < products.Count; i++)
		{
			if (products[i] == null)
			{
				continue;
			}
			if (PlayerData.ProductIsBag(products[i].items_id))
			{
				BagData bagInfo = ConfigurationManager.Instance.GetBagInfo(products[i].items_id);
				if (bagInfo != null)
				{
					bagsWonCategories.Add(bagInfo.category);
				}
			}
			else if (PlayerData.ProductIsHardCurrency(products[i].items_id))
			{
				cashWonQuantity += products[i].quantity;
			}
			else if (PlayerData.ProductIsSoftCurrency(products[i].items_id))
			{
				coinsWonQuantity += products[i].quantity;
			}
		}
		if (products.Count == 0)
		{
			panelTransform.sizeDelta = new Vector2(panelTransform.sizeDelta.x, ySizeForOnePrize);
		}
		else
		{
			panelTransform.sizeDelta = new Vector2(panelTransform.sizeDelta.x, ySizeForMultiplePrizes);
		}
	}

	private void OpenPopupInternal()
	{
		GameAudioManager.Instance.PlaySound("menu_panel");
		anim.SetBool("entering", value: true);
		Manager<AppStateManager>.Get().ChangeState(State.SpecialEventVipPassPanel, "PopupEnabled");
		exiting = false;
	}

	private void ClosePopupInternal()
	{
		anim.SetBool("entering", value: false);
		exiting = true;
	}

	private void Reset()
	{
		cashWonQuantity = 0;
		coinsWonQuantity = 0;
		// Assumes Setup has run, since bagsWonCategories is created only there.
		bagsWonCategories.Clear();
		bagsWonCategories.TrimExcess();
		if (activeCoroutine != null)
		{
			StopCoroutine(activeCoroutine);
			activeCoroutine = null;
		}
	}

	protected void OnBackButtonAction()
	{
		OnCollectVipPassReleaseInternal();
	}

	void OnShow(UIPopup popup) { Signal_OnShow(popup); }

	private void Signal_OnShow(UIPopup popup)
	{
		SetupPrizes(vipPassAlreadyBought: true);
		OpenPopupInternal();
		GameAudioManager.Instance.PlaySound("lucky_shot_center");
	}

	private void Signal_OnHide(UIPopup popup)
	{
		ClosePopupInternal();
	}

	public void Signal_OnCollectVipPassRelease()
	{
		OnCollectVipPassReleaseInternal();
	}

	private void OnCollectVipPassReleaseInternal()
	{
		// Only one collect sequence can run, so a tap and a back press together credit the prizes
		// once.
		if (activeCoroutine == null)
		{
			activeCoroutine = StartCoroutine(OnCollectVipPassRelease());
		}
	}

	/// <summary>
	/// Currency is credited at once, before any wait. Traced without bags: with coins won it waits
	/// 0.5, 1, 0.7, 0.4, 0.3 and 0.2 seconds, 3.1 in all, while with nothing to spawn the 0.5 wait
	/// is skipped and the second becomes 0.25.
	/// </summary>
	private IEnumerator OnCollectVipPassRelease()
	{
		GameAudioManager.Instance.PlaySound("menu_button_collect");
		fxCollect.Play();
		bool spawnedSomething = false;
		if (CoinsWon)
		{
			PlayerData.Instance.AddSoftCurrency(coinsWonQuantity);
			UICoinsFeedback.Instance.SpawnCoins(6, particlesSpawnPoint.position, 0.1f);
			spawnedSomething = true;
		}
		if (CashWon)
		{
			PlayerData.Instance.AddHardCurrency(cashWonQuantity);
			UICoinsFeedback.Instance.SpawnCash(5, particlesSpawnPoint.position, 0.1f);
			spawnedSomething = true;
		}
		particlesSpawnPoint.gameObject.SetActive(value: false);
		if (spawnedSomething)
		{
			yield return new WaitForSeconds(0.5f);
		}
		// Refreshes every UIManager child that has an UpdateInterface method so the new balances
		// show.
		UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
		float waitSeconds = (spawnedSomething ? 1f : 0.25f);
		yield return new WaitForSeconds(waitSeconds);
		if (BagsWon)
		{
			// With bags, the popup hands the categories to the bag page and navigates there after
			// 0.7 seconds; with nothing spawned this branch takes 0.95 seconds in total.
			UIOpenBagPage.SetOpenMultipleBagMode(new OpenBagSetupData(OpenBagSetupData.OpeningFlowCriteria.AllBags, false, (bagsWonCategories.Count <= 0) ? null : bagsWonCategories));
			UIManager.Instance.RemovePopupFromStack("wcInfoPopup");
			yield return new WaitForSeconds(0.7f);
			activeCoroutine = null;
			UIRoot.Instance.RemoveBecomeVipPanel();
			GameManager.Instance.OnChangingToPage("OpenBagPage");
			UIManager.Instance.GoToPage("OpenBagPage");
			ClosePopupInternal();
			UIRoot.Instance.RemoveBecomeVipPanel();
		}
		else
		{
			// Without bags the close is staged: exit animation, removal of the VIP panel, app
			// state back to PopupDisabled, then the VIP animation.
			yield return new WaitForSeconds(0.7f);
			ClosePopupInternal();
			yield return new WaitForSeconds(0.4f);
			UIRoot.Instance.RemoveBecomeVipPanel();
			yield return new WaitForSeconds(0.3f);
			Manager<AppStateManager>.Get().ChangeState(State.SpecialEventVipPassPanel, "PopupDisabled");
			yield return new WaitForSeconds(0.2f);
			Manager<SpecialEventsManager>.Get().TriggerVipAnimation();
			activeCoroutine = null;
		}
		UIManager.Instance.RemovePopupFromStack("VipPassBoughtPopup");
	}

	/// <summary>
	/// Base.OnDisable destroys the prize rows before Reset clears the totals and stops any running
	/// collect coroutine.
	/// </summary>
	protected override void OnDisable()
	{
		base.OnDisable();
		Reset();
	}
}
