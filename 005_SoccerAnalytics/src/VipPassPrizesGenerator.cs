/*
 * Builds one prize row per event that shares the active VIP pass, under a fixed first row for
 * unlimited attempts, and sizes a scroll section to fit them. SetupPrizes decides which rows exist
 * and grows the section height, and CreateNewRow instantiates the prefab and hands the row its
 * data. OnDisable destroys the rows, so every call to SetupPrizes starts from an empty list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class VipPassPrizesGenerator : MonoBehaviour
{
	public GameObject prizesPrefab;

	public Transform scrollerContent;

	public ScrollRect scrollRect;

	public RectTransform scrollSection;

	/// <summary>
	/// Largest height of the scroll section; growing past it turns on vertical scrolling.
	/// </summary>
	public float maxSize = 470f;

	protected virtual void SetupPrizes(bool vipPassAlreadyBought)
	{
		SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
		LayoutElement layout = prizesPrefab.GetComponent<LayoutElement>();
		// Row height is 230 unless the prefab has a LayoutElement, in which case its preferred
		// height is used.
		float rowHeight = 230f;
		float y = 170f;
		if (layout != null)
		{
			rowHeight = layout.preferredHeight;
		}
		// With no manager or no matching events, nothing is created and the scroll settings are
		// left as they were.
		if (specialEventsManager == null)
		{
			return;
		}
		List<int> allEventIdsWithSameVipPassAsActive = specialEventsManager.GetAllEventIdsWithSameVipPassAsActive();
		if (allEventIdsWithSameVipPassAsActive == null || allEventIdsWithSameVipPassAsActive.Count <= 0)
		{
			return;
		}
		scrollRect.vertical = false;
		if (scrollRect.verticalScrollbar != null)
		{
			scrollRect.verticalScrollbar.gameObject.SetActive(value: false);
		}
		CreateNewRow(new VipPassPrizesEventData.SetupData(VipPassPrizesEventData.SetupData.Type.UnlimitedAttempts));
		float sectionHeight = y;
		scrollSection.sizeDelta = new Vector2(scrollSection.sizeDelta.x, sectionHeight);
		for (int i = 0; i < allEventIdsWithSameVipPassAsActive.Count; i++)
		{
			List<VipTournamentHandler.SpecialEventVipReward> vipRewardForEvent = specialEventsManager.GetVipRewardForEvent(allEventIdsWithSameVipPassAsActive[i]);
			// CreateNewRow runs before the height check, so rows are still added once the section
			// is full. Traced with defaults: 170 plus 230 gives 400, and the next row gives 630,
			// which is clamped to 470 and enables scrolling; later rows leave it at 470.
			if (vipRewardForEvent != null && vipRewardForEvent.Count > 0 && CreateNewRow(new VipPassPrizesEventData.SetupData(VipPassPrizesEventData.SetupData.Type.Prizes, vipPassAlreadyBought, vipRewardForEvent, allEventIdsWithSameVipPassAsActive[i])) && sectionHeight < maxSize)
			{
				sectionHeight += rowHeight;
				if (sectionHeight > maxSize)
				{
					sectionHeight = maxSize;
					scrollRect.vertical = true;
					if (scrollRect.verticalScrollbar != null)
					{
						scrollRect.verticalScrollbar.gameObject.SetActive(value: true);
					}
				}
				scrollSection.sizeDelta = new Vector2(scrollSection.sizeDelta.x, sectionHeight);
			}
		}
	}

	protected bool CreateNewRow(VipPassPrizesEventData.SetupData data)
	{
		GameObject row = Object.Instantiate(prizesPrefab, scrollerContent);
		// A clone named Row(Clone) placed as the third child becomes Row_2.
		string name = row.name.Replace("(Clone)", "_" + row.transform.GetSiblingIndex());
		row.name = name;
		VipPassPrizesEventData rowData = row.GetComponent<VipPassPrizesEventData>();
		if (rowData != null)
		{
			return rowData.Setup(data);
		}
		// A row without VipPassPrizesEventData stays in the list but is reported as not set up, so
		// it adds no height.
		return false;
	}

	protected virtual void OnDisable()
	{
		GameUtils.DestroyChildrenRecursive(scrollerContent);
	}
}
