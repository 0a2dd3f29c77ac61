using UnityEngine;

/// <summary>
/// A row of a PoolingScroller; SetValues shows the entry at index in it.
/// </summary>
public class PoolingSliderEntry : MonoBehaviour
{
	public int Index { get; protected set; }

	public virtual void SetValues(object obj, int index)
	{
		Index = index;
	}
}
