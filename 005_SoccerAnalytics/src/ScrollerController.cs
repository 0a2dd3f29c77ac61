using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A vertical list that shows many entries with a small pool of rows. The scroll position is an
/// entry index (fractional while moving); whenever its whole part changes, the owner gets
/// Signal_OnActualItemChanged with the new index and moves its rows with IdxToLocalPosition.
/// </summary>
public class ScrollerController : MonoBehaviour
{
	public GameObject scrollerContent;
	public float itemSize = 100f;
	public float itemsSpace;
	// Local height of the first entry's centre, from the top of the visible area.
	public int offset;
	public bool snappingOn = true;
	public bool disactivateItemsOutOfScroll = true;

	private List<GameObject> itemsPool;
	private int itemsCount;
	private float scrollIdx;
	private float minDragIdx;
	private float maxDragIdx;
	private int actualItemIdx = -1;

	public List<GameObject> ItemsPool()
	{
		if (itemsPool == null)
		{
			itemsPool = new List<GameObject>();
			for (int i = 0; i < scrollerContent.transform.childCount; i++)
				itemsPool.Add(scrollerContent.transform.GetChild(i).gameObject);
		}
		return itemsPool;
	}

	public int ItemsPoolSize()
	{
		return ItemsPool().Count;
	}

	public GameObject GetItemFromPool(int idx, bool activate = false)
	{
		GameObject item = ItemsPool()[idx];
		if (activate)
			item.SetActive(true);
		return item;
	}

	/// <summary>
	/// Takes a row out of the list: it leaves the content and the pool.
	/// </summary>
	public void DeattachChild(int idx)
	{
		GameObject item = ItemsPool()[idx];
		itemsPool.RemoveAt(idx);
		item.transform.SetParent(transform.parent, false);
		item.SetActive(false);
	}

	/// <summary>
	/// The list's entries change: the rows are the content's children again, and the next scroll
	/// position set tells the owner its index again.
	/// </summary>
	public void Init(int itemsCount, int startIdx)
	{
		itemsPool = null;
		this.itemsCount = itemsCount;
		minDragIdx = 0f;
		maxDragIdx = Mathf.Max(0, itemsCount - 1);
		actualItemIdx = -1;
		scrollIdx = startIdx;
	}

	/// <summary>
	/// How far past the first and last entries the list may be dragged, in entries.
	/// </summary>
	public void SetupMinMaxDragIdx(float minIdx, float maxIdx)
	{
		minDragIdx = minIdx;
		maxDragIdx = maxIdx;
	}

	public void SetScrollActualItemIdx(int idx)
	{
		scrollIdx = Mathf.Clamp(idx, 0, Mathf.Max(0, itemsCount - 1));
		UpdateScroll();
	}

	public int GetActualItemIdx()
	{
		return actualItemIdx;
	}

	public Vector3 IdxToLocalPosition(float idx)
	{
		return new Vector3(0f, offset - idx * (itemSize + itemsSpace), 0f);
	}

	private void UpdateScroll()
	{
		if (snappingOn)
			scrollIdx = Mathf.Round(scrollIdx);
		scrollIdx = Mathf.Clamp(scrollIdx, minDragIdx, maxDragIdx);
		scrollerContent.transform.localPosition = new Vector3(0f, scrollIdx * (itemSize + itemsSpace), 0f);

		int idx = Mathf.Max(0, (int)scrollIdx);
		if (idx != actualItemIdx)
		{
			actualItemIdx = idx;
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage("Signal_OnActualItemChanged", idx, SendMessageOptions.DontRequireReceiver);
		}

		if (disactivateItemsOutOfScroll)
			DeactivateItemsOutOfScroll();
	}

	// Rows wholly outside the visible area are switched off.
	private void DeactivateItemsOutOfScroll()
	{
		float visibleHalf = ((RectTransform)transform).sizeDelta.y * 0.5f + itemSize * 0.5f;
		float contentY = scrollerContent.transform.localPosition.y;
		foreach (GameObject item in ItemsPool())
		{
			float y = item.transform.localPosition.y + contentY;
			bool visible = Mathf.Abs(y) <= visibleHalf;
			if (item.activeSelf != visible)
				item.SetActive(visible);
		}
	}
}
