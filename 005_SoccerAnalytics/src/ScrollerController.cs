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

	// The rows are the content's children, those added since included; a row the owner parked out of the content
	// stays in the pool.
	public List<GameObject> ItemsPool()
	{
		if (itemsPool == null)
			itemsPool = new List<GameObject>();
		for (int i = 0; i < scrollerContent.transform.childCount; i++)
			if (!itemsPool.Contains(scrollerContent.transform.GetChild(i).gameObject))
				itemsPool.Add(scrollerContent.transform.GetChild(i).gameObject);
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
	/// A row with no entry to show is switched off; it stays in the pool for the next fill.
	/// </summary>
	public void DeattachChild(int idx)
	{
		ItemsPool()[idx].SetActive(false);
	}

	// The next scroll position set tells the owner its index, whatever it is.
	public void Init(int itemsCount, int startIdx)
	{
		this.itemsCount = itemsCount;
		minDragIdx = 0f;
		maxDragIdx = Mathf.Max(0, itemsCount - 1);
		actualItemIdx = -1;
		scrollIdx = Mathf.Clamp(startIdx, 0, Mathf.Max(0, itemsCount - 1));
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
