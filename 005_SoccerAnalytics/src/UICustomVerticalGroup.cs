/*
 * Lays out child elements in a vertical column that fits the group's height. RefreshLayout first
 * shrinks all active elements by equal steps until they fit at minimum spacing. It then widens the
 * spacing as far as it still fits, and stacks the elements downward from the top.
 */
using System.Collections.Generic;
using UnityEngine;

public class UICustomVerticalGroup : MonoBehaviour
{
	[SerializeField]
	private List<UICustomVerticalGroupElement> elements;
	[SerializeField]
	private float minSpacing = 10f;
	[SerializeField]
	private float decreasingStep = 10f;
	[SerializeField]
	private float spacingIncreaseStep = 5f;
	[SerializeField]
	private RectTransform groupRectTransform;
	private float groupHeight;
	public bool useFinalSpacing;

	private void Start()
	{
		groupHeight = groupRectTransform.rect.height;
	}

	/// <summary>
	/// Worked example: group height 300, two active elements with max 100 and min 50, minSpacing
	/// 10, spacing step 5, useFinalSpacing false. At shrink 0 the total is 200, and 200+2*10 fits.
	/// Spacing then grows until 300 is no longer under 300 at spacing 50, and drops back to 45. The
	/// elements are placed at y -45 and -190.
	/// </summary>
	public void RefreshLayout()
	{
		// The height is re-read on every refresh, so a resized group is measured anew.
		groupHeight = groupRectTransform.rect.height;
		float num = 0f;
		int activeCount = 0;
		// Starts one step below zero, so the first pass tests the unshrunk heights.
		float shrink = - decreasingStep;
		do
		{
			shrink += decreasingStep;
			num = 0f;
			activeCount = 0;
			foreach (UICustomVerticalGroupElement element in elements)
			{
				if (element.gameObject.activeInHierarchy)
				{
					// Every active element is reduced by the same amount, but never below its
					// MinHeight or above its MaxHeight.
					num += Mathf.Clamp(element.MaxHeight - shrink, element.MinHeight, element.MaxHeight);
					activeCount++;
				}
			}
			// Stops shrinking once the step exceeds the group height, even if the column still
			// does not fit.
			if (shrink > groupHeight)
			{
				break;
			}
		}
		while (!Validate(num, activeCount + 1, minSpacing));
		// The do-while tests minSpacing first; the final subtraction steps back from the first
		// spacing that no longer fits.
		float spacing = minSpacing - spacingIncreaseStep;
		do
		{
			spacing += spacingIncreaseStep;
		}
		while (Validate(num, activeCount + 1, spacing));
		spacing -= spacingIncreaseStep;
		// Starting at minus spacing leaves one gap above the first element; y then moves downward
		// by each height plus the spacing.
		num = - spacing;
		foreach (UICustomVerticalGroupElement element2 in elements)
		{
			if (element2.gameObject.activeInHierarchy)
			{
				float b = Mathf.Clamp(element2.MaxHeight - shrink, element2.MinHeight, element2.MaxHeight);
				element2.Rt.sizeDelta = new Vector2(element2.Rt.sizeDelta.x, b);
				element2.Rt.anchoredPosition = new Vector2(element2.Rt.localPosition.x, num);
				num -= b + spacing;
			}
		}
	}

	/// <summary>
	/// With useFinalSpacing, it counts activeCount+1 gaps (before, between and after the elements);
	/// otherwise it counts activeCount gaps. The fit is a strict less-than against groupHeight.
	/// </summary>
	private bool Validate(float calculatedHeight, int elementsCount, float spacing)
	{
		return (useFinalSpacing) ? (calculatedHeight + spacing * elementsCount < groupHeight) : (calculatedHeight + spacing * (elementsCount - 1) < groupHeight);
	}
}
