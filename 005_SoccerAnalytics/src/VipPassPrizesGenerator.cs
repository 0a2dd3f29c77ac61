using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base for popups that fill a scroll list with a fixed row followed by one row for each event that
/// shares the active VIP pass.
/// </summary>
public abstract class VipPassPrizesGenerator : MonoBehaviour
{
	public GameObject prizesPrefab;

	public Transform scrollerContent;

	public ScrollRect scrollRect;

	public RectTransform scrollSection;

	public float maxSize = 470f;

	protected virtual void SetupPrizes(bool vipPassAlreadyBought)
	{
		SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
		LayoutElement component = prizesPrefab.GetComponent<LayoutElement>();
		// Row height falls back to 230 when the prefab has no LayoutElement, and the first row
		// takes 170.
		float num = 230f;
		float y = 170f;
		if (component != null)
		{
			num = component.preferredHeight;
		}
		if (specialEventsManager == null)
		{
			return;
		}
		List<int> allEventIdsWithSameVipPassAsActive = specialEventsManager.GetAllEventIdsWithSameVipPassAsActive();
		if (allEventIdsWithSameVipPassAsActive == null || allEventIdsWithSameVipPassAsActive.Count <= 0)
		{
			return;
		}
		// Scrolling starts off and is turned on only once the rows exceed maxSize.
		scrollRect.vertical = false;
		if (scrollRect.verticalScrollbar != null)
		{
			scrollRect.verticalScrollbar.gameObject.SetActive(value: false);
		}
		CreateNewRow(new VipPassPrizesEventData.SetupData(VipPassPrizesEventData.SetupData.Type.UnlimitedAttempts));
		float num2 = y;
		scrollSection.sizeDelta = new Vector2(scrollSection.sizeDelta.x, num2);
		for (int i = 0; i < allEventIdsWithSameVipPassAsActive.Count; i++)
		{
			List<VipTournamentHandler.SpecialEventVipReward> vipRewardForEvent = specialEventsManager.GetVipRewardForEvent(allEventIdsWithSameVipPassAsActive[i]);
			// Height grows only for rows whose Setup succeeded, capped at maxSize. With the
			// defaults, 170 + 230 = 400, then 630 is clamped to 470 and scrolling is enabled.
			if (vipRewardForEvent != null && vipRewardForEvent.Count > 0 && CreateNewRow(new VipPassPrizesEventData.SetupData(VipPassPrizesEventData.SetupData.Type.Prizes, vipPassAlreadyBought, vipRewardForEvent, allEventIdsWithSameVipPassAsActive[i])) && num2 < maxSize)
			{
				num2 += num;
				if (num2 > maxSize)
				{
					num2 = maxSize;
					scrollRect.vertical = true;
					if (scrollRect.verticalScrollbar != null)
					{
						scrollRect.verticalScrollbar.gameObject.SetActive(value: true);
					}
				}
				scrollSection.sizeDelta = new Vector2(scrollSection.sizeDelta.x, num2);
			}
		}
	}

	protected bool CreateNewRow(VipPassPrizesEventData.SetupData data)
	{
		GameObject obj = Object.Instantiate(prizesPrefab, scrollerContent);
		// Replaces the clone suffix with the sibling index so each row has its own name, for
		// example Row_2.
		string name = obj.name.Replace("(Clone)", "_" + obj.transform.GetSiblingIndex());
		obj.name = name;
		VipPassPrizesEventData component = obj.GetComponent<VipPassPrizesEventData>();
		if (component != null)
		{
			return component.Setup(data);
		}
		return false;
	}

	/// <summary>
	/// Destroys the rows when the popup is disabled so the next SetupPrizes does not stack
	/// duplicates.
	/// </summary>
	protected virtual void OnDisable()
	{
		GameUtils.DestroyChildrenRecursive(scrollerContent);
	}
}
