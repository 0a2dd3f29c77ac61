using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list whose rows are copies of one entry prefab, made as needed and kept for reuse.
/// </summary>
public class PoolingScroller : MonoBehaviour
{
	public PoolingSliderEntry entryPrefab;
	public RectTransform content;
	public float entrySize = 100f;

	private List<PoolingSliderEntry> entries = new List<PoolingSliderEntry>();

	/// <summary>
	/// Shows the first count values, one row each, from the top down.
	/// </summary>
	public void Populate(List<object> values, int count)
	{
		for (int i = 0; i < count; i++)
		{
			if (i == entries.Count)
				entries.Add(Instantiate(entryPrefab, content));

			PoolingSliderEntry entry = entries[i];
			entry.gameObject.SetActive(true);
			entry.transform.localPosition = new Vector3(0f, -i * entrySize, 0f);
			entry.SetValues(values[i], i);
		}

		for (int i = count; i < entries.Count; i++)
			entries[i].gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides every row; they stay for the next Populate.
	/// </summary>
	public void Clear()
	{
		foreach (PoolingSliderEntry entry in entries)
			entry.gameObject.SetActive(false);
	}
}
