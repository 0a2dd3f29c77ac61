/*
 * Each getter below reads one page or popup name from the view that GetView picks for a custom
 * event tag, and returns null when no view matches. Lookups scan customViews in list order, so the
 * first matching entry wins.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A special event can have views of its own, chosen by the event's custom tag: the pages and
/// popups it opens. Events whose tag has no views of its own use the views with an empty tag.
/// </summary>
public class CustomViewManager : Manager<CustomViewManager>
{
	[Serializable]
	public class CustomView
	{
		public string customEventTag;
		public string progressPageName;
		public string enterPageName;
		public string enterPopupName;
		public string startPopupName;
		public string collectPopupName;
		public string bufferRewardPageName;
		public string endRewardPageName;
	}

	/// <summary>
	/// Order matters: Find keeps the first view with a given tag, so any later view with the same
	/// tag is never used.
	/// </summary>
	public List<CustomView> customViews = new List<CustomView>();

	private CustomView GetView(string customEventTag)
	{
		// Exact match first, then the first view whose tag is null or empty. For example, tag "x"
		// with no view of its own gets the empty-tag view. A null tag matches a null-tagged view
		// directly.
		CustomView view = customViews.Find(v => v.customEventTag == customEventTag);
		return view != null ? view : customViews.Find(v => string.IsNullOrEmpty(v.customEventTag));
	}

	public string GetSpecialEventProgressPageName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		// Null when neither an exact nor a fallback view exists. The chosen view's own field may
		// also be null if it was never set.
		return view != null ? view.progressPageName : null;
	}

	public string GetSpecialEventEnterPageName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		return view != null ? view.enterPageName : null;
	}

	public string GetSpecialEventEnterPopupName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		return view != null ? view.enterPopupName : null;
	}

	public string GetSpecialEventStartPopupName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		return view != null ? view.startPopupName : null;
	}

	public string GetSpecialEventCollectPopupName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		return view != null ? view.collectPopupName : null;
	}

	public string GetSpecialEventBufferRewardPageName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		return view != null ? view.bufferRewardPageName : null;
	}

	public string GetSpecialEventEndRewardPageName(string customEventTag)
	{
		CustomView view = GetView(customEventTag);
		return view != null ? view.endRewardPageName : null;
	}
}
