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

	public void UpdateTextOnOpening()
	{
		if (slot == null)
		{
			return;
		}
		tfTime.text = UIRoot.SecondsToTimeString(Manager<TimedBagManager>.Get().GetRemainingTime(slot));
	}
}
