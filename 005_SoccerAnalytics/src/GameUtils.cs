using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public static class GameUtils
{
	/// <summary>
	/// Puts the animation back at the start of its clip.
	/// </summary>
	public static void Reset(Animation animation)
	{
		animation.Rewind();
		animation.Sample();
	}

	public static bool IsPlaying(Animator animator, string stateName)
	{
		AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		return stateInfo.IsName(stateName) && stateInfo.normalizedTime < 1f;
	}

	/// <summary>
	/// Destroys every descendant of parent, deepest first; immediate destroys them at once
	/// instead of at the end of the frame.
	/// </summary>
	public static void DestroyChildrenRecursive(Transform parent, bool immediate = false)
	{
		for (int i = parent.childCount - 1; i >= 0; i--)
		{
			Transform child = parent.GetChild(i);
			DestroyChildrenRecursive(child, immediate);
			if (immediate)
				Object.DestroyImmediate(child.gameObject);
			else
				Object.Destroy(child.gameObject);
		}
	}

	public static Transform FindChildRecursive(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name == name)
				return child;
			Transform found = FindChildRecursive(child, name);
			if (found != null)
				return found;
		}
		return null;
	}

	public static void DeactivateChildren(Transform parent)
	{
		for (int i = 0; i < parent.childCount; i++)
			parent.GetChild(i).gameObject.SetActive(false);
	}

	public static void ActivateChild(Transform parent, string name)
	{
		Transform child = parent.Find(name);
		if (child != null)
			child.gameObject.SetActive(true);
	}

	/// <summary>
	/// The canvas at the root of the element's hierarchy.
	/// </summary>
	public static Canvas GetCanvas(RectTransform rectTransform)
	{
		Canvas canvas = null;
		for (Transform t = rectTransform; t != null; t = t.parent)
		{
			Canvas found = t.GetComponent<Canvas>();
			if (found != null)
				canvas = found;
		}
		return canvas;
	}

	public static bool IsPointerOverUIObject(Vector2 position)
	{
		if (EventSystem.current == null)
			return false;

		PointerEventData eventData = new PointerEventData(EventSystem.current);
		eventData.position = position;
		List<RaycastResult> results = new List<RaycastResult>();
		EventSystem.current.RaycastAll(eventData, results);
		return results.Count > 0;
	}

	/// <summary>
	/// The text before the last occurrence of separator, or all of it when separator is absent.
	/// </summary>
	public static string GetSubstringBeforeLastOcurrenceOf(string text, string separator)
	{
		int index = string.IsNullOrEmpty(separator) ? -1 : text.LastIndexOf(separator);
		return index >= 0 ? text.Substring(0, index) : text;
	}
}
