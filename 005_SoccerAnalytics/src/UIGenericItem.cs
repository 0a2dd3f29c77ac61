using UnityEngine;

/// <summary>
/// Base of the items a picker lists. A tap on an item is handed to whoever listens to
/// OnItemClicked.
/// </summary>
public abstract class UIGenericItem : MonoBehaviour
{
	public System.Action<UIGenericItem> OnItemClicked;

	protected int itemId;
	protected bool isSelected;
	protected UIRewardPickerPage.ProductType productType;

	protected void TriggerItemClicked()
	{
		if (OnItemClicked != null)
		{
			OnItemClicked(this);
		}
	}

	public abstract void SetupById(int id, bool isSelected, int rewardAmount = 0);

	/// <summary>
	/// The page and item to show after this one is picked.
	/// </summary>
	public abstract string GetWantedNextPage();

	public abstract int GetWantedNextItem();

	public abstract void SetSelectFeedback(bool val);

	public virtual void OnWillDestroy()
	{
	}

	public virtual void RefreshBundleData()
	{
	}
}
