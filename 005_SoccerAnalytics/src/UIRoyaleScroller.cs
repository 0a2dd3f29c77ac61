using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A vertical scroller of areas, one below the other, each made from a prefab and its data. Areas
/// are built a phase at a time over frames.
/// </summary>
public class UIRoyaleScroller : MonoBehaviour
{
	public class ScrollableAreaConfiguration
	{
		public string name;
		public UIScrollableArea prefab;
		public object data;
		public float spacing;
	}

	public RectTransform content;

	private List<UIScrollableArea> areas = new List<UIScrollableArea>();
	private Coroutine building;
	private Coroutine scrollAnimation;

	public void Configure(List<ScrollableAreaConfiguration> configurations, string areaToShowAtStartup)
	{
		// This also stops an unfinished build, which would otherwise keep walking the cleared
		// list.
		DeleteAll();

		float y = 0f;
		foreach (ScrollableAreaConfiguration configuration in configurations)
		{
			UIScrollableArea area = Instantiate(configuration.prefab, content);
			area.name = configuration.name;
			area.gameObject.SetActive(true);
			// Checked on the active instance. Areas that should not exist are destroyed and take
			// no space.
			if (!area.ShouldExist())
			{
				Destroy(area.gameObject);
				continue;
			}
			area.OnCreate(configuration.data, this);

			RectTransform rectTransform = (RectTransform)area.transform;
			rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, y);
			// Areas stack downward. Example: with heights 100 and 200 and spacing 10, the first
			// sits at 0, the second at -110, and y ends at -320.
			y -= rectTransform.sizeDelta.y + configuration.spacing;
			areas.Add(area);
		}
		// Content height is the total, including the spacing after the last area; in the example
		// that is 320.
		content.sizeDelta = new Vector2(content.sizeDelta.x, -y);

		ResetScroll();
		building = StartCoroutine(BuildAreas(areaToShowAtStartup));
	}

	private IEnumerator BuildAreas(string areaToShowAtStartup)
	{
		foreach (UIScrollableArea area in areas)
		{
			// Each area is fully built before the next. Phases 0, 1, 2… are called once a frame
			// until one returns true, first for instantiation and then for showing.
			for (int phase = 0; !area.OnInstantiate(phase); phase++)
				yield return null;
			for (int phase = 0; !area.OnShow(phase); phase++)
				yield return null;
		}
		building = null;

		// The startup area is jumped to with no animation, and only once all areas are built.
		if (!string.IsNullOrEmpty(areaToShowAtStartup))
			AnimateTo(areaToShowAtStartup, 0f);
	}

	public List<UIScrollableArea> GetScrollableAreas()
	{
		return areas;
	}

	/// <summary>
	/// Gives each area whose name has a configuration that configuration's data again.
	/// </summary>
	public void RefreshData(List<ScrollableAreaConfiguration> configurations)
	{
		foreach (ScrollableAreaConfiguration configuration in configurations)
		{
			// With duplicate names, only the first area gets the data. Configurations without an
			// area are ignored.
			UIScrollableArea area = areas.Find(a => a.name == configuration.name);
			if (area != null)
				area.OnRefreshData(configuration.data);
		}
	}

	public void DeleteAll()
	{
		if (building != null)
			StopCoroutine(building);
		building = null;

		foreach (UIScrollableArea area in areas)
		{
			area.OnHide();
			Destroy(area.gameObject);
		}
		areas.Clear();
	}

	public void ResetScroll()
	{
		ScrollTo(0f);
	}

	/// <summary>
	/// Scrolls over duration seconds until the named area sits at its scroll anchor.
	/// </summary>
	public void AnimateTo(string areaName, float duration)
	{
		UIScrollableArea area = areas.Find(a => a.name == areaName);
		if (area == null)
			return;

		float visibleHeight = ((RectTransform)transform).sizeDelta.y;
		// Max keeps the range at 0 when the content is shorter than the view.
		float maxPosition = Mathf.Max(0f, content.sizeDelta.y - visibleHeight);
		// Example: an area at y -500 in a view 400 high with anchor 0.5 gives a target of 500 -
		// 200 = 300, then clamped into the scroll range.
		float target = Mathf.Clamp(-((RectTransform)area.transform).anchoredPosition.y - visibleHeight * area.scrollAnchor, 0f, maxPosition);

		// A newer animation replaces one that is still running.
		if (scrollAnimation != null)
			StopCoroutine(scrollAnimation);
		scrollAnimation = StartCoroutine(Animate(target, duration));
	}

	private IEnumerator Animate(float target, float duration)
	{
		float start = content.anchoredPosition.y;
		// A duration of 0 skips the loop and jumps straight to the target.
		for (float t = 0f; t < duration; t += Time.deltaTime)
		{
			ScrollTo(Mathf.Lerp(start, target, t / duration));
			yield return null;
		}
		ScrollTo(target);
		scrollAnimation = null;
	}

	private void ScrollTo(float position)
	{
		float from = content.anchoredPosition.y;
		content.anchoredPosition = new Vector2(content.anchoredPosition.x, position);
		// Areas receive both the old and the new position.
		foreach (UIScrollableArea area in areas)
			area.OnScroll(from, position);
	}
}
