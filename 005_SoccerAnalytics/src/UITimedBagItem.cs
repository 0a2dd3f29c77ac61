using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One slot of the timed bags panel: empty, or a bag waiting to be started, opening, or ready.
/// </summary>
public class UITimedBagItem : MonoBehaviour {
	public GameObject emptyGO;
	public GameObject bagGO;
	public Image icon;
	public Text tfName;
	public Text tfTime;
	public GameObject readyGO;

	private TimedBag slot;

	/// <summary>
	/// A null slot shows the empty slot.
	/// </summary>
	public void Setup(TimedBag slot)
	{
		this.slot = slot;

		emptyGO.SetActive(slot == null);
		bagGO.SetActive(slot != null);
		if (slot == null)
		{
			return;
		}

		icon.sprite = Manager<UIData>.Get().GetBagSprite(slot.data.Category);
		tfName.text = LocalizationManager.Instance.GetLocaleString("timed_bag_" + slot.data.Category.ToString().ToLower());
		readyGO.SetActive(slot.state == TimedBag.TimedBagState.ready);
		tfTime.gameObject.SetActive(slot.state != TimedBag.TimedBagState.ready);

		if (slot.state == TimedBag.TimedBagState.waiting)
		{
			UpdateTextOnOpening();
		}
		else
		{
			tfTime.text = UIRoot.SecondsToTimeString(slot.timeMax);
		}
	}

	/// <summary>
	/// A bag waiting to be started starts its timer; any other is opened on the bag page, and the
	/// server opens it once its time is over.
	/// </summary>
	public void Signal_OnRelease()
	{
		if (slot == null || !UIRoot.IsInputValid)
		{
			return;
		}

		GameAudioManager.Instance.PlaySound("click");
		Manager<TimedBagManager>.Get().currentSelectedBag = slot;
		if (slot.state == TimedBag.TimedBagState.collected)
		{
			UIRoot.Instance.timedBagsPanel.UnlockItem(slot);
			ServerConnection.Instance.SendStartTimedBag(slot.slotId);
		}
		else
		{
			UIRoot.Instance.timedBagsPanel.GoToOpenBagPage(slot);
		}
	}

	/// <summary>
	/// Opens the bag without waiting, for hard currency; without enough the shop shows it.
	/// </summary>
	public void Signal_OnOpenNowRelease()
	{
		if (slot == null || slot.state == TimedBag.TimedBagState.ready || !UIRoot.IsInputValid)
		{
			return;
		}

		GameAudioManager.Instance.PlaySound("click");
		TimedBagManager timedBagManager = Manager<TimedBagManager>.Get();
		timedBagManager.currentSelectedBag = slot;
		if (!PlayerData.Instance.CanAfford(CostData.CurrencyType.HardCurrency, timedBagManager.CurrentOpeningPrice()))
		{
			UIShopScrollerPage.areaToBeShownAtStartup = "Cash";
			UIManager.Instance.PushPopup("ShopScrollerPage");
			return;
		}
		ServerConnection.Instance.SendOpenWaitingTimedBag(slot.slotId);
	}

	public void UpdateTextOnOpening()
	{
		if (slot == null)
		{
			return;
		}
		tfTime.text = UIRoot.SecondsToTimeString(Manager<TimedBagManager>.Get().GetRemainingTime(slot));
	}
}
