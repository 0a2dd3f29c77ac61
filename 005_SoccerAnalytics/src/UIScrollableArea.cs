using UnityEngine;

/// <summary>
/// One area of a UIRoyaleScroller. The scroller creates it, then calls OnInstantiate and OnShow
/// with phase 0, 1, 2, ... (one phase a frame) until each returns true.
/// </summary>
public class UIScrollableArea : MonoBehaviour
{
	// Where in the visible height the area's top stops when the scroller moves to it: 0 is the
	// top, 1 the bottom.
	public float scrollAnchor;

	public virtual void OnCreate(object data, UIRoyaleScroller royaleScrollerReference)
	{
	}

	// An area that should not exist is dropped before OnCreate.
	public virtual bool ShouldExist()
	{
		return true;
	}

	public virtual bool OnInstantiate(int phase)
	{
		return true;
	}

	public virtual bool OnShow(int phase = 0)
	{
		return true;
	}

	public virtual void OnHide()
	{
	}

	public virtual void OnDestroy()
	{
	}

	public virtual void OnRefreshData(object data)
	{
	}

	// The scroller moved from one position to another, in its content's local height.
	public virtual void OnScroll(float from, float to)
	{
	}
}
